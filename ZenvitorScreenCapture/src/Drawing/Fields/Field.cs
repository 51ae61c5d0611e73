using System;
using System.ComponentModel;

namespace Zenvitor.ScreenCapture.Drawing.Fields
{
    /// <summary>
    /// The properties a drawable element or filter can have; the editor tool bars bind to them.
    /// </summary>
    public enum FieldType
    {
        ARROWHEADS, BLUR_RADIUS, FILL, FILL_COLOR, FONT_BOLD, FONT_FAMILY, FONT_ITALIC, FONT_SIZE, FONT_UNDERLINE,
        HEADEND_STYLE, HIGHLIGHT_COLOR, LINE_COLOR, LINE_STYLE, LINE_THICKNESS, OPACITY, PIXEL_SIZE,
        PREPARED_FILTER_OBFUSCATE, SHADOW, STEP_INDEX, STEP_SHAPE, TEXT_HORIZONTAL_ALIGNMENT, TEXT_VERTICAL_ALIGNMENT
    }

    /// <summary>
    /// One property value of a field holder. Value raises PropertyChanged, which bindings listen to.
    /// </summary>
    [Serializable]
    public class Field : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private object myValue;

        public Field(FieldType fieldType)
        {
            FieldType = fieldType;
        }

        public FieldType FieldType { get; private set; }

        /// <summary>
        /// False for a field its holder keeps to itself: the tool bar aggregator leaves it out.
        /// </summary>
        public bool Aggregated { get; set; } = true;

        public bool HasValue => myValue != null;

        public object Value
        {
            get { return myValue; }
            set
            {
                if (!Equals(myValue, value))
                {
                    myValue = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
                }
            }
        }
    }

    public class FieldChangedEventArgs : EventArgs
    {
        public FieldChangedEventArgs(Field field)
        {
            Field = field;
        }

        public Field Field { get; private set; }
    }

    public delegate void FieldChangedEventHandler(object sender, FieldChangedEventArgs e);
}
