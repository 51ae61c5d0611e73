/*
 * Declares an internal export target that takes an ISurface and returns a bool.
 */
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    interface IDestionation
    {
        bool Export(ISurface surface);
    }
}
