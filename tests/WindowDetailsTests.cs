using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;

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
    }
}
