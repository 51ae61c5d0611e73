using log4net;
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public class AutoRunProcessor
    {
        private static ILog log = LogManager.GetLogger(typeof(AutoRunProcessor));
        /// <summary>
        /// Returns true only on success; any failure is logged, never thrown.
        /// </summary>
        public static bool SetAutoRun(bool runWhenWinStart)
        {
            if (!runWhenWinStart)
                return DisableAutoRun();
            else
                return EnableAutoRun();
        }

        public static bool IsAutoRun()
        {
            try
            {
                // GetValue returns null when the value or the key is absent. Only the value's
                // presence counts, not its content.
                var value = Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Run",
                    "IxroRio", null);
                return value != null;
            }
            catch (Exception e)
            {
                log.Error("Failed to get auto run value, " + e.Message);
            }
            return false;
        }

        static bool EnableAutoRun()
        {
            try
            {
                // The Run key is created when it does not exist yet; a failure is logged and
                // reported as false.
                var reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                reg.SetValue("IxroRio",
                    Application.ExecutablePath + " /autoStart");
                return true;
            }
            catch (Exception e)
            {
                log.Error("Failed to enable auto run, " + e.Message);
            }
            return false;
        }

        static bool DisableAutoRun()
        {
            try
            {
                var reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                // DeleteValue throws when the value is absent, so disabling an already disabled
                // entry returns false.
                reg.DeleteValue("IxroRio");
                return true;
            }
            catch (Exception e)
            {
                log.Error("Failed to disable auto run, " + e.Message);
            }
            return false;
        }
    }
}
