/*
 * Main runs the screen capture app's startup in a fixed order. It first sets a data-path
 * environment variable, then enforces a single instance and hooks global exception logging. It
 * then reads the command line and config, checks for a launch by the Unlimited host, and
 * initializes the native comm layer, account, language and passport. Finally it pre-creates forms
 * and starts background processors before running the main form's message loop. When that loop
 * ends it saves config, tears down the recorder, scheduler and native layer, and releases the
 * single-instance mutex. The three Get…NativeInfo builders feed CommNative.Init and the
 * language-change handler, and each returns null if building fails.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Globalization;
using Zenvitor.WinAPI;
using Zenvitor.CommUtilities.Native;
using Zenvitor.CommUtilities.Native.Common;
using Zenvitor.CommUtilities.Native.Unlimited;
using Zenvitor.CommUtilities.Native.Passport;
using Zenvitor.Utils;
using Zenvitor.Utils.Record;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Forms;

namespace Zenvitor.ScreenCapture
{
    static class Program
    {
        /// <summary>
        /// Assigned before any exception handler is registered, yet the handlers still guard
        /// against null.
        /// </summary>
        static log4net.ILog log;
        public static bool Exiting { get; set; }
        /// <summary>
        /// Set only by ParseCommandLines, and logged by LogEnvironmentInfo.
        /// </summary>
        public static bool StartedWithWindows { get; private set; }
        public static bool StartedByUnlimited { get; private set; }

        [STAThread]
        static void Main()
        {
            // UserAppDataPath ends in a version folder, so its parent gives a per-user path that
            // stays the same across versions; it is set before the logger is obtained.
            Environment.SetEnvironmentVariable("ScreenCaptureUserAppDataPath", Directory.GetParent(Application.UserAppDataPath).FullName);

            log = log4net.LogManager.GetLogger("MainLog");
            // May end the process with exit code 1, so a second instance stops before hooking
            // handlers or loading config.
            CheckProgramUnique();

            // Must run before any form is created; UI-thread exceptions then reach
            // Application_ThreadException instead of the default dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

            // Has to precede LogEnvironmentInfo, which reports StartedWithWindows.
            ParseCommandLines();
            log.Info("App starting...");
            LogEnvironmentInfo(log);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Loaded before UnlimitedAuthorizeCheck, which may overwrite AppLanguage, and before
            // the native info builders read AppType and AppLanguage.
            AppConfig.LoadConfig();
            log.InfoFormat("App file path: {0}, App type is: {1}.", Application.ExecutablePath, AppConfig.AppType);

            UnlimitedAuthorizeCheck();

            Account.SubscribePassportMessage();
            CommNative.Init(GetCommAppNativeInfo(), GetCommProductNativeInfo(), GetCommWindowNativeInfo());
            Account.Initialize();

            LanguageProcessor.Initilize();
            // On a language change, product info is resent to the native layer with the new
            // language and the account limits are rebuilt.
            LanguageProcessor.LanguageChanged += () => 
            {
                CommNative.UpdateProductInfo(GetCommProductNativeInfo(), AppConfig.AppLanguage, App.Name);
                Account.InitLimites();
            };

            // Reading Handle forces the main form's window to be created so the passport UI can
            // attach to it.
            Passport.UIInit(AdvancedCaptureForm.Instance.Handle);
            Passport.Instance.OnPassportActivatedStatusChanged += (sender1, e1) => { };
            Passport.Instance.OnPassportLoginedStatusChanged += (sender2, e2) => { };

            // Changed only in memory here; it is written out by SaveConfig after the message loop
            // returns.
            AppConfig.AppLaunchedTimes++;
            RegisterMgr.Initialize();
            RecordEnv.InitRecorder();
            CodecProcessor.LoadCodecConfigs();

            PreInitializeForms();
            ScheduleTaskProcessor.Initialize();
            HistoryProcessor.AutoClear();
            Updater.initAutoUpdate();

            // Blocks until the main form closes; everything after this is shutdown.
            Application.Run(AdvancedCaptureForm.Instance);
            AppConfig.SaveConfig();

            RecordEnv.UninitRecorder();
            ScheduleTaskProcessor.Unitialize();
            CommNative.Dispose();

            // Released last so a new instance can start only after cleanup is done.
            SingleInstance.ReleaseMutex();
            log.InfoFormat("App exited.");
        }

        static void ParseCommandLines()
        {
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the executable path, so two or more entries means at least one real
            // argument; any argument containing the substring, such as "/autoStart=1", counts.
            if (args.Length >= 2)
            {
                foreach (string arg in args)
                {
                    if (arg.Contains("autoStart"))
                    {
                        StartedWithWindows = true;
                        break;
                    }
                }
            }
        }

        static void LogEnvironmentInfo(log4net.ILog log)
        {
            log.InfoFormat("System: {0} {1}, {2}.", Environment.OSVersion.ToString(), 
                SystemOperation.Is64BitSystem() ? "64bit" : "32bit", CultureInfo.InstalledUICulture.Name);
            log.InfoFormat("App: {0}, {1}; Auto started: {2}.", App.CommonName, App.Version, StartedWithWindows ? "Yes" : "No");
        }

        /// <summary>
        /// If the mutex already exists, the running instance is told to show itself through its
        /// stored window handle, where 0 means none is stored, and this process exits; any
        /// exception is swallowed and startup continues.
        /// </summary>
        static void CheckProgramUnique()
        {
            try
            {
                if (!SingleInstance.CreateMutex())
                {
                    int hWnd = AppConfig.GetMainWindowHandle();
                    if (hWnd != 0)
                    {
                        Win32.SendArgs((IntPtr)hWnd, "SHOW_MAIN_WINDOW");
                    }
                    Environment.Exit(1);
                }
            }
            catch { }
        }

        /// <summary>
        /// A throwaway editing capture form over a 1x1 bitmap is built and disposed. While it
        /// exists, both main forms are centred on the main form's screen using integer division,
        /// e.g. left 0, width 1920, form width 800 gives x = (1920-800)/2 = 560.
        /// </summary>
        static void PreInitializeForms()
        {
            using (var surface = new Drawing.CaptureSurface(new System.Drawing.Bitmap(1, 1)))
            {
                using (new CaptureFormWithEdit(surface, new System.Collections.Generic.List<WindowDetails>(), true)) {
                    System.Drawing.Rectangle screen = Screen.FromHandle(AdvancedCaptureForm.Instance.Handle).Bounds;
                    AdvancedCaptureForm.Instance.Location = new System.Drawing.Point(screen.Left + (screen.Width - AdvancedCaptureForm.Instance.Width) / 2, screen.Top + (screen.Height - AdvancedCaptureForm.Instance.Height) / 2);
                    ImageEditorForm.Instance.Location = new System.Drawing.Point(screen.Left + (screen.Width - ImageEditorForm.Instance.Width) / 2, screen.Top + (screen.Height - ImageEditorForm.Instance.Height) / 2);
                }
            }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (log != null)
            {
                log.ErrorFormat("Thread Exception: " + e.Exception.ToString());
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (log != null)
            {
                log.ErrorFormat("Domain Exception: " + e.ExceptionObject.ToString());
            }
        }

        static void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            if (log != null)
            {
                log.ErrorFormat(e.Exception.ToString());
            }

            // Marks the exception as handled so the runtime applies no escalation policy to it.
            e.SetObserved();
        }

        static CommAppInfo GetCommAppNativeInfo()
        {
            try
            {
                // The free build registers as the free product ID and any other build as the
                // branding ID; the same ID drives the name lookups below.
                enumProductID productID = App.IsFreeVersion ? enumProductID.Free_Screen_Capture : enumProductID.Branding_Screen_Capture;
                return new CommAppInfo
                {
                    AppID = (int)productID,
                    Name = ProductService.GetCommProductIdentify((int)productID),
                    LocalizedName = ProductService.GetProductInfo((int)productID, AppConfig.AppLanguage).Name,

                    AppType = AppConfig.AppType,
                    AppVersion = App.Version,
                    Language = AppConfig.AppLanguage,
                    
                    UseMutilLogin = false,
                };
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Also called from the language-change handler, so it must not depend on state that exists
        /// only at startup.
        /// </summary>
        static CommProductInfo GetCommProductNativeInfo()
        {
            try
            {
                return new CommProductInfo
                {
                    HomeUrl = App.CommInfo.HomeUrl,
                    ProductUrl = App.CommInfo.ProductUrl,
                    ForumUrl = App.CommInfo.ForumUrl,
                    FAQUrl = App.CommInfo.FAQUrl,
                    SupportUrl = App.CommInfo.SupportUrl,
                    StoreUrl = App.CommInfo.StoreUrl,
                };
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reading the main form's Handle here creates its window if it does not exist yet.
        /// </summary>
        static CommWindowInfo GetCommWindowNativeInfo()
        {
            try
            {
                return new CommWindowInfo
                {
                    Icon = ResMgr.Table.AppIcon,
                    Handle = AdvancedCaptureForm.Instance.Handle
                };
            }
            catch
            {
                return null;
            }
        }

        static void UnlimitedAuthorizeCheck()
        {
            // Has to run before LaunchedByUnlimited is read. When the host launched the app, its
            // authorized language replaces the configured one before CommNative.Init receives it.
            NativeUnlimited.AuthorizeCheck();
            if (NativeUnlimited.LaunchedByUnlimited)
            {
                StartedByUnlimited = true;
                AppConfig.AppLanguage = NativeUnlimited.AuthorizedAppLanguage;
                log.InfoFormat("Started by Unlimited, {0}, {1}.", AppConfig.AppLanguage, AppConfig.AppType);
            }
        }
    }
}
