using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Base of the editor's ribbon panels: the surface being edited, the editor's operation handler, the
    /// panel title drawn under the buttons, and drop-down items built from a list of values.
    /// </summary>
    public class RibbonPanelNew : UserControl, INotifyPropertyChanged
    {
        public delegate string TextFormatter(int value);

        private static readonly Brush titleBrush = new SolidBrush(Color.FromArgb(102, 102, 102));
        private static readonly Pen seperatorPen = new Pen(Color.FromArgb(230, 233, 237));
        private static readonly StringFormat titleFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        private EditSurface editingSurface;
        private string titleText;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers attached while CreateDropDownItems runs are given to the items it creates.
        /// </summary>
        public event EventHandler ItemClick;

        public Action<EditorOperation> OperHandler { get; set; }

        public Form OwnerForm { get; set; }

        public string TitleText
        {
            get { return titleText; }
            set
            {
                if (titleText != value)
                {
                    titleText = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Setting another surface binds the panel's properties to its fields.
        /// </summary>
        public EditSurface EditingSurface
        {
            get { return editingSurface; }
            set
            {
                if (editingSurface != value)
                {
                    editingSurface = value;
                    if (value != null)
                    {
                        OnBindProperties(value);
                    }
                }
            }
        }

        public RibbonPanelNew()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
        }

        protected virtual void OnBindProperties(EditSurface surf)
        {
        }

        protected virtual void OnLanguageChanged()
        {
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(this, propertyName);
        }

        protected void RaisePropertyChanged(object sender, string propertyName)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Fills the button's menu with one item per value, its text from the formatter and its image from
        /// the same index of images, and selects the item of selectedValue.
        /// </summary>
        protected void CreateDropDownItems(DropDownButton button, int[] values, int selectedValue, Image[] images, TextFormatter formatter)
        {
            button.DropDownMenu.Items.Clear();
            for (int i = 0; i < values.Length; i++)
            {
                ToolStripMenuItemEx item = CreateItem(values[i], images, i, formatter);
                if (ItemClick != null)
                {
                    item.Click += ItemClick;
                }
                button.DropDownMenu.Items.Add(item);
            }
            SelectDropDownItem(button, selectedValue.ToString(), images != null);
        }

        protected void CreateDropDownItems(RoundDropDownList list, int[] values, int selectedValue, Image[] images, TextFormatter formatter)
        {
            list.ComboBox.Items.Clear();
            for (int i = 0; i < values.Length; i++)
            {
                ToolStripMenuItemEx item = CreateItem(values[i], images, i, formatter);
                list.ComboBox.Items.Add(item);
                if (values[i] == selectedValue)
                {
                    list.ComboBox.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Checks the item whose value is given and shows its text, and with changeImage its image, on the button.
        /// </summary>
        protected void SelectDropDownItem(DropDownButton button, string value, bool changeImage)
        {
            foreach (ToolStripItem each in button.DropDownMenu.Items)
            {
                ToolStripMenuItemEx item = each as ToolStripMenuItemEx;
                if (item == null)
                {
                    continue;
                }
                item.Checked = item.Value == value;
                if (item.Checked)
                {
                    button.Text = item.Text;
                    if (changeImage && item.Image != null)
                    {
                        button.SetImage(item.Image, item.Image, item.Image);
                    }
                }
            }
            button.Invalidate();
        }

        private static ToolStripMenuItemEx CreateItem(int value, Image[] images, int index, TextFormatter formatter)
        {
            return new ToolStripMenuItemEx
            {
                Text = formatter == null ? value.ToString() : formatter(value),
                Value = value.ToString(),
                Image = images != null && index < images.Length ? images[index] : null
            };
        }

        /// <summary>
        /// The title is centred under the buttons, with a line on the right that parts this panel from the next.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int titleHeight = Font.Height + 8;
            if (!string.IsNullOrEmpty(TitleText))
            {
                e.Graphics.DrawString(TitleText, Font, titleBrush, new RectangleF(0, Height - titleHeight, Width, titleHeight), titleFormat);
            }
            e.Graphics.DrawLine(seperatorPen, Width - 1, 4, Width - 1, Height - 4);
        }

        protected override void Dispose(bool disposing)
        {
            LanguageProcessor.LanguageChanged -= OnLanguageChanged;
            base.Dispose(disposing);
        }
    }
}
