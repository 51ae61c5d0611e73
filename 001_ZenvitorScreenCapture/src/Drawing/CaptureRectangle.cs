using System.Drawing;

namespace Zenvitor.ScreenCapture.Drawing
{
    /// <summary>
    /// Draws the selected part of a capture form: the screenshot inside the rectangle, undimmed,
    /// and a frame around it.
    /// </summary>
    public class CaptureRectangle
    {
        private static readonly Pen framePen = new Pen(Color.FromArgb(84, 170, 212), 1);

        public Image SourceImage { get; set; }

        public void Draw(Graphics graphics, Rectangle rect)
        {
            if (SourceImage != null)
            {
                graphics.DrawImage(SourceImage, rect, rect, GraphicsUnit.Pixel);
            }
            graphics.DrawRectangle(framePen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
        }
    }
}
