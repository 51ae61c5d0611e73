using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.WinAPI;

namespace Zenvitor.Tests
{
    public class MainWindowTests
    {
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
            for (int i = 0; i < 100 && !form.Visible; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(form.Visible);
            form.Hide();
        }
    }
}
