using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.Tests
{
    /// <summary>
    /// The image editor as the program opens it: a file opened through OpenFile, an effect from the image
    /// panel, a rectangle drawn with the tool bar's rectangle tool, undo and redo, and Save from the ribbon.
    /// </summary>
    public class ImageEditorTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Mouse(Control control, string method, MouseButtons buttons, Point at)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(buttons, buttons == MouseButtons.None ? 0 : 1, at.X, at.Y, 0) });
        }

        [Fact]
        public void GrayscaleFromTheImagePanelIsUndone()
        {
            string path = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap red = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(red))
                {
                    g.Clear(Color.Red);
                }
                red.Save(path, ImageFormat.Png);
            }
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                var surface = form.EdittingSurface;
                RibbonPanelImageNew panel = Field<RibbonPanelImageNew>(form, "panelImage");
                panel.GetType().GetMethod("tsmiGray_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
                using (Bitmap gray = (Bitmap)surface.GetImageForExport())
                {
                    Color pixel = gray.GetPixel(20, 15);
                    Assert.True(pixel.R == pixel.G && pixel.G == pixel.B, pixel.ToString());
                }
                surface.Undo();
                using (Bitmap undone = (Bitmap)surface.GetImageForExport())
                {
                    Assert.Equal(Color.Red.ToArgb(), undone.GetPixel(20, 15).ToArgb());
                }
            }
            finally
            {
                form.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void RectangleDrawnInTheEditorIsSavedIntoTheOpenedFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap white = new Bitmap(120, 90))
            {
                using (Graphics g = Graphics.FromImage(white))
                {
                    g.Clear(Color.White);
                }
                white.Save(path, ImageFormat.Png);
            }
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                ImageEditorForm.ShowForm();
                Application.DoEvents();
                var surface = form.EdittingSurface;
                Assert.Equal(path, surface.ImageFullName);

                Field<ToolStripButton>(form, "tsDrawBtnRectangle").PerformClick();
                Assert.Equal(DrawingModes.Rectangle, surface.DrawingMode);
                Point origin = surface.ImageRectangle.Location;
                Mouse(surface, "OnMouseDown", MouseButtons.Left, new Point(origin.X + 20, origin.Y + 20));
                Mouse(surface, "OnMouseMove", MouseButtons.Left, new Point(origin.X + 60, origin.Y + 50));
                Mouse(surface, "OnMouseMove", MouseButtons.Left, new Point(origin.X + 100, origin.Y + 70));
                Mouse(surface, "OnMouseUp", MouseButtons.Left, new Point(origin.X + 100, origin.Y + 70));
                Assert.Single(surface.Elements);
                Assert.True(surface.Modified);

                surface.Undo();
                Assert.Empty(surface.Elements);
                surface.Redo();
                Assert.Single(surface.Elements);

                Field<RibbonNew>(form, "ribbon").OperHandler(EditorOperation.Save);
                Assert.False(surface.Modified);
            }
            finally
            {
                form.Close();
            }

            using (Bitmap saved = new Bitmap(path))
            {
                Assert.Equal(new Size(120, 90), saved.Size);
                Assert.NotEqual(Color.White.ToArgb(), saved.GetPixel(60, 20).ToArgb());
                Assert.Equal(Color.White.ToArgb(), saved.GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.White.ToArgb(), saved.GetPixel(110, 85).ToArgb());
            }
            File.Delete(path);
        }
    }
}
