/*
 * Grabs the full screen, lets the user draw a free-form region in a modal form and returns the
 * screenshot clipped to that region. The region stays in resultRegion so that RepeateCapture can
 * clip a fresh full-screen shot the same way.
 */
namespace Zenvitor.ScreenCapture
{
    using Zenvitor.CommUtilities;
    using Zenvitor.ScreenCaptureImage;
    using Zenvitor.ScreenCapture.Drawing;
    using Zenvitor.ScreenCapture.Forms;
    using System.Drawing;

    public class FreeHandCapture : AbstractCapture
    {
        private static int capturedTimes = 0;

        public override CaptureSurface RepeateCapture()
        {
            return this.RepeateWithRegion();
        }

        protected override CaptureSurface NewCapture()
        {
            CaptureSurface screenshot = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (screenshot == null)
            {
                log.Error("FreeHandCapture: Failed to capture full screen");
                return null;
            }

            // True only on the first call in the process, because the static counter then reaches
            // 1, and only while AppConfig.AppLaunchedTimes is below 2.
            bool showOriginalHint = ++capturedTimes < 2 && AppConfig.AppLaunchedTimes < 2;

            using (CaptureFormHandFree frmHandFree = new CaptureFormHandFree(screenshot, showOriginalHint))
            {
                if (frmHandFree.ShowDialog() != System.Windows.Forms.DialogResult.OK
                    || frmHandFree.SelectedRegion == null)
                {
                    screenshot.Dispose();
                    return null;
                }

                this.resultRegion = frmHandFree.SelectedRegion;
            }

            // If clipping fails, the whole screenshot is returned unchanged. On success, both the
            // old image and its surface are disposed and a new surface wraps the clipped image.
            Image clipped = ImageOperator.CloneArea(screenshot.Image, resultRegion);
            if (clipped != null)
            {
                screenshot.Image.Dispose();
                screenshot.Dispose();
                return new CaptureSurface(clipped);
            }
            else
            {
                return screenshot;
            }
        }
    }
}
