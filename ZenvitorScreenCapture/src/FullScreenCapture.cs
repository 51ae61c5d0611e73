/*
 * Takes a whole-screen capture. DoCapture stores its arguments, so later NewCapture and
 * RepeateCapture calls reuse the same IncludeCursor choice. Each call returns a fresh surface, or
 * null when nothing was captured.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCapture.Drawing.Filters;
using log4net;

namespace Zenvitor.ScreenCapture
{
    class FullScreenCapture : AbstractCapture
    {
        public override CaptureSurface DoCapture(CaptureArguments args)
        {
            this.args = args;
            return CaptureHandler.CaptureFullScreen(args.IncludeCursor);
        }

        protected override CaptureSurface NewCapture()
        {
            return CaptureHandler.CaptureFullScreen(args.IncludeCursor);
        }

        public override CaptureSurface RepeateCapture()
        {
            return CaptureHandler.CaptureFullScreen(args.IncludeCursor);
        }
    }
}
