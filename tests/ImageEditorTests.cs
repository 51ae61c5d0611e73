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
    /// The image editor as the program opens it: a file opened through OpenFile, a rectangle drawn with the
    /// tool bar's rectangle tool, undo and redo, and Save from the ribbon writing the file back.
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
