using System.Diagnostics;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    /// <summary>
    /// The colour picker over the X display, as the main window's Help menu and hotkey run it: a click
    /// puts the colour of the pixel under it on the clipboard as text.
    /// </summary>
    public class ColorPickerTests
    {
        [Fact]
        public void PickedColourOfTheClickedPixelGoesToTheClipboard()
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

                AdvancedCaptureForm.Instance.PickColor();
                Assert.Equal("#0C2238", Clipboard.GetText());
            }
        }
    }
}
