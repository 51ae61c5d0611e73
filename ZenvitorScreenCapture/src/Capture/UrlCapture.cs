using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Drawing.Filters;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCapture.Forms;

namespace Zenvitor.ScreenCapture.Capture
{
    /// <summary>
    /// Adds nothing; all behaviour comes from AbstractCapture.
    /// </summary>
    class UrlCapture : AbstractCapture
    {
    }
}
