using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.Tests
{
    /// <summary>
    /// The destinations a capture is handed to, each given a 100 x 60 capture of the one-colour form.
    /// </summary>
    public class CaptureOutputTests
    {
        private static CaptureSurface Captured()
        {
            using (Form filled = ScreenCaptorTests.ShowFilledForm())
            {
                return CaptureHandler.CaptureRectangle(new Rectangle(60, 70, 100, 60), false);
            }
        }

        private static void AssertFilled(Image image)
        {
            Assert.Equal(new Size(100, 60), image.Size);
            Assert.Equal(ScreenCaptorTests.Fill.ToArgb(), ((Bitmap)image).GetPixel(50, 30).ToArgb());
        }

        [Fact]
        public void CaptureWithTheCursorDrawsThePointerWhereItIsInTheRectangle()
        {
            using (Form filled = ScreenCaptorTests.ShowFilledForm())
            {
                Cursor.Position = new Point(70, 80);
                using (CaptureSurface surface = CaptureHandler.CaptureRectangle(new Rectangle(60, 70, 100, 60), true))
                {
                    // Drawn near (10, 10) of the capture; at the screen point (70, 80) it would fall below the image.
                    Bitmap image = (Bitmap)surface.Image;
                    Assert.Contains(Enumerable.Range(0, 40).SelectMany(y => Enumerable.Range(0, 40).Select(x => image.GetPixel(x, y).ToArgb())),
                        c => c != ScreenCaptorTests.Fill.ToArgb());
                }
            }
        }

        [Fact]
        public void SavedFileDecodesToTheCapturedPixels()
        {
            string path = Path.Combine(Path.GetTempPath(), "zenvitor-save-test.png");
            using (CaptureSurface surface = Captured())
            {
                Assert.True(new FileDestination(path).Export(surface));
            }
            using (Image image = Image.FromFile(path))
            {
                AssertFilled(image);
            }
            File.Delete(path);
        }

        [Fact]
        public void ClipboardHoldsTheImage()
        {
            using (CaptureSurface surface = Captured())
            {
                Assert.True(new ClipboardDestionation().Export(surface));
            }
            // Read after the capture and its image are gone.
            using (Image image = ClipboardProcessor.GetImage())
            {
                AssertFilled(image);
            }
        }

        [Fact]
        public void EditorOpensTheClipboardImage()
        {
            using (CaptureSurface surface = Captured())
            {
                Assert.True(ClipboardProcessor.SetClipboardData(surface));
            }
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                RibbonNew ribbon = (RibbonNew)typeof(ImageEditorForm).GetField("ribbon", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                ribbon.OperHandler(EditorOperation.OpenFromClipboard);
                using (Image image = form.EdittingSurface.GetImageForExport())
                {
                    AssertFilled(image);
                }
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void PrintWritesAPageFile()
        {
            // .ci/run starts cupsd with cups-pdf's printer "PDF", which writes each job into ~/PDF.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime started = DateTime.Now.AddSeconds(-1);
            using (CaptureSurface surface = Captured())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    PrintForm form = Application.OpenForms.OfType<PrintForm>().FirstOrDefault(f => f.Visible);
                    if (form != null)
                    {
                        timer.Stop();
                        ComboBox printers = ImageEditorTests.Field<ComboBox>(form, "cboPrinters");
                        printers.SelectedItem = "PDF";
                        if (printers.SelectedItem == null)
                        {
                            form.Close(); // no such printer (cupsd not running): fail rather than wait
                        }
                        else
                        {
                            ImageEditorTests.Field<Button>(form, "btnOK").PerformClick();
                        }
                    }
                };
                timer.Start();
                Assert.True(new PrintDestionation().Export(surface));
            }
            FileInfo page = null;
            for (var watch = Stopwatch.StartNew(); page == null && watch.ElapsedMilliseconds < 30000; Thread.Sleep(200))
            {
                page = Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*.pdf").FirstOrDefault(f => f.LastWriteTime >= started) : null;
            }
            Assert.NotNull(page);
            Thread.Sleep(500);
            Assert.StartsWith("%PDF", File.ReadAllText(page.FullName));
            page.Delete();
        }
    }
}
