using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Puts images on the clipboard and reads them back; another program holding the clipboard
    /// gets a few short retries.
    /// </summary>
    public static class ClipboardProcessor
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(ClipboardProcessor));
        private const int Retries = 5;
        // Mono's X11 clipboard drops the Bitmap format when reading it back, but hands back a
        // serializable object under a format of its own.
        private static readonly string ImageFormat = typeof(Bitmap).FullName;

        public static bool SetClipboardData(Image image)
        {
            for (int i = 0; i < Retries; i++)
            {
                try
                {
                    // The clipboard gets its own copy: Mono's keeps the object and encodes it only
                    // when asked, after the caller has disposed its image.
                    Bitmap copy = new Bitmap(image);
                    DataObject data = new DataObject(DataFormats.Bitmap, copy);
                    data.SetData(ImageFormat, copy);
                    Clipboard.SetDataObject(data, true);
                    return true;
                }
                catch (Exception ex)
                {
                    log.WarnFormat("Clipboard busy ({0}), attempt {1}.", ex.Message, i + 1);
                    Thread.Sleep(100);
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the surface's image as it would be exported.
        /// </summary>
        public static bool SetClipboardData(ISurface surface)
        {
            return SetClipboardData(surface.GetImageForExport());
        }

        /// <summary>
        /// The clipboard image, or null when there is none or it cannot be read.
        /// </summary>
        public static Image GetImage()
        {
            try
            {
                IDataObject data = Clipboard.GetDataObject();
                return data == null ? null : (Image)(data.GetData(DataFormats.Bitmap) ?? data.GetData(ImageFormat));
            }
            catch (Exception ex)
            {
                log.WarnFormat("Failed to read the clipboard image, {0}.", ex.Message);
                return null;
            }
        }

        public static bool ContainsImage()
        {
            return Clipboard.ContainsImage();
        }
    }
}
