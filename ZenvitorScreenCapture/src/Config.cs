/*
 * Holds the program's settings as static fields, loads them from and saves them to config.ini
 * under the per-user application data folder, and builds DPI-adjusted fonts. loadConfig points the
 * shared ini object at that file and copies each key into its field, passing the literal defaults
 * as fallbacks; saveConfig writes a subset back. Other code reads and writes the fields directly,
 * so loadConfig has to run before they are relied on. The window-handle accessors use whatever
 * file ini currently points at, which is config.ini only after a load or save has set it.
 */
using System;
using System.Drawing;
using System.IO;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.Utils;
using Microsoft.Win32;

namespace Zenvitor.ScreenCapture
{
	/// <summary>
	/// Config 全局属性面板
	/// </summary>
	class Config
	{
		#region Properties
		/// <summary>
		/// These handle-accessors read and write Main/MainWindowHandle without setting ini's path,
		/// so they rely on loadConfig or saveConfig having already pointed ini at config.ini.
		/// </summary>
		public static int getMainWindowHandle()
		{
			return ini.get("Main", "MainWindowHandle", 0);
		}

		public static void saveMainWindowHandle(int MainWindowHandle)
		{
			ini.write("Main", "MainWindowHandle", MainWindowHandle);
		}

		#endregion

		#region Load and save
		private static string defaulthotkeyQuickScreenshot1 = "PrintScreen";//打印键
		private static string defaulthotkeyQuickScreenshot2 = "Ctrl+Q";

		public static string MyDocuments = Path.Combine(
		   Environment.GetFolderPath(Environment.SpecialFolder.Personal),
		   App.Name);
		/// <summary>
		/// Application.UserAppDataPath ends in a product-version folder; taking its parent drops
		/// that level, so config.ini and push.html stay in one place across version upgrades.
		/// </summary>
		public static string UserAppDataPath = Directory.GetParent(System.Windows.Forms.Application.UserAppDataPath).ToString();
		public static string fileConfig = Path.Combine(UserAppDataPath, "config.ini");
		public static string filePushAds = Path.Combine(UserAppDataPath, "push.html");


		public static string appLanguage = "English";
		public static string appVersion = System.Windows.Forms.Application.ProductVersion; // 程序版本
		public static int appLaunchedTimes = 0;
		public static bool gappExitConfirm = true;
		public static bool appCloseToTray = true;

		public static bool appAutoRunWhenWindowsStart = true; //开机启动

		public static bool hotkeyEnabled = true;
		public static string hotkeyQuickScreenshot1 = defaulthotkeyQuickScreenshot1;
		public static string hotkeyQuickScreenshot2 = defaulthotkeyQuickScreenshot2;

		public static bool captureShowTips = true;
		public static bool captureIncludeCursor = false;
		public static int captureMaxShowTipsTime = 1;
		public static bool captureHideWhilecapturing = true;
		public static bool captureEnableDelay = false;
		public static int captureDelayTime = 0;
		public static bool captureConfirmBeforeUpload = true;
		public static bool captureShowCopyTips = true;

		public static int editThinLineWidth = 2;
		public static int editMiddleLineWidth = 5;
		public static int editThickLineWidth = 8;
		public static int editHightlightBrushWidth = 12;

		public static string outputLastSaveDir = "";
		/// <summary>
		/// Empty until loadConfig runs; after loading, a missing LastSaveFormat key yields "png"
		/// rather than this empty string.
		/// </summary>
		public static string outputLastSaveFormat = "";
		public static int outputJpegQuality = 100;

		public static bool outputPrintAllowEnlarge = false;
		public static bool outputPrintAllowShrink = true;
		public static bool outputPrintCenterOnPaper = false;

		public class Font
		{
			/// <summary>
			/// Shared fonts built once at 10 points, scaled through DpiProcessor; every user gets
			/// the same instance, so callers must not dispose them.
			/// </summary>
			public static System.Drawing.Font regualFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, DpiProcessor.GetFixedFontSize(10, true));
			public static System.Drawing.Font boldFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, DpiProcessor.GetFixedFontSize(10, true), System.Drawing.FontStyle.Bold);

			/// <summary>
			/// Creates a new Font on every call, so the caller owns it and must dispose it; the
			/// size goes through the same DPI adjustment as the shared fonts.
			/// </summary>
			public static System.Drawing.Font font(int fontSize, FontStyle style)
			{
				return new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, DpiProcessor.GetFixedFontSize(fontSize,true), style);
			}
		}
		
		public static void loadConfig()
		{
			ini.iniFilePath = fileConfig;
			
			appLanguage = ini.get("Main", "Language","English");
			// The running executable's ProductVersion seeds the fallback, so a file without a
			// Version key reports the current version.
			appVersion = ini.get("Main", "Version", appVersion);
			appLaunchedTimes = ini.get("Main", "LaunchedTimes", 0);
			gappExitConfirm = ini.get("Main", "ExitConfirm", true);
			appCloseToTray = ini.get("Main", "CloseToTray", true);

			hotkeyEnabled = ini.get("HotKey", "Enabled", true);
			hotkeyQuickScreenshot1 = ini.get("HotKey","QuickSc1",defaulthotkeyQuickScreenshot1);
			hotkeyQuickScreenshot2 = ini.get("HotKey", "QuickSc2", defaulthotkeyQuickScreenshot2);

			captureShowTips = ini.get("Capture", "ShowTips", true);
			captureIncludeCursor = ini.get("Capture", "IncludeCursor", false);
			captureMaxShowTipsTime = ini.get("Capture", "MaxShowTipsTime", 1);
			captureHideWhilecapturing = ini.get("Capture", "HideWhileCapturing", true);
			captureEnableDelay = ini.get("Capture", "EnableDelay", false);
			captureDelayTime = ini.get("Capture", "DelayTime", 0);
			captureConfirmBeforeUpload = ini.get("Capture", "ConfirmBeforeUpload", true);
			captureShowCopyTips = ini.get("Capture", "HotkeyCopyTips", true);

			editThinLineWidth = ini.get("Edit", "ThinLineWidth", 2);
			editMiddleLineWidth = ini.get("Edit", "MiddleLineWidth", 5);
			editThickLineWidth = ini.get("Edit", "ThickLineWidth", 8);
			editHightlightBrushWidth = ini.get("Edit", "HighlightBrushWidth", 12);


			outputLastSaveDir = ini.get("Output", "LastSaveDir", "");
			outputLastSaveFormat = ini.get("Output", "LastSaveFormat", "png");
			outputJpegQuality = ini.get("Output", "JpegQuality", 100);

			outputPrintAllowEnlarge = ini.get("Output", "PrintAllowEnlarge", false);
			outputPrintAllowShrink = ini.get("Output", "PrintAllowShrink", true);
			outputPrintCenterOnPaper = ini.get("Output", "PrintCenterOnPaper", false);

			// Auto-start is not kept in the INI file; it is taken from AutoRunProcessor on each
			// load and is not written by saveConfig.
			appAutoRunWhenWindowsStart = Processors.AutoRunProcessor.IsAutoRun();
		}


		/// <summary>
		/// Writes the language, exit, tray, launch count, hotkey, most capture flags and last save
		/// location; the version, tip time, edit widths, JPEG quality and print flags are read by
		/// loadConfig but not written here, so changes to those fields do not reach the file
		/// through this method.
		/// </summary>
		public static void saveConfig()
		{
			ini.iniFilePath = fileConfig;

			ini.write("Main", "Language", appLanguage);
			ini.write("Main", "ExitConfirm", gappExitConfirm);
			ini.write("Main", "CloseToTray", appCloseToTray);
			ini.write("Main", "LaunchedTimes", appLaunchedTimes);


			ini.write("HotKey", "Enabled", hotkeyEnabled);
			ini.write("HotKey", "QuickSc1", hotkeyQuickScreenshot1);
			ini.write("HotKey", "QuickSc2", hotkeyQuickScreenshot2);


			ini.write("Capture", "ShowTips", captureShowTips);
			ini.write("Capture", "IncludeCursor", captureIncludeCursor);
			ini.write("Capture", "HideWhileCapturing", captureHideWhilecapturing);
			ini.write("Capture", "EnableDelay", captureEnableDelay);
			ini.write("Capture", "DelayTime", captureDelayTime);
			ini.write("Capture", "ConfirmBeforeUpload", captureConfirmBeforeUpload);
			ini.write("Capture", "HotkeyCopyTips", captureShowCopyTips);

			ini.write("Output", "LastSaveDir", outputLastSaveDir);
			ini.write("Output", "LastSaveFormat", outputLastSaveFormat);
		}
		
		#endregion
	}
}
