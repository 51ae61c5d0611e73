using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Recording.Edit;

namespace Zenvitor.Tests
{
    /// <summary>
    /// Drawing on the screen: a pencil stroke made with the X pointer shows on a capture of the screen
    /// and goes with the closed whiteboard, whose overlay is closed too.
    /// </summary>
    public class WhiteBoardTests
    {
        private static void Pump(Process process)
        {
            Stopwatch time = Stopwatch.StartNew();
            while ((process != null && !process.HasExited) || time.ElapsedMilliseconds < 600)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static int StrokePixels()
        {
            using (Bitmap image = ScreenCaptor.CaptureRectangle(new Rectangle(100, 290, 200, 20)))
            {
                return Enumerable.Range(0, image.Width * image.Height)
                    .Count(i => image.GetPixel(i % image.Width, i / image.Width).ToArgb() == EditConfig.LineColor.ToArgb());
            }
        }

        [Fact]
        public void PencilStrokeShowsOnTheScreen()
        {
            EditConfig.LineColor = Color.FromArgb(255, 0, 0);
            Process.Start("xdotool", "mousemove 50 50").WaitForExit();
            WhiteBoardForm board = WhiteBoardForm.ShowForm();
            try
            {
                Pump(null);
                Assert.Equal(0, StrokePixels());
                ToolStrip tools = (ToolStrip)board.Controls.Find("tsEditOper", true).Single();
                tools.Items["tsbtnEditBrush"].PerformClick();
                Pump(Process.Start("xdotool", "mousemove 120 300 sleep 0.2 mousedown 1 sleep 0.2 mousemove 200 300 sleep 0.2 mousemove 280 300 sleep 0.2 mouseup 1"));
                Assert.True(StrokePixels() > 50);
                RecEditForm overlay = ImageEditorTests.Field<RecEditForm>(board, "editForm");
                board.Close();
                Pump(null);
                Assert.True(overlay.IsDisposed);
                Assert.Equal(0, StrokePixels());
            }
            finally
            {
                board.Close();
            }
        }
    }
}
