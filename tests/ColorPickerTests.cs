using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    /// <summary>
    /// The colour picker over the X display: a click returns the colour of the pixel under it.
    /// </summary>
    public class ColorPickerTests
    {
        [Fact]
        public void PickerReturnsTheColourOfTheClickedPixel()
        {
            using (Form form = ScreenCaptorTests.ShowFilledForm())
            {
                Process.Start("xdotool", "mousemove 5 5").WaitForExit();
                var timer = new Timer { Interval = 1000 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Process.Start("xdotool", "mousemove 100 100 click 1").WaitForExit();
                };
                timer.Start();

                Color picked = Color.Empty;
                Assert.True(ColorPickerForm.ShowForm(ref picked));
                Assert.Equal(ScreenCaptorTests.Fill.ToArgb(), picked.ToArgb());
            }
        }
    }
}
