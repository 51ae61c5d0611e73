using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    public class AppConfigTests
    {
        [Fact]
        public void SettingsSurviveARestartThroughConfigIni()
        {
            // config.ini has a fixed place, so the user's own file is kept aside and put back.
            string path = AppConfig.FileConfig;
            string kept = File.Exists(path) ? File.ReadAllText(path) : null;
            var changed = new List<string>();
            PropertyChangedEventHandler onChanged = (s, e) => changed.Add(e.PropertyName);
            try
            {
                File.Delete(path);
                AppConfig.LoadConfig();
                Assert.Equal(20, AppConfig.CaptureHistoryCount);
                Assert.Equal("F7", AppConfig.HotkeyRecStartStop);
                Assert.Equal(21, AppConfig.UploadFtpPort);
                Assert.Equal("Balance", AppConfig.RecPriority);
                Assert.True(AppConfig.RecDXGI);

                AppConfig.CaptureHistoryCount = 5;
                AppConfig.HotkeyRecStartStop = "Ctrl+F5";
                AppConfig.EditSelectedColor = Color.Blue;
                AppConfig.PrintMargins = "1,2,3,4";
                AppConfig.RecDXGI = false;
                AppConfig.OutputJpegQuality = 80;
                AppConfig.AppLanguage = "German";
                AppConfig.SaveConfig();

                AppConfig.CaptureHistoryCount = 9;
                AppConfig.PropertyChanged += onChanged;
                AppConfig.LoadConfig();
                AppConfig.PropertyChanged -= onChanged;
                Assert.Equal(5, AppConfig.CaptureHistoryCount);
                Assert.Equal("Ctrl+F5", AppConfig.HotkeyRecStartStop);
                Assert.Equal(Color.Blue.ToArgb(), AppConfig.EditSelectedColor.ToArgb());
                Assert.Equal("1,2,3,4", AppConfig.PrintMargins);
                Assert.False(AppConfig.RecDXGI);
                Assert.Equal(80, AppConfig.OutputJpegQuality);
                Assert.Equal("German", AppConfig.AppLanguage);
                Assert.Contains("CaptureHistoryCount", changed);
                Assert.DoesNotContain("PrintMargins", changed);
            }
            finally
            {
                File.Delete(path);
                if (kept != null)
                    File.WriteAllText(path, kept);
                AppConfig.LoadConfig();
            }
        }

        [Fact]
        public void StartWithTheSystemWritesTheRunEntryThatTheNextStartReads()
        {
            try
            {
                Assert.True(AutoRunProcessor.SetAutoRun(true));
                AppConfig.LoadConfig();
                Assert.True(AppConfig.AppAutoRunWhenWindowsStart);
            }
            finally
            {
                AutoRunProcessor.SetAutoRun(false);
                AppConfig.LoadConfig();
            }
        }
    }
}
