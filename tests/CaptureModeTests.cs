using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.Tests
{
    /// <summary>
    /// Each mode through CaptureFactory, its capture form driven by code once it is shown, over a form of one colour
    /// at (40, 50) 160 x 120; the overlay covers the screen, so its points are screen points.
    /// </summary>
    public class CaptureModeTests
    {
        internal static void Mouse(Control control, string handler, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            Cursor.Position = new Point(x, y);
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        internal static void Drag(Control control, params Point[] points)
        {
            Mouse(control, "OnMouseDown", points[0].X, points[0].Y);
            foreach (Point p in points)
            {
                Mouse(control, "OnMouseMove", p.X, p.Y);
            }
            Point last = points[points.Length - 1];
            Mouse(control, "OnMouseUp", last.X, last.Y);
        }

        /// <summary>Runs the mode; once its capture form is up, hands it to act.</summary>
        internal static Bitmap Capture(CaptureMode mode, Action<Form> act, CaptureArguments args = default(CaptureArguments))
        {
            using (Form filled = ScreenCaptorTests.ShowFilledForm())
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is CaptureForm && f.Visible);
                    if (form != null)
                    {
                        timer.Stop();
                        act(form);
                    }
                };
                timer.Start();
                using (CaptureSurface surface = CaptureFactory.CreateCapture(mode).DoCapture(args))
                {
                    return surface == null ? null : new Bitmap(surface.GetImageForExport());
                }
            }
        }

        internal static void AssertFill(Bitmap image, params Point[] points)
        {
            Assert.NotNull(image);
            foreach (Point p in points)
            {
                Assert.Equal(ScreenCaptorTests.Fill.ToArgb(), image.GetPixel(p.X, p.Y).ToArgb());
            }
        }

        [Fact]
        public void FullScreenGivesTheWholeScreen()
        {
            using (Bitmap image = Capture(CaptureMode.FullScreen, f => { }))
            {
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, image.Size);
                AssertFill(image, new Point(40, 50), new Point(199, 169));
            }
        }

        [Fact]
        public void RegionDraggedOnTheAllInOneOverlayGivesItsPixels()
        {
            Bitmap shown = null;
            using (Bitmap image = Capture(CaptureMode.AllInOne, f =>
            {
                Mouse(f, "OnMouseDown", 20, 30);
                Mouse(f, "OnMouseMove", 220, 190);
                // While selecting, the overlay shows the frozen screen where it was, the filled form's corners included.
                RecordingTests.Pump(300);
                shown = ScreenCaptor.CaptureRectangle(new Rectangle(40, 50, 160, 120));
                Mouse(f, "OnMouseUp", 220, 190);
            }))
            {
                AssertFill(shown, new Point(0, 0), new Point(159, 119));
                Assert.Equal(new Size(200, 160), image.Size);
                AssertFill(image, new Point(20, 20), new Point(179, 139));
            }
        }

        [Fact]
        public void WindowClickedGivesItsBounds()
        {
            using (Bitmap image = Capture(CaptureMode.Window, f => { Mouse(f, "OnMouseMove", 100, 100); Mouse(f, "OnMouseUp", 100, 100); }))
            {
                Assert.Equal(new Size(160, 120), image.Size);
                AssertFill(image, new Point(0, 0), new Point(159, 119));
            }
        }

        [Fact]
        public void FixedRectangleClickedGivesTheSetSize()
        {
            Size size = new Size(AppConfig.CaptureFixedRectWidth, AppConfig.CaptureFixedRectHeight);
            using (Bitmap image = Capture(CaptureMode.FixedRectangle, f => { Mouse(f, "OnMouseMove", 40 + size.Width, 50 + size.Height); Mouse(f, "OnMouseClick", 40 + size.Width, 50 + size.Height); }))
            {
                // The pointer holds the frame's bottom right corner.
                Assert.Equal(size, image.Size);
                AssertFill(image, new Point(0, 0));
            }
        }

        [Fact]
        public void PolygonClosedByADoubleClickGivesItsBounds()
        {
            using (Bitmap image = Capture(CaptureMode.Polygon, f =>
            {
                foreach (Point p in new[] { new Point(60, 70), new Point(160, 70), new Point(160, 130) })
                {
                    Mouse(f, "OnMouseDown", p.X, p.Y);
                    Mouse(f, "OnMouseUp", p.X, p.Y);
                }
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { EventArgs.Empty });
            }))
            {
                Assert.Equal(new Size(100, 60), image.Size);
                AssertFill(image, new Point(90, 10));
            }
        }

        [Fact]
        public void FreehandOutlineGivesItsBounds()
        {
            using (Bitmap image = Capture(CaptureMode.FreeHand, f => Drag(f, new Point(60, 70), new Point(160, 70), new Point(160, 130), new Point(60, 130))))
            {
                // The outline is smoothed into curves inside its points.
                Assert.InRange(image.Width, 50, 100);
                AssertFill(image, new Point(50, 30));
            }
        }

        [Fact]
        public void SpecialShapeDraggedGivesItsBounds()
        {
            using (Bitmap image = Capture(CaptureMode.SpecialShape, f => Drag(f, new Point(60, 70), new Point(160, 130)), new CaptureArguments { Shape = SpecialCaptureShape.SimpleRect }))
            {
                Assert.Equal(new Size(100, 60), image.Size);
                AssertFill(image, new Point(50, 30));
            }
        }

        [Fact]
        public void ScrollingATestWindowGivesMoreThanItShows()
        {
            Bitmap page = new Bitmap(260, 1200);
            for (int y = 0; y < page.Height; y++)
            {
                for (int x = 0; x < page.Width; x++)
                {
                    page.SetPixel(x, y, Color.FromArgb(y * 7 % 256, y * 13 % 256, (x + y) % 256));
                }
            }
            using (Form scrolled = new Form
            {
                FormBorderStyle = FormBorderStyle.None, AutoScroll = true, TopMost = true, ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(300, 100, 300, 300)
            })
            {
                scrolled.Controls.Add(new PictureBox { Image = page, Size = page.Size });
                scrolled.Show();
                using (Bitmap image = Capture(CaptureMode.ScrollWindow, f => { Mouse(f, "OnMouseMove", 450, 250); Mouse(f, "OnMouseUp", 450, 250); }))
                {
                    // Not the whole screen that a failed scroll falls back to: the window's width, more than its height.
                    Assert.True(image.Width <= 300 && image.Height > 300, image.Size.ToString());
                    // Each row is the page row after the one above it (red steps by 7): none repeated or lost where grabs meet.
                    for (int y = 1; y < image.Height; y++)
                    {
                        Assert.Equal((image.GetPixel(10, y - 1).R + 7) % 256, image.GetPixel(10, y).R);
                    }
                }
            }
        }

        [Fact]
        public void MenuCaptureGivesTheOpenMenu()
        {
            using (Form menu = ScreenCaptorTests.ShowFilledForm())
            {
                // Another program's open menu: a window that X knows as a popup menu.
                IntPtr window = WindowDetails.GetCurrentWindowDetails().First(w => w.WindowRectangle == menu.Bounds).Handle;
                Process.Start("xprop", "-id " + window + " -f _NET_WM_WINDOW_TYPE 32a -set _NET_WM_WINDOW_TYPE _NET_WM_WINDOW_TYPE_POPUP_MENU").WaitForExit();
                using (CaptureSurface surface = CaptureFactory.CreateCapture(CaptureMode.Menu).DoCapture(new CaptureArguments()))
                {
                    Assert.Equal(menu.Size, surface.Image.Size);
                    AssertFill((Bitmap)surface.Image, new Point(0, 0), new Point(159, 119));
                }
            }
        }

        /// <summary>The main window shown in the screen's corner, over the filled form's place, as a capture's caller.</summary>
        private static Form ShownMainWindow()
        {
            Form main = AdvancedCaptureForm.Instance;
            main.Show();
            main.Location = Point.Empty;
            return main;
        }

        [Fact]
        public void SpliceWindowComesOverTheMainWindowAndJoinsTheScreenUnderIt()
        {
            Form main = ShownMainWindow();
            SpliceCaptureForm splice = SpliceCaptureForm.Instance;
            // Over the filled form, so that a piece taken before the screen under it is repainted shows the splice window.
            splice.StartPosition = FormStartPosition.Manual;
            splice.Location = new Point(20, 30);
            using (Form filled = ScreenCaptorTests.ShowFilledForm())
            using (Timer timer = new Timer { Interval = 300 })
            {
                Form dragged = null;
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is CaptureForm && f.Visible);
                    if (form != null && form != dragged)
                    {
                        dragged = form;
                        Drag(form, new Point(60, 70), new Point(100, 100), new Point(160, 130));
                    }
                };
                timer.Start();
                Assert.True(Behind("MakeCapture", new CaptureParams(CaptureMode.Splice, CaptureOutputType.ImageEditor), main));
                RecordingTests.Pump(500);
                Point inside = new Point(300, 300);
                Assert.Equal(splice.Bounds, WindowDetails.GetCurrentWindowDetails().First(w => w.WindowRectangle.Contains(inside)).WindowRectangle);
                // Then, over the filled form alone: take screenshot twice, and OK.
                main.Hide();
                Button[] buttons = splice.Controls.OfType<Button>().ToArray();
                buttons[0].PerformClick();
                buttons[0].PerformClick();
                buttons[1].PerformClick();
            }
            ImageEditorForm editor = ImageEditorForm.Instance;
            try
            {
                using (Bitmap image = (Bitmap)editor.EdittingSurface.GetImageForExport())
                {
                    Assert.Equal(new Size(100, 120), image.Size);
                    AssertFill(image, new Point(50, 30), new Point(50, 90));
                }
            }
            finally
            {
                editor.Close();
            }
        }

        /// <summary>The capture behind the trial gate of CaptureProcessor.ScreenCapture, full screen to the clipboard unless told.</summary>
        internal static bool Behind(string method, CaptureParams captureParams = null, Form caller = null)
        {
            Type type = typeof(CaptureProcessor).GetNestedType("AdvCaptureProcessor", BindingFlags.NonPublic);
            object processor = type.GetProperty("Instance").GetValue(null);
            return (bool)type.GetMethod(method).Invoke(processor, new object[] { caller, captureParams ?? new CaptureParams(CaptureMode.FullScreen, CaptureOutputType.Clipboard) });
        }

        [Fact]
        public void PinOnTheOverlayShowsTheSelectionOverTheMainWindow()
        {
            Form main = ShownMainWindow();
            using (Form filled = ScreenCaptorTests.ShowFilledForm())
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.OfType<CaptureFormWithEdit>().FirstOrDefault(f => f.Visible);
                    if (form != null)
                    {
                        timer.Stop();
                        Drag(form, new Point(60, 70), new Point(100, 100), new Point(160, 130));
                        ImageEditorTests.Field<QuickEditToolbarButton>(ImageEditorTests.Field<QuickEditOperTool>(form, "operToolbar"), "btnPin").PerformClick();
                    }
                };
                timer.Start();
                Assert.True(Behind("MakeCapture", new CaptureParams(CaptureMode.AllInOne, CaptureOutputType.QuickEdit), main));
            }
            using (Form pin = Application.OpenForms.OfType<ScreenPinForm>().Single())
            {
                RecordingTests.Pump(500);
                Assert.Equal(new Rectangle(60, 70, 100, 60), pin.Bounds);
                using (Bitmap shown = ScreenCaptor.CaptureRectangle(pin.Bounds))
                {
                    AssertFill(shown, new Point(0, 0), new Point(99, 59));
                }
            }
            main.Hide();
        }

        [Fact]
        public void RegionAtTheRightEdgeIsShownOnItsPanelAndTakesATypedSize()
        {
            int right = Screen.PrimaryScreen.Bounds.Right;
            Rectangle panel = Rectangle.Empty;
            Size shown = Size.Empty;
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.OfType<CaptureFormSelRegion>().FirstOrDefault(f => f.Visible);
                    if (form != null)
                    {
                        timer.Stop();
                        Drag(form, new Point(right - 80, 100), new Point(right - 20, 140));
                        Form settings = ImageEditorTests.Field<Form>(form, "regionSettingForm");
                        panel = settings.Bounds;
                        NumericUpDown height = ImageEditorTests.Field<NumericUpDown>(settings, "numHeight");
                        shown = new Size((int)ImageEditorTests.Field<NumericUpDown>(settings, "numWidth").Value, (int)height.Value);
                        height.Value = 50;
                        ImageEditorTests.Field<Button>(settings, "btnSetOk").PerformClick();
                    }
                };
                timer.Start();
                Assert.Equal(new Rectangle(right - 80, 100, 60, 50), CaptureRegionProcessor.SelectScreenRegion(null));
            }
            Assert.True(Screen.PrimaryScreen.Bounds.Contains(panel), panel.ToString());
            Assert.Equal(new Size(60, 40), shown);
        }

        [Fact]
        public void RepeatLastTakesTheLastAreaOfTheScreenAsItIsNowWithoutAskingAgain()
        {
            Size size = new Size(AppConfig.CaptureFixedRectWidth, AppConfig.CaptureFixedRectHeight);
            var fixedRegion = new CaptureParams(CaptureMode.FixedRectangle, CaptureOutputType.Clipboard);
            Form asked = null;
            using (Timer timer = new Timer { Interval = 300 })
            {
                // The first capture is placed at (40, 50); any overlay that shows at the repeat is recorded and cancelled.
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is CaptureForm && f.Visible);
                    if (form != null && timer.Tag == null)
                    {
                        timer.Tag = form;
                        Mouse(form, "OnMouseMove", 40 + size.Width, 50 + size.Height);
                        Mouse(form, "OnMouseClick", 40 + size.Width, 50 + size.Height);
                    }
                    else if (form != null && form != timer.Tag)
                    {
                        asked = form;
                        form.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                Assert.True(Behind("MakeCapture", fixedRegion));
                Clipboard.Clear();
                using (Form filled = ScreenCaptorTests.ShowFilledForm())
                {
                    Assert.True(Behind("RepeatCapture", fixedRegion));
                }
            }
            Assert.Null(asked);
            using (Bitmap image = (Bitmap)ClipboardProcessor.GetImage())
            {
                Assert.Equal(size, image.Size);
                AssertFill(image, new Point(0, 0));
            }
        }

        [Fact]
        public void CaptureFromTheMainWindowShowsThePictureOfTheWindowUnderIt()
        {
            // A window that draws its picture itself, over a white background.
            using (Form painted = new Form
            {
                FormBorderStyle = FormBorderStyle.None, BackColor = Color.White, ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual, Location = new Point(40, 50), Size = new Size(160, 120)
            })
            {
                painted.Paint += (s, e) => e.Graphics.Clear(ScreenCaptorTests.Fill);
                painted.Show();
                Form main = ShownMainWindow();
                main.BringToFront();
                RecordingTests.Pump(500);
                Clipboard.Clear();
                Assert.True(Behind("MakeCapture", null, main));
                main.Hide();
            }
            using (Bitmap image = (Bitmap)ClipboardProcessor.GetImage())
            {
                AssertFill(image, new Point(40, 50), new Point(199, 169));
            }
        }

        [Fact]
        public void DelayedCaptureWaitsOutTheCountdown()
        {
            bool enabled = AppConfig.CaptureEnableDelay;
            int seconds = AppConfig.CaptureDelayTime;
            AppConfig.CaptureEnableDelay = true;
            AppConfig.CaptureDelayTime = 1;
            try
            {
                Clipboard.Clear();
                Stopwatch watch = Stopwatch.StartNew();
                Assert.True(Behind("MakeCapture"));
                Assert.InRange(watch.ElapsedMilliseconds, 1000, 10000);
                using (Image image = ClipboardProcessor.GetImage())
                {
                    Assert.Equal(Screen.PrimaryScreen.Bounds.Size, image.Size);
                }
            }
            finally
            {
                AppConfig.CaptureEnableDelay = enabled;
                AppConfig.CaptureDelayTime = seconds;
            }
        }
    }
}
