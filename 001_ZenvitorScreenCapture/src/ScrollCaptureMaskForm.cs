using System.Drawing;
using Zenvitor.ScreenCapture.BaseForms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Dims every screen but the window being scroll-captured, which is left as a hole in the form
    /// so the grabs see only the window; ShowTip adds how to stop above the window.
    /// </summary>
    public class ScrollCaptureMaskForm : DirectDrawForm
    {
        private static readonly Brush maskBrush = new SolidBrush(Color.FromArgb(64, 64, 64));
        private static readonly Pen framePen = new Pen(Color.FromArgb(84, 170, 212), 2);
        private Rectangle targetRegion;
        private bool showTip;

        public ScrollCaptureMaskForm()
        {
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Bounds = ScreenProcessor.GetAllScreenBounds();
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
                var region = new Region(new Rectangle(Point.Empty, Size));
                region.Exclude(value);
                Region = region;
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

        public void DoClose()
        {
            Close();
        }

        protected override void DrawOnBitmapBuffer(Bitmap bitmap)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(maskBrush, 0, 0, bitmap.Width, bitmap.Height);
                g.DrawRectangle(framePen, Rectangle.Inflate(targetRegion, 1, 1));
                if (showTip)
                {
                    string tip = LangEx.Get("ScrollCaptureTip");
                    SizeF size = g.MeasureString(tip, Fonts.Font12);
                    float y = targetRegion.Top - size.Height - 4 >= 0 ? targetRegion.Top - size.Height - 4 : targetRegion.Bottom + 4;
                    g.DrawString(tip, Fonts.Font12, Brushes.White, targetRegion.Left, y);
                }
            }
        }
    }
}
