using System;
using System.Diagnostics;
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
            Assert.Equal(3, screenshot.Controls.OfType<QuickLaunchItem>().Count());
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
