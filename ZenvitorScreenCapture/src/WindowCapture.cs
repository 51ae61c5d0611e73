/*
 * Captures the full screen and shows it in a modal window-picking form together with the current
 * windows. On OK it returns the uncropped full-screen surface and stores the chosen rectangle in
 * resultRect. RepeateCapture delegates to RepeateWithRect. On any other result the surface is
 * disposed and null returned.
 */
using System.Windows.Forms;
using System.Collections.Generic;

using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture
{
    class WindowCapture : AbstractCapture
    {
        public override CaptureSurface RepeateCapture()
        {
            return RepeateWithRect();
        }

        protected override CaptureSurface NewCapture()
        {
            CaptureSurface surface = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (surface == null)
            {
                log.Error("WindowCapture: Failed to capture full screen");
                return null;
            }
            
            List<WindowDetails> windows = WindowDetails.GetCurrentWindowDetails(0);
            using (CaptureFormWindow capForm = new CaptureFormWindow(surface, windows))
            {
                if (capForm.ShowDialog() == DialogResult.OK)
                {
                    // The window list is cleared on both exit paths once the form is done with it.
                    windows.Clear();

                    resultRect = capForm.ResultRect;
                    // The surface is not cropped here; only resultRect records the chosen area.
                    return surface;
                }
            }
            surface.Dispose();
            windows.Clear();
            return null;
        }


    }
}
