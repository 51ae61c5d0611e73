/*
 * Captures the full screen, lets the user pick a rectangle in a modal form and returns the
 * screenshot uncropped. The rectangle is kept in resultRect so that RepeateCapture can apply it to
 * a new full-screen shot.
 */
namespace Zenvitor.ScreenCapture
{
    using Zenvitor.CommUtilities;
    using Zenvitor.ScreenCapture.Drawing;

    public class FixedRectangleCapture : AbstractCapture
    {
        private static int capturedTimes = 0;

        public override CaptureSurface RepeateCapture()
        {
            return this.RepeateWithRect();
        }

        protected override CaptureSurface NewCapture()
        {
            CaptureSurface screenshot = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (screenshot == null)
            {
                log.Error("FixedRectangleCapture: Failed to capture full screen");
                return null;
            }

            // capturedTimes is static, so this is true only on the first capture by this class in
            // the process: the first call raises the counter to 1, and every later call to 2 or
            // more.
            bool isNotFirst = ++capturedTimes < 2;
            bool isNotLaunch = AppConfig.AppLaunchedTimes < 2;

            using (CaptrueFormFixedRectangle frmFixedRectangle = new CaptrueFormFixedRectangle(screenshot, isNotFirst && isNotLaunch))
            {
                if (frmFixedRectangle.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    screenshot.Dispose();
                    return null;
                }

                this.resultRect = frmFixedRectangle.ResultRect;
            }

            return screenshot;
        }
    }
}
