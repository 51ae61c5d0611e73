using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.Tests
{
    public class QuickEditTests
    {
        private static QuickEditToolbarButton Button(Control toolbar, string name)
        {
            return (QuickEditToolbarButton)toolbar.Controls.Find(name, true).Single();
        }

        private static Color ExportedPixel(ISurface surface, int x, int y)
        {
            using (Bitmap image = (Bitmap)surface.GetImageForExport())
            {
                return image.GetPixel(x, y);
            }
        }

        [Fact]
        public void RectangleToolOfTheOverlayToolbarDrawsOnTheExportAndItsUndoRemovesIt()
        {
            Bitmap shot = new Bitmap(400, 300);
            using (Graphics g = Graphics.FromImage(shot))
            {
                g.Clear(Color.White);
            }
            CaptureSurface surf = new CaptureSurface(shot);
            using (CaptureFormWithEdit form = new CaptureFormWithEdit(surf, new List<WindowDetails>(), false))
            {
                form.Show();
                form.SetPresetCaptureRect(new Rectangle(50, 50, 200, 150));
                form.CurrentCaptureState = CaptureFormEditable.CaptureState.EDITING;
                Application.DoEvents();

                QuickEditDrawTool toolbar = surf.Controls.OfType<QuickEditDrawTool>().Single();
                Assert.True(toolbar.Visible);
                Button(toolbar, "btnRect").PerformClick();
                Assert.Equal(DrawingModes.Rect, surf.DrawingMode);

                ImageSurfaceTests.Mouse(surf, "OnMouseDown", 100, 100);
                ImageSurfaceTests.Mouse(surf, "OnMouseMove", 140, 130);
                ImageSurfaceTests.Mouse(surf, "OnMouseMove", 180, 160);
                ImageSurfaceTests.Mouse(surf, "OnMouseUp", 180, 160);

                // The export is the 200 x 150 selection; the rectangle's left side is at x 50.
                Assert.NotEqual(Color.White.ToArgb(), ExportedPixel(surf, 50, 80).ToArgb());
                Assert.Equal(Color.White.ToArgb(), ExportedPixel(surf, 90, 80).ToArgb());

                Button(toolbar, "btnUndo").PerformClick();
                Assert.Equal(Color.White.ToArgb(), ExportedPixel(surf, 50, 80).ToArgb());
                form.Close();
            }
        }
    }
}
