using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture
{
    public static class CaptureRegionProcessor
    {
        /// <summary>
        /// Returns Rectangle.Empty when the screen capture yields null or the dialog closes with
        /// anything but OK.
        /// </summary>
        public static Rectangle SelectScreenRegion(Form caller, bool evenValueOnly = false)
        {
            Rectangle captureRectangle = Rectangle.Empty;
            // The screen is captured before the selection form exists, so the form is never in the
            // image. The image lives until the dialog closes.
            using (var capturedImage = CaptureHandler.CaptureFullScreen(false))
            {
                if (capturedImage != null)
                {
                    List<WindowDetails> windows = WindowDetails.GetCurrentWindowDetails(0);
                    using (var fSelectForm = new CaptureFormSelRegion(capturedImage, windows))
                    {
                        fSelectForm.EvenValueOnly = evenValueOnly;
                        // With a caller the dialog is owned by it; otherwise it is unowned.
                        if ((caller != null ? fSelectForm.ShowDialog(caller) : fSelectForm.ShowDialog()) ==
                            DialogResult.OK)
                        {
                            captureRectangle = fSelectForm.SelectedRegion;
                        }
                    }
                }
            }
            return captureRectangle;
        }
    }
}
