/*
 * Main application window that owns the global hotkeys, brings itself forward on a WM_COPYDATA
 * request, and shuts recording down when it closes. GetHotkeys builds the hotkey table.
 * RegisterHotkey hands that table and the form's handle to HotkeyProcessor, publishes the capture
 * and record key strings, and can ask the user whether to change hotkeys that failed. WndProc
 * passes messages to HotkeyProcessor only while hotkeys are enabled. Closing unregisters the
 * hotkeys, then AppExit hides the form, sets Program.Exiting and stops any recording.
 */
using Zenvitor.CommUtilities.Native;
using Zenvitor.Utils.MouseHook;
using Zenvitor.WinAPI;
using Zenvitor.ScreenCapture.Processors;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Zenvitor.ScreenCapture
{
	public class AppMainForm : MainFrameForm
	{
		private bool didShowBalloonTip;

		private IContainer components = null;

		private ILog log = LogManager.GetLogger(typeof(AppMainForm));

		/// <summary>
		/// Builds a new list on each call. The order matters because RegisterHotkey reads entries 0
		/// and 1 as the capture hotkeys and entry 2 as record start/stop.
		/// </summary>
		public static List<HotkeyInfo> GetHotkeys()
		{
			return new List<HotkeyInfo>
			{
				new HotkeyInfo("QuickSc1", LangEx.Get("AdvancedCaptureCapture"), AppConfig.HotkeyQuickScreenshot1, CaptureProcessor.ScreenCapture),
				new HotkeyInfo("QuickSc2", LangEx.Get("AdvancedCaptureCapture"), AppConfig.HotkeyQuickScreenshot2, CaptureProcessor.ScreenCapture),
				new HotkeyInfo("RecStartStop", LangEx.Get("RecordStartStop"), AppConfig.HotkeyRecStartStop, AdvancedCaptureForm.Instance.StartOrStopRecord),
				new HotkeyInfo("RecPauseResume", LangEx.Get("OptionsHotkeyPauseRecording"), AppConfig.HotkeyRecPauseResume, RecordProcessor.PauseOrResume),
				new HotkeyInfo("RecToolbarShowHide", LangEx.Get("OptionsHotkeyShowRecToolbar"), AppConfig.HotkeyRecToolbarShowHide, RecordProcessor.ShowOrHideToolbar),
				new HotkeyInfo("CrossHair", Lang.Get("AdvancedCaptureCrossHair", false, false), AppConfig.HotkeyCrossHair, AdvancedCaptureForm.Instance.CrossHair),
				new HotkeyInfo("ColorPicker", Lang.Get("AdvancedCaptureColorPicker", false, false), AppConfig.HotkeyColorPicker, AdvancedCaptureForm.Instance.PickColor),
				new HotkeyInfo("ColorPalette", Lang.Get("AdvancedCaptureColorPalette", false, false), AppConfig.HotkeyColorPalette, ColorPaletteForm.ShowForm),
				new HotkeyInfo("WhiteBoard", Lang.Get("AdvancedCaptureWhiteBoard", false, false), AppConfig.HotkeyWhiteBoard, AdvancedCaptureForm.Instance.WhiteBoard)
			};
		}

		public NotifyIcon MainNotifyIcon
		{
			get;
			set;
		}

		public int HeaderPanelWidth
		{
			get;
			set;
		}

		public AppMainForm()
		{
			InitializeComponent();
		}

		protected override void OnClosed(EventArgs e)
		{
			// RegisterHotkey binds the hotkeys to this form's handle, so they are released before
			// the base close and the exit steps run.
			HotkeyProcessor.UnRegisterHotkeys();
			base.OnClosed(e);
			AppExit();
		}

		public void AppExit()
		{
			Hide();
			Program.Exiting = true;
			// An active recording is cancelled first, then StopAll runs whether or not anything
			// was recording.
			if (RecordProcessor.IsRecording)
			{
				RecordProcessor.CancelRecording();
			}
			RecordProcessor.StopAll();
		}

		public bool UpdateHotkeys()
		{
			// Everything is unregistered before re-registering, so a changed key does not stay
			// bound. The method returns true only when the user answered Yes to changing failed
			// hotkeys. Passing byUser as true shows that prompt even on a Windows-startup launch.
			HotkeyProcessor.UnRegisterHotkeys();
			bool needSetHotkey = false;
			RegisterHotkey(ref needSetHotkey, true);
			return needSetHotkey;
		}

		public void ShowNotifyIconTip(int timeout, string tipTitle, string tipText, ToolTipIcon tipIcon)
		{
			if (MainNotifyIcon != null && MainNotifyIcon.Visible)
			{
				MainNotifyIcon.ShowBalloonTip(timeout, tipTitle, tipText, tipIcon);
			}
		}

		protected override void WndProc(ref Message m)
		{
			// 74 is WM_COPYDATA. Only the Unicode payload "SHOW_MAIN_WINDOW" restores the window.
			// Any other copy-data payload is consumed here and never reaches base.WndProc.
			if (m.Msg == 74)
			{
				if (Marshal.PtrToStringUni(((Win32.CopyDataStruct)Marshal.PtrToStructure(m.LParam, typeof(Win32.CopyDataStruct))).lpData) == "SHOW_MAIN_WINDOW")
				{
					ActivateMe();
				}
			}
			else if (!AppConfig.HotkeyEnabled || !HotkeyProcessor.HandleMessages(ref m))
			{
				// Default processing runs when hotkeys are disabled or HotkeyProcessor reports it
				// did not handle the message. A handled hotkey message stops here.
				base.WndProc(ref m);
			}
		}

		protected void ActivateMe()
		{
			// A negative Top means the form sits above the screen, so
			// FormShowProcessor.ShowFormFast is called on it before it is restored and shown.
			if (base.Top < 0)
			{
				FormShowProcessor.ShowFormFast(this);
			}
			base.WindowState = FormWindowState.Normal;
			base.Show();
			Activate();
		}

		protected void AppHideToTray()
		{
			// The "still running" balloon appears only the first time the form hides to the tray
			// during this form's lifetime, and only if the tray icon is visible.
			if (!didShowBalloonTip && MainNotifyIcon != null && MainNotifyIcon.Visible)
			{
				didShowBalloonTip = true;
				MainNotifyIcon.ShowBalloonTip(1000, App.Name, LangEx.Get("CommIsStillRunning").Replace("[#AppName#]", App.Name), ToolTipIcon.Info);
			}
			Hide();
		}

		protected void RegisterHotkey(ref bool needSetHotkey, bool byUser)
		{
			needSetHotkey = false;
			if (!AppConfig.HotkeyEnabled)
			{
				return;
			}
			List<HotkeyInfo> hotkeys = GetHotkeys();
			List<string> list = new List<string>();
			HotkeyProcessor.RegisterHotkeys(base.Handle, hotkeys, list);
			// The count check guards the index 2 access. The capture string comes from QuickSc1 if
			// it registered, otherwise from QuickSc2, otherwise it is empty. For example, if
			// QuickSc1 fails and QuickSc2 succeeds, QuickSc2's key is published.
			if (hotkeys.Count > 2)
			{
				HotkeyInfo hotkeyInfo = (!hotkeys[0].RegisteredOK) ? ((!hotkeys[1].RegisteredOK) ? null : hotkeys[1]) : hotkeys[0];
				CaptureProcessor.CurrentCaptureHotkeyStr = ((hotkeyInfo != null) ? hotkeyInfo.Key : "");
				RecordProcessor.CurrentRecordHotkeyStr = (hotkeys[2].RegisteredOK ? hotkeys[2].Key : "");
			}
			// The list passed to RegisterHotkeys is shown in the prompt as the hotkeys that failed
			// to register. The prompt is skipped on a Windows-startup launch unless the user
			// triggered the call.
			if (list.Count != 0 && (!Program.StartedWithWindows || byUser) && MessageBoxForm.Show($"{LangEx.Get("CommHotkeyRegisterError")}\n{FormatHoteyNames(list)}\n{(byUser ? LangEx.Get("CommHotkeyChangeAsk2") : LangEx.Get("CommHotkeyChangeAsk"))}", App.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
			{
				needSetHotkey = true;
			}
		}

		protected void CheckLicense()
		{
			if (RegisterMgr.HasTrialLimited)
			{
				log.Info("Not registerred on start.");
			}
		}

		/// <summary>
		/// Wraps each name as quote, space, name, space, quote, space, then a newline. A null or
		/// empty list gives an empty string.
		/// </summary>
		private string FormatHoteyNames(List<string> keys)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			if (keys != null)
			{
				for (int i = 0; i < keys.Count; i++)
				{
					stringBuilder.Append("\" ");
					stringBuilder.Append(keys[i]);
					stringBuilder.Append(" \" \n");
				}
			}
			return stringBuilder.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppMainForm));
			base.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.ClientSize = new System.Drawing.Size(732, 481);
			base.Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
			base.Margin = new System.Windows.Forms.Padding(2);
			base.MaximumSize = new System.Drawing.Size(1536, 832);
			base.Name = "AppMainForm";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
