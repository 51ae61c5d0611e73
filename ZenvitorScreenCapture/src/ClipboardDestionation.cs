/*
 * Copies a surface's export image to the clipboard, either whole or cut down to a stored clip
 * rectangle. Export gets the image, decides whether cropping is needed and passes the chosen image
 * to ClipboardProcessor.SetClipboardData. Any exception is logged and reported as false.
 */
using System;
using System.Drawing;
using Zenvitor.ScreenCaptureImage;
using log4net;

namespace Zenvitor.ScreenCapture
{
    internal class ClipboardDestionation : IDestionation, IDisposable
    {
        private ILog log = LogManager.GetLogger(typeof(ClipboardDestionation));
        /// <summary>
        /// The parameterless constructor leaves this as Rectangle.Empty, which Export treats as
        /// "copy the whole image".
        /// </summary>
        private Rectangle clipRect;

        public ClipboardDestionation()
        { }

        public ClipboardDestionation(Rectangle clipRect)
        {
            this.clipRect = clipRect;
        }

        public bool Export(ISurface surface)
        {
            try
            {
                using (Image wholeImage = surface.GetImageForExport())
                {
                    if (wholeImage == null)
                    {
                        log.Error("Exporting image of surface is null.");
                        return false;
                    }

                    Rectangle imgRect = new Rectangle(0, 0, wholeImage.Width, wholeImage.Height);
                    // A clip equal to the full image bounds, e.g. (0,0,800,600) on an 800×600
                    // image, skips cloning because cropping would change nothing.
                    if (clipRect.Equals(Rectangle.Empty) || clipRect.Equals(imgRect))
                    {
                        return ClipboardProcessor.SetClipboardData(wholeImage);
                    }
                    return ExportImageWithClipRect(wholeImage);
                }
            }
            catch (Exception e)
            {
                log.Error("Faield to export, " + e.Message);
                return false;
            }
        }

        public void Dispose()
        {
        }

        private bool ExportImageWithClipRect(Image wholeImage)
        {
            Rectangle r = new Rectangle(Point.Empty, wholeImage.Size);
            if (!r.IntersectsWith(clipRect))
            {
                log.ErrorFormat("ClipRect {0}, not intersect with image, of which width is {1}, height is {2}.", clipRect.ToString(), r.Width, r.Height);
                return false;
            }
            // Intersect trims the clip to the image, so a clip of (700,500,200,200) on an 800×600
            // image becomes (700,500,100,100).
            r.Intersect(clipRect);

            using (Image image = Zenvitor.ScreenCaptureImage.ImageOperator.CloneArea(wholeImage, r, wholeImage.PixelFormat))
            {
                if (image != null)
                {
                    return ClipboardProcessor.SetClipboardData(image);
                }
            }

            return false;
        }
    }
}
