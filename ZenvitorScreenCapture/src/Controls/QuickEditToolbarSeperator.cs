using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Divider between groups of quick-edit toolbar buttons: the separator image of its direction,
    /// or with SetColor a one-pixel line in ForeColor. It is drawn inside Rect, or over the whole
    /// control while Rect is empty.
    /// </summary>
    public class QuickEditToolbarSeperator : Control
    {
        public enum DirectionValue
        {
            Horizontal,
            Vertical
        }

        private DirectionValue direction = DirectionValue.Vertical;
        private Rectangle rect = Rectangle.Empty;
        private bool setColor;

        public QuickEditToolbarSeperator()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            ForeColor = Color.FromArgb(200, 200, 200);
        }

        public DirectionValue Direction
        {
            get { return direction; }
            set { direction = value; Invalidate(); }
        }

        public Rectangle Rect
        {
            get { return rect; }
            set { rect = value; Invalidate(); }
        }

        public bool SetColor
        {
            get { return setColor; }
            set { setColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = rect.IsEmpty ? ClientRectangle : rect;
            if (setColor)
            {
                using (Pen pen = new Pen(ForeColor))
                {
                    if (direction == DirectionValue.Vertical)
                        e.Graphics.DrawLine(pen, r.Left + r.Width / 2, r.Top, r.Left + r.Width / 2, r.Bottom - 1);
                    else
                        e.Graphics.DrawLine(pen, r.Left, r.Top + r.Height / 2, r.Right - 1, r.Top + r.Height / 2);
                }
            }
            else
            {
                Image img = direction == DirectionValue.Vertical ? ResMgr.Table.QuickEditToolbarSeperatorV : ResMgr.Table.QuickEditToolbarSeperatorH;
                if (img != null)
                {
                    e.Graphics.DrawImage(img, r);
                }
            }
        }
    }
}
