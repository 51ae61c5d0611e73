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

        public static bool SetClipboardData(Image image)
        {
            for (int i = 0; i < Retries; i++)
            {
                try
                {
                    Clipboard.SetImage(image);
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
                return Clipboard.ContainsImage() ? Clipboard.GetImage() : null;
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
