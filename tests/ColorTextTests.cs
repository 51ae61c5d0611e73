using System.Drawing;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    /// <summary>
    /// The palette's text box: a colour as hex (HTML, html) or RGB text, and back.
    /// </summary>
    public class ColorTextTests
    {
        [Fact]
        public void ColourTextConvertsBothWays()
        {
            Color color = Color.FromArgb(10, 255, 0);
            Assert.Equal("0AFF00", ColorValueProcessor.ColorToFormattedText("HTML", color));
            Assert.Equal("#0aff00", ColorValueProcessor.ColorToFormattedText("html", color, true));

            Color parsed;
            Assert.True(ColorValueProcessor.ColorFromFormattedText("html", "0aff00", out parsed));
            Assert.Equal(color.ToArgb(), parsed.ToArgb());
            Assert.True(ColorValueProcessor.ColorFromFormattedText("RGB", "10, 255, 0", out parsed));
            Assert.Equal(color.ToArgb(), parsed.ToArgb());
            Assert.False(ColorValueProcessor.ColorFromFormattedText("RGB", "10,256,0", out parsed));
            // The RGB text the palette shows fits its 11-character box and reads back.
            string rgb = ColorValueProcessor.ColorToFormattedText("RGB", Color.White);
            Assert.True(rgb.Length <= 11 && ColorValueProcessor.ColorFromFormattedText("RGB", rgb, out parsed), rgb);
            Assert.Equal(Color.White.ToArgb(), parsed.ToArgb());
        }
    }
}
