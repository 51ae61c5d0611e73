using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// One cell of the print dialog's 3x3 alignment grid: a small page with a block at its
    /// Alignment, filled when Selected.
    /// </summary>
    public class AlignmentIndicator : Control
    {
        private bool selected;

        public AlignmentIndicator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Cursor = Cursors.Hand;
        }

        public ContentAlignment Alignment { get; set; }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var page = new Rectangle(1, 1, ClientSize.Width - 3, ClientSize.Height - 3);
            e.Graphics.FillRectangle(Brushes.White, page);
            e.Graphics.DrawRectangle(selected ? Pens.DodgerBlue : Pens.Gray, page);

            int a = (int)Alignment, col = 0, row = 0;
            // ContentAlignment values are 1,2,4 (top), 16,32,64 (middle), 256,512,1024 (bottom).
            while (a >= 16) { a >>= 4; row++; }
            while (a > 1) { a >>= 1; col++; }
            int w = page.Width / 3, h = page.Height / 3;
            var block = new Rectangle(page.X + 2 + col * (page.Width - 4 - w) / 2, page.Y + 2 + row * (page.Height - 4 - h) / 2, w, h);
            e.Graphics.FillRectangle(selected ? Brushes.DodgerBlue : Brushes.Silver, block);
        }
    }
}
