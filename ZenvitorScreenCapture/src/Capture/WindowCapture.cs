using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCapture.Processors;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Zenvitor.ScreenCapture.Capture
{
    class WindowCapture : AbstractCapture
    {
        public override CaptureSurface RepeateCapture()
        {
            // A repeat reuses the last window rectangle without asking again.
            return RepeateWithRect();
        }

        protected override CaptureSurface NewCapture()
        {
            CaptureSurface fullScreenCapture = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (fullScreenCapture == null)
            {
                log.Error("WindowCapture: Failed to capture full screen");
                return null;
            }

            List<WindowDetails> windows = WindowDetails.GetCurrentWindowDetails();
            using (CaptureFormWindow cfw = new CaptureFormWindow(fullScreenCapture, windows))
            {
                if (cfw.ShowDialog() == DialogResult.OK)
                {
                    windows.Clear();
                    this.resultRect = cfw.ResultRect;
                    // Returns the whole screenshot uncropped. The chosen area is kept only in
                    // resultRect.
                    return fullScreenCapture;
                }
            }

            // Only a cancelled selection reaches here. The dialog is already disposed by the using
            // block.
            fullScreenCapture.Dispose();
            windows.Clear();
            return null;
        }
    }
}
