using System.Drawing;
using System.Drawing.Imaging;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// Image copies and areas.
    /// </summary>
    public static class ImageOperator
    {
        /// <summary>
        /// A new bitmap of the area, cut to the image first; PixelFormat.Undefined keeps the
        /// image's format.
        /// </summary>
        public static Bitmap CloneArea(Image sourceImage, Rectangle sourceRect, PixelFormat targetFormat)
        {
            sourceRect.Intersect(new Rectangle(Point.Empty, sourceImage.Size));
            if (targetFormat == PixelFormat.Undefined)
            {
                targetFormat = sourceImage.PixelFormat;
            }
            Bitmap area = new Bitmap(sourceRect.Width, sourceRect.Height, targetFormat);
            using (Graphics g = Graphics.FromImage(area))
            {
                g.DrawImage(sourceImage, new Rectangle(Point.Empty, sourceRect.Size), sourceRect, GraphicsUnit.Pixel);
            }
            return area;
        }
    }
}
