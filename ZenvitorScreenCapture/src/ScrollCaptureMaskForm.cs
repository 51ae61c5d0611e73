using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.BaseForms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Dims the screens around the window being scroll-captured and leaves the window itself
    /// uncovered, so the grabs see only the window: this form covers the larger of the parts above
    /// and below it (with the tip when ShowTip is set), three plain forms cover the rest.
    /// </summary>
    public class ScrollCaptureMaskForm : DirectDrawForm
    {
        private static readonly Color maskColor = Color.FromArgb(64, 64, 64);
        private readonly Form[] sides = new Form[3];
        private Rectangle targetRegion;
        private bool showTip;

        public ScrollCaptureMaskForm()
        {
            StartPosition = FormStartPosition.Manual;
            for (int i = 0; i < sides.Length; i++)
            {
                sides[i] = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, BackColor = maskColor, StartPosition = FormStartPosition.Manual };
            }
        }

        /// <summary>
        /// The window's rectangle, relative to the top-left of all screens.
        /// </summary>
        public Rectangle TargetRegion
        {
            get { return targetRegion; }
            set
            {
                targetRegion = value;
                Rectangle all = ScreenProcessor.GetAllScreenBounds();
                Rectangle t = Rectangle.Intersect(new Rectangle(value.X + all.X, value.Y + all.Y, value.Width, value.Height), all);
                var above = new Rectangle(all.X, all.Y, all.Width, t.Top - all.Top);
                var below = new Rectangle(all.X, t.Bottom, all.Width, all.Bottom - t.Bottom);
                Bounds = above.Height >= below.Height ? above : below;
                sides[0].Bounds = above.Height >= below.Height ? below : above;
                sides[1].Bounds = new Rectangle(all.X, t.Top, t.Left - all.Left, t.Height);
                sides[2].Bounds = new Rectangle(t.Right, t.Top, all.Right - t.Right, t.Height);
                Invalidate();
            }
        }

        public bool ShowTip
        {
            get { return showTip; }
            set { showTip = value; Invalidate(); }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            foreach (Form side in sides)
            {
                if (side.Width > 0 && side.Height > 0)
                {
                    side.Show(this);
                }
            }
        }

        public void DoClose()
        {
            foreach (Form side in sides)
            {
                side.Close();
            }
            Close();
        }

        protected override void DrawOnBitmapBuffer(Bitmap bitmap)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(maskColor);
                if (showTip)
                {
                    string tip = LangEx.Get("ScrollCaptureTip");
                    int height = Fonts.Font12.Height;
                    Rectangle all = ScreenProcessor.GetAllScreenBounds();
                    // Above the window when this form is the part above it, else at the top of the part below.
                    Point window = PointToClient(new Point(targetRegion.X + all.X, targetRegion.Y + all.Y));
                    int y = window.Y > 0 ? window.Y - height - 4 : 4;
                    g.DrawString(tip, Fonts.Font12, Brushes.White, Math.Max(4, window.X), y);
                }
            }
        }
    }
}
