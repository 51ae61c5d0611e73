#region using

using System.Drawing.Imaging;
using System.Web;
using System.Net.Mime;

using Zenvitor.Utils;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCapture.Drawing.Filters;
using Zenvitor.ScreenCapture.Destinations.Internal;
using Zenvitor.ScreenCapture.IniFile;
using Zenvitor.ScreenCaptureImage;
#endregion
namespace Zenvitor.ScreenCapture.Destinations
{
    public class EmailDestionation : IDestionation
    {
        public bool Export(ISurface surface)
        {
            // Reports true whenever toEmail returns. Its second argument is passed as null.
            ShareImage.toEmail(surface, null);
            return true;
        }

        public void Dispose() { }
    }
}
