using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using log4net;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// Copies, crops and creates bitmaps and applies effects to them.
    /// </summary>
    public static class ImageOperator
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ImageOperator));

        public static Image ApplyEffect(Image sourceImage, IEffect effect)
        {
            return ApplyEffect(sourceImage, effect, out _);
        }

        /// <summary>
        /// A new image with the effect applied; offset is how far the result's origin moved (a shadow or border
        /// grows the image to the left and top). Null when the image is null.
        /// </summary>
        public static Image ApplyEffect(Image sourceImage, IEffect effect, out Point offset)
        {
            offset = Point.Empty;
            if (sourceImage == null || effect == null)
            {
                return null;
            }
            return effect.Apply(sourceImage, out offset);
        }

        public static Image Clone(Image sourceImage)
        {
            if (sourceImage == null)
            {
                return null;
            }
            return Clone(sourceImage, PixelFormat.DontCare);
        }

        public static Bitmap Clone(Image sourceImage, PixelFormat targetFormat)
        {
            if (sourceImage == null)
            {
                return null;
            }
            return CloneArea(sourceImage, new Rectangle(Point.Empty, sourceImage.Size), targetFormat) as Bitmap;
        }

        public static Bitmap CloneArea(Bitmap sourceImage, Rectangle sourceRect)
        {
            return CloneArea((Image)sourceImage, sourceRect, PixelFormat.DontCare) as Bitmap;
        }

        public static Image CloneArea(Image sourceImage, Rectangle sourceRect)
        {
            return CloneArea(sourceImage, sourceRect, PixelFormat.DontCare);
        }

        public static Bitmap CloneArea(Bitmap sourceImage, Rectangle sourceRect, PixelFormat targetFormat)
        {
            return CloneArea((Image)sourceImage, sourceRect, targetFormat) as Bitmap;
        }

        /// <summary>
        /// A copy of the part of the image inside sourceRect (clipped to the image), or null when nothing of
        /// it is inside. DontCare or Undefined keep the source's format; indexed formats become 32 bpp.
        /// </summary>
        public static Image CloneArea(Image sourceImage, Rectangle sourceRect, PixelFormat targetFormat)
        {
            if (sourceImage == null)
            {
                return null;
            }
            Rectangle rect = Rectangle.Intersect(sourceRect, new Rectangle(Point.Empty, sourceImage.Size));
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return null;
            }
            if (targetFormat == PixelFormat.DontCare || targetFormat == PixelFormat.Undefined)
            {
                targetFormat = sourceImage.PixelFormat;
            }
            try
            {
                Bitmap result = CreateEmptyBitmap(rect.Width, rect.Height, targetFormat, Color.Empty, sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
                using (Graphics graphics = Graphics.FromImage(result))
                {
                    graphics.CompositingMode = CompositingMode.SourceCopy;
                    graphics.DrawImage(sourceImage, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);
                }
                return result;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to clone area {0}, {1}.", sourceRect, e.Message);
                return null;
            }
        }

        /// <summary>
        /// The part of the image inside the region's bounds; pixels outside the region are transparent.
        /// </summary>
        public static Image CloneArea(Image sourceImage, Region region)
        {
            if (sourceImage == null || region == null)
            {
                return null;
            }
            RectangleF boundsF;
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics probeGraphics = Graphics.FromImage(probe))
            {
                boundsF = region.GetBounds(probeGraphics);
            }
            Rectangle bounds = Rectangle.Intersect(Rectangle.Round(boundsF), new Rectangle(Point.Empty, sourceImage.Size));
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return null;
            }
            Bitmap result = CreateEmptyBitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb, Color.Transparent, sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
            using (Graphics graphics = Graphics.FromImage(result))
            using (Region clip = region.Clone())
            {
                clip.Translate(-bounds.X, -bounds.Y);
                graphics.SetClip(clip, CombineMode.Replace);
                graphics.DrawImage(sourceImage, new Rectangle(0, 0, bounds.Width, bounds.Height), bounds, GraphicsUnit.Pixel);
            }
            return result;
        }

        /// <summary>
        /// A bitmap filled with the background colour (Color.Empty leaves it transparent or black). Indexed and
        /// unknown formats become 32 bpp ARGB, which Graphics can draw on.
        /// </summary>
        public static Bitmap CreateEmptyBitmap(int width, int height, PixelFormat format, Color backgroundColor, float horizontalResolution, float verticalResolution)
        {
            if ((format & PixelFormat.Indexed) != 0 || format == PixelFormat.DontCare || format == PixelFormat.Undefined || format == PixelFormat.Format16bppGrayScale)
            {
                format = PixelFormat.Format32bppArgb;
            }
            Bitmap bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1), format);
            if (horizontalResolution > 0 && verticalResolution > 0)
            {
                bitmap.SetResolution(horizontalResolution, verticalResolution);
            }
            if (backgroundColor != Color.Empty)
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(backgroundColor);
                }
            }
            return bitmap;
        }
    }
}
