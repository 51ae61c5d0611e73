using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing.Fields
{
    /// <summary>
    /// One field of every type for the editor's tool bars. It takes its values from the bound (selected)
    /// elements, and a change the tool bar makes goes to each bound element that has the field.
    /// </summary>
    public class FieldAggregator : AbstractFieldHolder
    {
        private readonly List<DrawableContainer> boundContainers = new List<DrawableContainer>();
        private bool internalUpdateRunning;

        public FieldAggregator()
        {
            foreach (FieldType fieldType in Enum.GetValues(typeof(FieldType)))
            {
                AddField(GetType(), fieldType, null);
                GetField(fieldType).PropertyChanged += OwnPropertyChanged;
            }
        }

        public void BindElements(IEnumerable<IDrawableContainer> containers)
        {
            foreach (IDrawableContainer container in containers)
            {
                BindElement(container as DrawableContainer);
            }
        }

        /// <summary>
        /// The element's aggregated field values become the tool bar's values.
        /// </summary>
        public void BindElement(DrawableContainer container)
        {
            if (container == null || boundContainers.Contains(container))
            {
                return;
            }
            boundContainers.Add(container);
            internalUpdateRunning = true;
            try
            {
                foreach (Field field in container.GetFields())
                {
                    if (field.Aggregated && field.HasValue)
                    {
                        SetFieldValue(field.FieldType, field.Value);
                    }
                }
            }
            finally
            {
                internalUpdateRunning = false;
            }
        }

        public void UnbindElement(DrawableContainer container)
        {
            boundContainers.Remove(container);
        }

        public void Clear()
        {
            boundContainers.Clear();
        }

        /// <summary>
        /// Called when one of the aggregator's own fields changed: the value goes to the bound elements.
        /// </summary>
        public void OwnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Field field = sender as Field;
            if (internalUpdateRunning || field == null)
            {
                return;
            }
            foreach (DrawableContainer container in boundContainers.ToArray())
            {
                Field target = container.GetField(field.FieldType);
                if (target != null && target.Aggregated && !Equals(target.Value, field.Value))
                {
                    if (container.Parent != null && container.Parent.Elements.Contains(container))
                    {
                        container.Parent.MakeUndoable(new ChangeFieldHolderMemento(container, field.FieldType), true);
                    }
                    target.Value = field.Value;
                    container.Invalidate();
                }
            }
        }
    }
}
