using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    /// <summary>
    /// Captures of what the X display (Xvfb) shows: a borderless form filled with one colour.
    /// </summary>
    public class ScreenCaptorTests
    {
        internal static readonly Color Fill = Color.FromArgb(12, 34, 56);

        internal static Form ShowFilledForm()
        {
            Form form = new Form
            {
                FormBorderStyle = FormBorderStyle.None, BackColor = Fill, TopMost = true, ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual, Location = new Point(40, 50), Size = new Size(160, 120)
            };
            form.Show();
            RecordingTests.Pump(500);
            return form;
        }

        private static void AssertFilled(Bitmap image)
        {
            foreach (Point p in new[] { new Point(0, 0), new Point(image.Width - 1, image.Height - 1), new Point(image.Width / 2, image.Height / 2) })
            {
                Assert.Equal(Fill.ToArgb(), image.GetPixel(p.X, p.Y).ToArgb());
            }
        }

        [Fact]
        public void RegionCaptureGivesTheScreenPixelsOfTheRegion()
        {
            using (Form form = ShowFilledForm())
            using (Bitmap image = ScreenCaptor.CaptureRectangle(new Rectangle(60, 70, 100, 60)))
            {
                Assert.Equal(new Size(100, 60), image.Size);
                AssertFilled(image);
            }
            Assert.Null(ScreenCaptor.CaptureRectangle(new Rectangle(60, 70, 0, 60)));
        }

        [Fact]
        public void WindowCaptureGivesTheWindowsPixels()
        {
            using (Form form = ShowFilledForm())
            using (Bitmap image = ScreenCaptor.CaptureWindow(form.Handle))
            {
                Assert.Equal(form.ClientSize, image.Size);
                AssertFilled(image);
            }
            Assert.Null(ScreenCaptor.CaptureWindow(IntPtr.Zero));
        }

        [Fact]
        public void CursorCaptureGivesThePointersImage()
        {
            using (Icon cursor = ScreenCaptor.CaptureCursor())
            {
                Assert.True(cursor.Width > 0 && cursor.Height > 0);
            }
        }
    }
}
