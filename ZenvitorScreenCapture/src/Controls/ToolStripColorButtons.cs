using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Tool bar button holding a colour, bound by SelectedColor. A click lets the user pick another one.
    /// </summary>
    public abstract class ToolStripColorButton : ToolStripButton, INotifyPropertyChanged
    {
        private Color selectedColor = Color.Transparent;

        public event PropertyChangedEventHandler PropertyChanged;

        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                if (selectedColor != value)
                {
                    selectedColor = value;
                    Invalidate();
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectedColor"));
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog { Color = SelectedColor })
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    SelectedColor = colorDialog.Color;
                }
            }
            base.OnClick(e);
        }
    }

    /// <summary>
    /// Shows the fill colour as the button's background.
    /// </summary>
    public class ToolStripFillColorButton : ToolStripColorButton
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush brush = new SolidBrush(SelectedColor))
            {
                e.Graphics.FillRectangle(brush, 2, 2, Width - 4, Height - 4);
            }
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// Shows the line colour as a bar under the button's icon.
    /// </summary>
    public class ToolStripLineColorButton : ToolStripColorButton
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(SelectedColor))
            {
                e.Graphics.FillRectangle(brush, 3, Height - 7, Width - 6, 4);
            }
        }
    }
}
