using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.Tests
{
    /// <summary>
    /// The image editor as the program opens it: a file opened through OpenFile, an effect from the image
    /// panel, a rectangle drawn with the tool bar's rectangle tool, undo and redo, and Save from the ribbon.
    /// </summary>
    public class ImageEditorTests
    {
        internal static T Field<T>(object owner, string name, Type declaring = null)
        {
            return (T)(declaring ?? owner.GetType()).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Once a window that matches is up, acts on it as the user would (fills it in and clicks its button).
        /// </summary>
        internal static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (dialog != null)
                {
                    Application.Idle -= idle;
                    act(dialog);
                }
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// Types the path into the save dialog (Mono's own file dialog) and clicks Save.
        /// </summary>
        private static void SaveDialogAnswers(string path)
        {
            WhenShown(f => f.GetType().Name == "DialogForm", f =>
            {
                object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                Field<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog)).Text = path;
                Field<Button>(dialog, "openSaveButton", typeof(FileDialog)).PerformClick();
            });
        }

        /// <summary>
        /// A PNG of one colour, with the mark (if any) filled with the brush.
        /// </summary>
        private static string NewPng(Color color, int width, int height, Brush brush = null, Rectangle mark = default(Rectangle))
        {
            string path = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                    if (brush != null)
                    {
                        g.FillRectangle(brush, mark);
                    }
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        private static void Mouse(Control control, string method, MouseButtons buttons, Point at)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(buttons, buttons == MouseButtons.None ? 0 : 1, at.X, at.Y, 0) });
        }

        /// <summary>
        /// Runs a ribbon panel's click handler as its button or menu item does.
        /// </summary>
        private static void Click(object panel, string handler)
        {
            panel.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
        }

        [Fact]
        public void GrayscaleFromTheImagePanelIsUndone()
        {
            string path = NewPng(Color.Red, 40, 30);
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                var surface = form.EdittingSurface;
                RibbonPanelImageNew panel = Field<RibbonPanelImageNew>(form, "panelImage");
                Click(panel, "tsmiGray_Click");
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
            string path = NewPng(Color.White, 120, 90);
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

        [Fact]
        public void SaveAsEachFormatIsReadBack()
        {
            string path = NewPng(Color.Red, 40, 30);
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            string dir = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                RibbonNew ribbon = Field<RibbonNew>(form, "ribbon");
                var formats = new[] { Tuple.Create(EditorOperation.SaveAsPng, ImageFormat.Png), Tuple.Create(EditorOperation.SaveAsJpg, ImageFormat.Jpeg),
                    Tuple.Create(EditorOperation.SaveAsBmp, ImageFormat.Bmp), Tuple.Create(EditorOperation.SaveAsGif, ImageFormat.Gif), Tuple.Create(EditorOperation.SaveAsTiff, ImageFormat.Tiff) };
                foreach (var format in formats)
                {
                    string saved = Path.Combine(dir, "saved-" + format.Item1);
                    SaveDialogAnswers(saved);
                    ribbon.OperHandler(format.Item1);
                    saved += "." + format.Item1.ToString().Substring("SaveAs".Length).ToLower();
                    Assert.Equal(saved, form.EdittingSurface.ImageFullName);
                    using (Bitmap back = new Bitmap(saved))
                    {
                        Assert.Equal(format.Item2.Guid, back.RawFormat.Guid);
                        Assert.Equal(new Size(40, 30), back.Size);
                        Assert.True(back.GetPixel(20, 15).R > 200 && back.GetPixel(20, 15).G < 50, format.Item1.ToString());
                    }
                }
                string pdf = Path.Combine(dir, "saved.pdf");
                SaveDialogAnswers(pdf);
                ribbon.OperHandler(EditorOperation.SaveAsPdf);
                string text = File.ReadAllText(pdf);
                Assert.StartsWith("%PDF", text);
                Assert.Contains("/Image", text);
            }
            finally
            {
                form.Close();
                File.Delete(path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NewImageHasTheChosenSize()
        {
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                WhenShown(f => f is NewImageSettingForm, f =>
                {
                    Field<NumericUpDown>(f, "nudWidth").Value = 321;
                    Field<NumericUpDown>(f, "nudHeight").Value = 123;
                    Field<Button>(f, "btnOK").PerformClick();
                });
                Field<RibbonNew>(form, "ribbon").OperHandler(EditorOperation.New);
                using (Image image = form.EdittingSurface.GetImageForExport())
                {
                    Assert.Equal(new Size(321, 123), image.Size);
                }
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SaveAllWritesEveryOpenTab()
        {
            string first = NewPng(Color.Red, 20, 10), second = NewPng(Color.Green, 30, 15);
            ImageEditorForm.OpenFile(first);
            ImageEditorForm.OpenFile(second);
            ImageEditorForm form = ImageEditorForm.Instance;
            string dir = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                WhenShown(f => f is SaveAllForm, f =>
                {
                    Field<TextBox>(f, "txtDir").Text = dir;
                    Field<RadioButton>(f, "rbtnAllImages").Checked = true;
                    Field<ComboBox>(f, "cboFormats").SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(OutputFormat)), OutputFormat.bmp);
                    Field<Button>(f, "btnOk").PerformClick();
                });
                Field<RibbonNew>(form, "ribbon").OperHandler(EditorOperation.SaveAll);
                foreach (string opened in new[] { first, second })
                {
                    using (Bitmap saved = new Bitmap(Path.Combine(dir, Path.GetFileNameWithoutExtension(opened) + ".bmp")))
                    using (Bitmap original = new Bitmap(opened))
                    {
                        Assert.Equal(original.Size, saved.Size);
                        Assert.Equal(original.GetPixel(5, 5).ToArgb(), saved.GetPixel(5, 5).ToArgb());
                    }
                }
            }
            finally
            {
                form.Close();
                File.Delete(first);
                File.Delete(second);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ImagePanelRotatesFlipsAndResizes()
        {
            string path = NewPng(Color.White, 40, 20, Brushes.Red, new Rectangle(0, 0, 5, 5));
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                RibbonPanelImageNew panel = Field<RibbonPanelImageNew>(form, "panelImage");
                Click(panel, "tsmiRotateLeft_Click");
                using (Bitmap rotated = (Bitmap)form.EdittingSurface.GetImageForExport())
                {
                    Assert.Equal(new Size(20, 40), rotated.Size);
                    Assert.Equal(Color.Red.ToArgb(), rotated.GetPixel(17, 2).ToArgb());
                }
                Click(panel, "tsmiFlipHorizonal_Click");
                using (Bitmap flipped = (Bitmap)form.EdittingSurface.GetImageForExport())
                {
                    Assert.Equal(Color.Red.ToArgb(), flipped.GetPixel(2, 2).ToArgb());
                }
                foreach (var resize in new[] { Tuple.Create("tsmiImageSize_Click", new Size(10, 30)), Tuple.Create("tsmiCanvasSize_Click", new Size(50, 60)) })
                {
                    WhenShown(f => f is ResizeSettingForm, f =>
                    {
                        Field<NumericUpDown>(f, "nudWidth").Value = resize.Item2.Width;
                        Field<NumericUpDown>(f, "nudHeight").Value = resize.Item2.Height;
                        Field<Button>(f, "btnOk").PerformClick();
                    });
                    Click(panel, resize.Item1);
                    Assert.Equal(resize.Item2, form.EdittingSurface.Image.Size);
                }
            }
            finally
            {
                form.EdittingSurface.Modified = false;
                form.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void ViewPanelZoomsAndShowsFullScreen()
        {
            string path = NewPng(Color.Red, 40, 30);
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                RibbonPanelShowNew view = Field<RibbonPanelNew[]>(form, "panels").OfType<RibbonPanelShowNew>().Single();
                var surface = form.EdittingSurface;
                Click(view, "btnZoomIn_ButtonClick");
                Assert.Equal(80, surface.ImageRectangle.Width);
                Click(view, "btnZoomOut_ButtonClick");
                Click(view, "btnZoomOut_ButtonClick");
                Assert.Equal(30, surface.ImageRectangle.Width);
                ComboBox list = Field<RoundDropDownList>(view, "cboZoom").ComboBox;
                list.SelectedIndex = list.Items.Count - 1;
                Assert.Equal(320, surface.ImageRectangle.Width);
                Click(view, "btnReal_WholeClick");
                Assert.Equal(40, surface.ImageRectangle.Width);

                // Full screen centres the image on the whole screen until Escape.
                Color centre = Color.Empty;
                bool escaped = false;
                WhenShown(f => f.Controls.OfType<PictureBox>().Any(), f =>
                {
                    RecordingTests.Pump(300);
                    Rectangle screen = Screen.PrimaryScreen.Bounds;
                    using (Bitmap shot = ScreenCaptor.CaptureRectangle(new Rectangle(screen.Width / 2, screen.Height / 2, 1, 1)))
                    {
                        centre = shot.GetPixel(0, 0);
                    }
                    Process.Start("xdotool", "key Escape").WaitForExit();
                    escaped = RecordingTests.Wait(() => !f.Visible, 2000);
                    f.Close();
                });
                Click(view, "btnScreenAll_WholeClick");
                Assert.Equal(Color.Red.ToArgb(), centre.ToArgb());
                Assert.True(escaped);
            }
            finally
            {
                form.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void CropTakesTheSelectedPart()
        {
            string path = NewPng(Color.Blue, 120, 90);
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                var surface = form.EdittingSurface;
                RibbonPanelImageNew panel = Field<RibbonPanelImageNew>(form, "panelImage");
                Field<RibbonNew>(form, "ribbon").OperHandler(EditorOperation.Select);
                Point origin = surface.ImageRectangle.Location;
                Mouse(surface, "OnMouseDown", MouseButtons.Left, new Point(origin.X + 10, origin.Y + 10));
                Mouse(surface, "OnMouseMove", MouseButtons.Left, new Point(origin.X + 40, origin.Y + 30));
                Mouse(surface, "OnMouseMove", MouseButtons.Left, new Point(origin.X + 60, origin.Y + 50));
                Mouse(surface, "OnMouseUp", MouseButtons.Left, new Point(origin.X + 60, origin.Y + 50));
                Control crop = Field<Control>(panel, "btnCrop");
                Assert.True(crop.Enabled);
                Click(panel, "btnCrop_ButtonClick");
                Assert.Equal(new Size(50, 40), surface.Image.Size);
            }
            finally
            {
                form.EdittingSurface.Modified = false;
                form.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void ClosingAChangedImageAsksAndCancelKeepsIt()
        {
            string path = NewPng(Color.Red, 40, 30);
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                Click(Field<RibbonPanelImageNew>(form, "panelImage"), "tsmiGray_Click");
                string[] answers = null;
                WhenShown(f => f is MessageBoxForm, f =>
                {
                    answers = f.Controls.OfType<Button>().Select(b => b.DialogResult.ToString()).ToArray();
                    f.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.Cancel).PerformClick();
                });
                Field<RibbonNew>(form, "ribbon").OperHandler(EditorOperation.Close);
                Assert.Equal(new[] { "Yes", "No", "Cancel" }, answers);
                Assert.Single(Field<ImageTabControl>(form, "tabImages").TabPages);
                Assert.Equal(path, form.EdittingSurface.ImageFullName);
            }
            finally
            {
                form.EdittingSurface.Modified = false;
                form.Close();
                File.Delete(path);
            }
        }

        /// <summary>
        /// A click of the text tool near the image's top left: the box of the new text.
        /// </summary>
        private static TextBoxBase NewText(ScreenCapture.Drawing.EditSurface surface)
        {
            Point at = new Point(surface.ImageRectangle.X + 20, surface.ImageRectangle.Y + 20);
            Mouse(surface, "OnMouseDown", MouseButtons.Left, at);
            Mouse(surface, "OnMouseUp", MouseButtons.Left, at);
            return surface.Controls.OfType<TextBoxBase>().Single();
        }

        [Fact]
        public void TextSurvivesATabSwitchAndIsSaved()
        {
            string first = NewPng(Color.White, 200, 80), second = NewPng(Color.White, 50, 50);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                ImageEditorForm.ShowForm();
                ImageEditorForm.OpenFile(first);
                var surface = form.EdittingSurface;
                Field<ToolStripButton>(form, "tsDrawBtnText").PerformClick();
                NewText(surface).SelectedText = "Hi Zen";
                ImageEditorForm.OpenFile(second);
                Field<ImageTabControl>(form, "tabImages").SelectedIndex = 0;
                Field<RibbonNew>(form, "ribbon").OperHandler(EditorOperation.Save);
                using (Bitmap saved = new Bitmap(first))
                {
                    Assert.Contains(Enumerable.Range(0, 200 * 80), i => saved.GetPixel(i % 200, i / 200).G < 128);
                }
            }
            finally
            {
                form.Close();
                File.Delete(first);
                File.Delete(second);
            }
        }

        [Fact]
        public void FontSizeFromTheFontPanelAppliesToTheNextAndTheSelectedText()
        {
            string path = NewPng(Color.White, 300, 200);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                ImageEditorForm.ShowForm();
                ImageEditorForm.OpenFile(path);
                var surface = form.EdittingSurface;
                ComboBox sizes = Field<RoundDropDownList>(Field<RibbonPanelFontNew>(form, "panelFont"), "cboSize").ComboBox;
                Field<ToolStripButton>(form, "tsDrawBtnText").PerformClick();
                sizes.SelectedItem = "40";
                TextBoxBase box = NewText(surface);
                Assert.Equal(40f, box.Font.Size);
                sizes.SelectedItem = "24";
                Assert.Equal(24f, box.Font.Size);
            }
            finally
            {
                form.EdittingSurface.Modified = false;
                form.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void HighlightAfterPixelateHighlights()
        {
            string path = NewPng(Color.White, 120, 60);
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                var surface = form.EdittingSurface;
                Point origin = surface.ImageRectangle.Location;
                foreach (var tool in new[] { Tuple.Create("tsEffBtnPixelize", 10), Tuple.Create("tsEffBtnHightLight", 70) })
                {
                    Field<ToolStripButton>(form, tool.Item1).PerformClick();
                    ImageSurfaceTests.Drag(surface, surface.DrawingMode, new Point(origin.X + tool.Item2, origin.Y + 10), new Point(origin.X + tool.Item2 + 40, origin.Y + 50));
                }
                using (Bitmap image = (Bitmap)surface.GetImageForExport())
                {
                    Assert.True(image.GetPixel(90, 30).B < 128, image.GetPixel(90, 30).ToString());
                }
            }
            finally
            {
                form.EdittingSurface.Modified = false;
                form.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void StepNumberAndBlurDrawFromTheToolBar()
        {
            string path = NewPng(Color.White, 120, 60, Brushes.Black, new Rectangle(90, 0, 30, 60));
            ImageEditorForm.OpenFile(path);
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                ImageEditorForm.ShowForm();
                var surface = form.EdittingSurface;
                Point origin = surface.ImageRectangle.Location;
                Field<ToolStripButton>(form, "tsDrawBtnStep").PerformClick();
                Assert.True(Field<RibbonPanelStepNew>(form, "panelStep").Visible);
                ImageSurfaceTests.Drag(surface, surface.DrawingMode, new Point(origin.X + 30, origin.Y + 30), new Point(origin.X + 30, origin.Y + 30));
                Field<ToolStripButton>(form, "tsEffBtnBlur").PerformClick();
                ImageSurfaceTests.Drag(surface, surface.DrawingMode, new Point(origin.X + 70, origin.Y + 10), new Point(origin.X + 110, origin.Y + 50));
                using (Bitmap image = (Bitmap)surface.GetImageForExport())
                {
                    Assert.NotEqual(Color.White.ToArgb(), image.GetPixel(30, 30).ToArgb());
                    Color edge = image.GetPixel(89, 30);
                    Assert.True(edge.R < 250 && edge.R == edge.G, edge.ToString());
                }
            }
            finally
            {
                form.EdittingSurface.Modified = false;
                form.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void EditorSpeaksEnglishWithItsTitle()
        {
            ImageEditorForm form = ImageEditorForm.Instance;
            try
            {
                ImageEditorForm.ShowForm();
                Assert.Equal(App.Name, form.Text);
                var items = new[] { "menuEditorMain", "toolStripDrawing", "toolStripProperties" }.SelectMany(strip => Field<ToolStrip>(form, strip).Items.Cast<ToolStripItem>())
                    .Where(item => item.Available).ToList();
                items.AddRange(items.OfType<ToolStripDropDownItem>().SelectMany(item => item.DropDownItems.Cast<ToolStripItem>()).ToList());
                Assert.All(items, item => Assert.DoesNotMatch("[\\u4e00-\\u9fff]|toolStrip", item.Text + item.ToolTipText));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
