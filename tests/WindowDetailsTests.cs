using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.WinAPI;

namespace Zenvitor.Tests
{
    public class WindowDetailsTests
    {
        [Fact]
        public void FindsTheWindowAndTheChildUnderAPoint()
        {
            using (Form form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(130, 110, 320, 240) })
            {
                Panel panel = new Panel { Bounds = new Rectangle(40, 30, 100, 80) };
                form.Controls.Add(panel);
                form.Show();
                Application.DoEvents();

                Point inPanel = new Point(130 + 50, 110 + 40);
                WindowDetails window = WindowDetails.GetCurrentWindowDetails().First(w => w.Contains(inPanel));
                Assert.Equal(form.Bounds, window.WindowRectangle);
                Assert.Equal(new Rectangle(170, 140, 100, 80), window.FindChildUnderPoint(inPanel).WindowRectangle);
                Assert.Equal(form.Bounds, window.FindChildUnderPoint(new Point(130 + 300, 110 + 200)).WindowRectangle);

                WindowDetails.RegisterIgnoreHandle(window.Handle);
                Assert.DoesNotContain(WindowDetails.GetCurrentWindowDetails(), w => w.Equals(window));
                WindowDetails.UnregisterIgnoreHandle(window.Handle);
            }
        }

        private class RoundWindow : global::RoundCornerWindow.RoundCornerWindow
        {
            public int HitTest(Point screenPoint)
            {
                Message m = Message.Create(Handle, (int)WinMsg.WM_NCHITTEST, IntPtr.Zero, (IntPtr)((screenPoint.Y << 16) | screenPoint.X));
                WndProc(ref m);
                return m.Result.ToInt32();
            }
        }

        [Fact]
        public void ARoundCornerWindowOffersResizingAtItsCornerUnlessTurnedOff()
        {
            using (RoundWindow window = new RoundWindow { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) })
            {
                window.Show();
                Application.DoEvents();
                Point corner = window.PointToScreen(new Point(2, 2));
                Assert.Equal(WinConstant.HTTOPLEFT, window.HitTest(corner));
                window.CanResize = false;
                Assert.Equal(WinConstant.HTCLIENT, window.HitTest(corner));
                // Closed, not only disposed, so that its shadow goes too and hides no later click.
                window.Close();
            }
        }
    }
}
