using System.Drawing;
using System.IO;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    /// <summary>
    /// The web page capture renders a local HTML file through headless Chromium.
    /// </summary>
    public class UrlCaptureTests
    {
        [Fact]
        public void RendersALocalPage()
        {
            string page = Path.Combine(Path.GetTempPath(), "zenvitor-url-test.html");
            File.WriteAllText(page, "<html><body style=\"margin:0;background:#ff0000\"><div style=\"width:50px;height:50px;background:#00ff00\"></div></body></html>");
            try
            {
                using (Bitmap shot = UrlCapture.RenderPage(new System.Uri(page).AbsoluteUri, new Size(300, 200)))
                {
                    Assert.Equal(new Size(300, 200), shot.Size);
                    Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), shot.GetPixel(10, 10).ToArgb());
                    Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), shot.GetPixel(200, 150).ToArgb());
                }
            }
            finally
            {
                File.Delete(page);
            }
        }
    }
}
