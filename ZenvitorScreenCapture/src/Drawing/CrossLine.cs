/*
 * Draws a full-screen crosshair through a point, with a centred cross image on top. The
 * constructor chooses between two looks: semi-transparent pens with the cross_lighter resource, or
 * an opaque line with a faint dark border and ResMgr.Table.Cross. Draw reads the combined bounds
 * of all screens, then draws a one-pixel vertical line and a one-pixel horizontal line through the
 * point. Each line has a border line on either side.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Zenvitor.Utils.Record;

using log4net;

using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    public class CrossLine
    {
        private Pen linePen;
        private Pen lineBorderPen;
        private Image crossImg;

        public CrossLine() : this(false)
        {
            
        }

        public CrossLine(bool lighter)
        {
            // The first FromArgb argument is alpha, so the lighter pen is about 60% opaque (153 of
            // 255) and the other is fully opaque.
            this.linePen = new Pen(lighter ? Color.FromArgb(153, 172, 233, 169) : Color.FromArgb(255, 50, 166, 255));
            this.lineBorderPen = new Pen(lighter ? Color.FromArgb(76, 255, 255, 255) : Color.FromArgb(25, 0, 0, 0));
            this.crossImg = lighter ? Properties.Resources.cross_lighter : ResMgr.Table.Cross;
        }

        public void Draw(Graphics graphics, Point currentPoint)
        {
            Rectangle cs = ScreenProcessor.GetAllScreenBounds();
            // Each border line is drawn only when the point is not at that screen edge, so a
            // border is never placed outside the screen bounds.
            if (currentPoint.X > cs.Left)
                graphics.DrawLine(this.lineBorderPen, currentPoint.X - 1, cs.Y,
                    currentPoint.X - 1, cs.Height);
            graphics.DrawLine(this.linePen, currentPoint.X, cs.Y,
                currentPoint.X, cs.Height);
            if (currentPoint.X < cs.Right)
                graphics.DrawLine(this.lineBorderPen, currentPoint.X + 1, cs.Y,
                    currentPoint.X + 1, cs.Height);

            if (currentPoint.Y > cs.Top)
                graphics.DrawLine(this.lineBorderPen, cs.X, currentPoint.Y - 1,
                    cs.Width, currentPoint.Y - 1);

            graphics.DrawLine(this.linePen, cs.X, currentPoint.Y, cs.Width, currentPoint.Y);
            if (currentPoint.Y < cs.Bottom)
                graphics.DrawLine(this.lineBorderPen, cs.X, currentPoint.Y + 1,
                    cs.Width, currentPoint.Y + 1);

            // The image is centred on the point: a 16x16 image at (100, 50) is drawn with its
            // top-left at (92, 42).
            if (this.crossImg != null)
            {
                graphics.DrawImage(this.crossImg, new Rectangle(currentPoint.X - this.crossImg.Width / 2,
                    currentPoint.Y - this.crossImg.Height / 2,
                    this.crossImg.Width, this.crossImg.Height));
            }
        }
    }
}
