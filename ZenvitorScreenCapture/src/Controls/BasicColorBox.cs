using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Two rows of basic colours; a click selects one and raises ColorSelected.
    /// </summary>
    public class BasicColorBox : Control
    {
        private static readonly Color[] basicColors =
        {
            Color.FromArgb(0, 0, 0), Color.FromArgb(128, 128, 128), Color.FromArgb(128, 0, 0), Color.FromArgb(128, 128, 0),
            Color.FromArgb(0, 128, 0), Color.FromArgb(0, 128, 128), Color.FromArgb(0, 0, 128), Color.FromArgb(128, 0, 128),
            Color.FromArgb(255, 255, 255), Color.FromArgb(192, 192, 192), Color.FromArgb(255, 0, 0), Color.FromArgb(255, 255, 0),
            Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 255), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 0, 255),
        };
        private const int Columns = 8;
        private Color selectedColor = Color.White;

        public event EventHandler ColorSelected;

        public BasicColorBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; Invalidate(); }
        }

        private Rectangle CellBounds(int index)
        {
            int rows = basicColors.Length / Columns;
            int w = ClientSize.Width / Columns, h = ClientSize.Height / rows;
            return new Rectangle(index % Columns * w + 2, index / Columns * h + 2, w - 4, h - 4);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < basicColors.Length; i++)
            {
                Rectangle cell = CellBounds(i);
                using (var brush = new SolidBrush(basicColors[i]))
                    e.Graphics.FillRectangle(brush, cell);
                bool selected = basicColors[i].ToArgb() == selectedColor.ToArgb();
                e.Graphics.DrawRectangle(selected ? Pens.DodgerBlue : Pens.Gray, cell);
                if (selected)
                    e.Graphics.DrawRectangle(Pens.DodgerBlue, Rectangle.Inflate(cell, 1, 1));
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < basicColors.Length; i++)
            {
                if (CellBounds(i).Contains(e.Location))
                {
                    SelectedColor = basicColors[i];
                    ColorSelected?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
        }
    }
}
