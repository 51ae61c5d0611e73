using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.CommUtilities.Native;
using Zenvitor.CommUtilities.Native.Common;
using Zenvitor.CommUtilities.Native.Passport;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.Utils.Record;
using Zenvitor.WinAPI;

namespace Zenvitor.Tests
{
    /// <summary>
    /// Program.Main's start, piece by piece in its order, up to the shown main window (what
    /// Application.Run would show).
    /// </summary>
    public class ProgramStart
    {
        public ProgramStart()
        {
            AppConfig.LoadConfig();
            AppConfig.HotkeyEnabled = true;
            Account.SubscribePassportMessage();
            CommNative.Init((CommAppInfo)Call("GetCommAppNativeInfo"), (CommProductInfo)Call("GetCommProductNativeInfo"), (CommWindowInfo)Call("GetCommWindowNativeInfo"));
            Account.Initialize();
            LanguageProcessor.Initilize();
            Passport.UIInit(AdvancedCaptureForm.Instance.Handle);
            RegisterMgr.Initialize();
            RecordEnv.InitRecorder();
            CodecProcessor.LoadCodecConfigs();
            Call("PreInitializeForms");
            ScheduleTaskProcessor.Initialize();
            HistoryProcessor.AutoClear();
            Updater.initAutoUpdate();
            AdvancedCaptureForm.Instance.Show();
            Application.DoEvents();
        }

        private static object Call(string name)
        {
            return typeof(Program).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }

    public class MainWindowTests : IClassFixture<ProgramStart>
    {
        [Fact]
        public void StartShowsTheMainWindowWithItsPanelsTrayAndHotkeys()
        {
            AdvancedCaptureForm form = AdvancedCaptureForm.Instance;
            Assert.True(form.Visible);
            Assert.Single(form.Controls.OfType<RecordViewControl>());
            Panel screenshot = form.Controls.OfType<Panel>().Single();
            Assert.Single(screenshot.Controls.OfType<PanelScreenshotMode>());
            Assert.Equal(4, screenshot.Controls.OfType<QuickLaunchItem>().Count());
            Assert.Equal(12, screenshot.Controls.OfType<ListBox>().Single().Items.Count);
            // The header links sit inside the window, left of the minimize button.
            foreach (LinkLabel link in form.Controls.OfType<LinkLabel>().Where(l => l.Visible))
            {
                Assert.InRange(link.Left, 0, form.Width - link.Width);
            }

            Assert.True(form.MainNotifyIcon.Visible);
            Assert.Equal(5, form.MainNotifyIcon.ContextMenuStrip.Items.Count);

            // The hotkeys shown are the ones registered on the main window.
            Assert.Equal(AppConfig.HotkeyQuickScreenshot1, CaptureProcessor.CurrentCaptureHotkeyStr);
            Assert.Equal(AppConfig.HotkeyRecStartStop, RecordProcessor.CurrentRecordHotkeyStr);
        }

        /// <summary>The main window shown (another test hides it) on its screenshot panel (a recording shows the other).</summary>
        private static AdvancedCaptureForm Shown()
        {
            AdvancedCaptureForm.Instance.Show();
            AdvancedCaptureForm.Instance.Controls.OfType<RecordViewControl>().Single().CaptureShiftClick();
            Application.DoEvents();
            return AdvancedCaptureForm.Instance;
        }

        private static ListBox Modes()
        {
            return AdvancedCaptureForm.Instance.Controls.OfType<Panel>().Single().Controls.OfType<ListBox>().Single();
        }

        [Fact]
        public void ModesOtherThanAllInOneOpenTheirPictureInTheEditor()
        {
            AdvancedCaptureForm form = Shown();
            Modes().SelectedIndex = 0;
            Assert.Equal(CaptureOutputType.QuickEdit, form.CreateCaptureParams().OutputTypes.Single());
            Modes().SelectedIndex = 1;
            using (Form filled = ScreenCaptorTests.ShowFilledForm())
            {
                Assert.True(CaptureModeTests.Behind("MakeCapture", form.CreateCaptureParams()));
            }
            try
            {
                using (Bitmap image = (Bitmap)ImageEditorForm.Instance.EdittingSurface.GetImageForExport())
                {
                    Assert.Equal(Screen.PrimaryScreen.Bounds.Size, image.Size);
                    CaptureModeTests.AssertFill(image, new Point(40, 50));
                }
            }
            finally
            {
                ImageEditorForm.Instance.Close();
            }
        }

        [Fact]
        public void SpecialShapeTakesTheShapeChosenOnTheMainWindow()
        {
            AdvancedCaptureForm form = Shown();
            Modes().SelectedIndex = 8;
            ToolStrip shapes = form.Controls.OfType<Panel>().Single().Controls.OfType<PanelScreenshotMode>().Single().Controls.OfType<ToolStrip>().Single();
            Assert.True(shapes.Visible);
            // Ellipse, triangle, diamond in a 100 x 60 drag: which of a point near the top left and one near the bottom
            // left is inside the shape.
            foreach (var shape in new[] { Tuple.Create(1, true, false), Tuple.Create(2, false, true), Tuple.Create(3, false, false) })
            {
                shapes.Items[shape.Item1].PerformClick();
                CaptureArguments args = new CaptureArguments { Shape = form.CreateCaptureParams().SpecialShape };
                using (Bitmap image = CaptureModeTests.Capture(CaptureMode.SpecialShape, f => CaptureModeTests.Drag(f, new Point(60, 70), new Point(160, 130)), args))
                {
                    CaptureModeTests.AssertFill(image, new Point(50, 30));
                    Assert.Equal(shape.Item2, image.GetPixel(15, 15) == image.GetPixel(50, 30));
                    Assert.Equal(shape.Item3, image.GetPixel(10, 55) == image.GetPixel(50, 30));
                }
            }
        }

        [Fact]
        public void TheRecordingPanelSwitchesBackToTheScreenshotModes()
        {
            AdvancedCaptureForm form = Shown();
            Panel screenshot = form.Controls.OfType<Panel>().Single();
            RecordViewControl record = form.Controls.OfType<RecordViewControl>().Single();
            // The switches are triangles in their lower right half.
            foreach (Control shift in new Control[] { screenshot.Controls.OfType<CaptureShiftButton>().Single(), record.Controls.Find("tsbtnScreenShot", true)[0] })
            {
                bool wasScreenshot = screenshot.Visible;
                Point p = shift.PointToScreen(new Point(shift.Width - 5, shift.Height - 5));
                Process.Start("xdotool", "mousemove " + p.X + " " + p.Y + " click 1").WaitForExit();
                Assert.True(RecordingTests.Wait(() => screenshot.Visible != wasScreenshot, 2000));
                Assert.Equal(wasScreenshot, record.Visible);
            }
        }

        [Fact]
        public void ShowMainWindowFromASecondCopyShowsTheHiddenMainWindow()
        {
            AppConfig.HotkeyEnabled = false;
            AdvancedCaptureForm form = AdvancedCaptureForm.Instance;
            form.Show();
            Application.DoEvents();
            form.Hide();
            Application.DoEvents();
            Assert.False(form.Visible);

            // What Program.CheckProgramUnique sends to the running copy's window.
            Win32.SendArgs(form.Handle, "SHOW_MAIN_WINDOW");
            RecordingTests.Wait(() => form.Visible, 2000);
            Assert.True(form.Visible);
            form.Hide();
        }

        [Fact]
        public void ASecondCopyExitsWhileTheFirstRuns()
        {
            string exe = "\"" + typeof(Program).Assembly.Location + "\"";
            using (Process first = Process.Start("mono", exe))
            using (Process second = new Process { StartInfo = new ProcessStartInfo("mono", exe) })
            {
                try
                {
                    Thread.Sleep(3000);
                    second.Start();
                    Assert.True(second.WaitForExit(20000));
                    Assert.Equal(1, second.ExitCode);
                    Assert.False(first.HasExited);
                }
                finally
                {
                    foreach (Process copy in new[] { first, second }.Where(p => !p.HasExited))
                    {
                        copy.Kill();
                        copy.WaitForExit();
                    }
                }
            }
        }

        private static ToolStripItem HelpMenuItem(int index)
        {
            return ImageEditorTests.Field<ContextMenuStrip>(AdvancedCaptureForm.Instance, "moreMenu").Items[index];
        }

        [Fact]
        public void CaptureHistoryListsTheCaptureAndCloseClosesIt()
        {
            HistoryProcessor.ClearAll();
            Assert.True(CaptureModeTests.Behind("MakeCapture"));
            int listed = -1;
            ImageEditorTests.WhenShown(f => f is HistoryForm, f =>
            {
                listed = f.Controls.OfType<PictureBox>().Count();
                ImageEditorTests.Field<Button>(f, "btnClose").PerformClick();
            });
            // Returns once the window is closed.
            HelpMenuItem(4).PerformClick();
            Assert.Equal(1, listed);
            Assert.Empty(Application.OpenForms.OfType<HistoryForm>());
        }

        [Fact]
        public void CheckForUpdatesWithoutAnAppcastSaysThisIsTheLatestVersion()
        {
            string said = null;
            // Mono's MessageBox raises no Idle while it is up, so a timer looks for it.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().DeclaringType == typeof(MessageBox));
                    if (box != null)
                    {
                        said = ImageEditorTests.Field<string>(box, "msgbox_text");
                        box.Close();
                    }
                };
                timer.Start();
                HelpMenuItem(11).PerformClick();
                Assert.True(RecordingTests.Wait(() => said != null, 10000));
            }
            Assert.Equal(Zenvitor.ScreenCaptureLanguage.Lang.updateLatestVersion, said);
        }

        [Fact]
        public void SwitchingLanguageRelabelsTheMainWindow()
        {
            AdvancedCaptureForm form = AdvancedCaptureForm.Instance;
            try
            {
                Lang.Init(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Lang"));
                LanguageProcessor.ChangeLanguage("ChineseSimplified");
                Assert.Equal("帮助", form.Controls.OfType<LinkLabel>().Single(l => l.Name == "lnkHelp").Text);
                Assert.Equal("全屏", form.Controls.OfType<Panel>().Single().Controls.OfType<ListBox>().Single().Items[1]);
                Assert.Equal("退出", form.MainNotifyIcon.ContextMenuStrip.Items[4].Text);
            }
            finally
            {
                LanguageProcessor.ChangeLanguage("English");
            }
        }
    }
}
