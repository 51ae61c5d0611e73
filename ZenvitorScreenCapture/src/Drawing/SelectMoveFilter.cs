/*
 * Moves a selected area while it is being dragged. It copies the pixels of the original rectangle
 * and draws them, scaled if needed, into CurrentRect. Both rectangles are shrunk by one pixel on
 * each side, so an original of (10, 10, 20, 20) copies the 18x18 area at (11, 11).
 */
using System.Drawing;
using System.Security.Permissions;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    public class SelectMoveFilter : AbstractFilter
    {
        private Rectangle originalRect;

        public Rectangle CurrentRect { get; set; }

        public SelectMoveFilter(Rectangle originalRect, DrawableContainer parent)
            : base(parent)
        {
            this.originalRect = originalRect;
        }

        public override void Apply(Graphics graphics, Bitmap applyBitmap, Rectangle rect, RenderMode renderMode)
        {
            // An empty original or target rectangle means there is nothing to copy or nowhere to
            // draw it.
            if (originalRect.Width == 0 || originalRect.Height == 0)
            {
                return;
            }
            if (CurrentRect.Width == 0 || CurrentRect.Height == 0)
            {
                return;
            }
            Rectangle rect1 = originalRect;
            rect1.Inflate(-1, -1);
            Bitmap part = ImageOperator.CloneArea(applyBitmap, rect1);

            if (part == null)
            {
                return;
            }
            Rectangle dest = CurrentRect;
            dest.Inflate(-1, -1);
            // The source rectangle starts at (0, 0) because part already holds only the copied
            // area.
            graphics.DrawImage(part, dest, new Rectangle(0, 0, rect1.Width, rect1.Height), GraphicsUnit.Pixel);
            part.Dispose();
        }
    }
}
