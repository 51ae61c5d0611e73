using System.Drawing;
using Xunit;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.Tests
{
    /// <summary>
    /// The colour palette's wheel turns an RGB colour into hue, saturation and value and back.
    /// </summary>
    public class ColorPaletteTests
    {
        [Fact]
        public void WheelConvertsBetweenRgbAndHsv()
        {
            using (var wheel = new ColorWheel())
            {
                int changes = 0;
                wheel.ColorChanged += (s, e) => changes++;

                wheel.Color = Color.FromArgb(255, 128, 0);
                Assert.Equal(new HsvColor(30, 100, 100), wheel.HsvColor);

                wheel.HsvColor = new HsvColor(240, 50, 40);
                Assert.Equal(Color.FromArgb(51, 51, 102).ToArgb(), wheel.Color.ToArgb());

                wheel.Color = Color.FromArgb(51, 51, 102);
                Assert.Equal(2, changes);
            }
        }
    }
}
