/*
 * Declares a capture contract: result-routing flags, an untyped Caller object, and methods that
 * return a CaptureSurface for a new or repeated capture.
 */
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public interface ICapture
    {
        bool ResultToEditor { get; set; }
        bool ResultPinToScreen { get; set; }
        object Caller { get; set; }
        CaptureSurface DoCapture(CaptureArguments args);
        CaptureSurface RepeateCapture();
    }
}
