using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Colour chooser of the quick-edit settings row: a large square showing SelectedColor, then two
    /// rows of preset colours; a click on a preset selects it.
    /// </summary>
    public class QuickEditColorBox : Control
    {
        private static readonly Color[] presetColors =
        {
            Color.FromArgb(0, 0, 0), Color.FromArgb(128, 128, 128), Color.FromArgb(128, 0, 0), Color.FromArgb(247, 136, 58),
            Color.FromArgb(48, 132, 48), Color.FromArgb(56, 90, 211), Color.FromArgb(128, 0, 128), Color.FromArgb(0, 153, 153),
            Color.FromArgb(255, 255, 255), Color.FromArgb(192, 192, 192), Color.FromArgb(255, 0, 0), Color.FromArgb(255, 255, 0),
            Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 0, 255), Color.FromArgb(0, 255, 255),
        };
        private const int Columns = 8;
        private Color selectedColor = Color.Red;

        public event EventHandler SelectedColorChanged;

        public QuickEditColorBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// SelectedColorChanged is raised only when the colour changes.
        /// </summary>
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                if (selectedColor.ToArgb() != value.ToArgb())
                {
                    selectedColor = value;
                    Invalidate();
                    SelectedColorChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private Rectangle CurrentBounds => new Rectangle(2, 2, ClientSize.Height - 4, ClientSize.Height - 4);

        private Rectangle CellBounds(int index)
        {
            int left = ClientSize.Height + 2;
            int rows = presetColors.Length / Columns;
            int w = Math.Max(1, (ClientSize.Width - left) / Columns), h = Math.Max(1, ClientSize.Height / rows);
            return new Rectangle(left + index % Columns * w + 1, index / Columns * h + 1, w - 2, h - 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(selectedColor))
            {
                e.Graphics.FillRectangle(brush, CurrentBounds);
            }
            e.Graphics.DrawRectangle(Pens.Gray, CurrentBounds);
            for (int i = 0; i < presetColors.Length; i++)
            {
                Rectangle cell = CellBounds(i);
                using (SolidBrush brush = new SolidBrush(presetColors[i]))
                {
                    e.Graphics.FillRectangle(brush, cell);
                }
                bool selected = presetColors[i].ToArgb() == selectedColor.ToArgb();
                e.Graphics.DrawRectangle(selected ? Pens.DodgerBlue : Pens.Gray, cell);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < presetColors.Length; i++)
            {
                if (CellBounds(i).Contains(e.Location))
                {
                    SelectedColor = presetColors[i];
                    return;
                }
            }
        }
    }
}
