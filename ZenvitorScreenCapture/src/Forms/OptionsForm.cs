/*
 * Shows a modal settings dialog with General, Screenshot and Recording tabs, backed by the shared
 * GloableConfig values. OnLoad copies config values into the controls, and the OK button copies
 * them back through the Save* methods. Hotkeys are edited in a working list of HotkeyInfo whose
 * order matches the hotkey list box: selecting an entry fills the key combo and the Ctrl/Shift/Alt
 * boxes, and changing those rebuilds the entry's key string. Language changes relabel every
 * control and then re-run the layout that sizes controls to their new text. The static ShowForm
 * creates at most one dialog at a time and disposes it when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Recording;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Forms
{
    /// <summary>
    /// Options form.
    /// </summary>
    public class OptionsForm : FrameForm
    {
        /// <summary>
        /// Opens the dialog modally with the chosen tab selected, centered on the owner when the
        /// owner can be seen and on the screen otherwise. If a dialog from an earlier call is still
        /// open, it is brought to the front and no second one is made. The call blocks until the
        /// dialog closes.
        /// </summary>
        public static void ShowForm(Form owner, OptionTab showingTab = OptionTab.General)
        {
            // Only show the instance.
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            // The finally block disposes the dialog and clears the static field even if setup or
            // ShowDialog throws, so the next call always builds a fresh form.
            try
            {
                var frmOpt = new OptionsForm();
                showingInstance = frmOpt;

                frmOpt.SetShowingTab(showingTab);

                // Center on the owner form when it is visible, otherwise on the screen.
                if (owner == null || !owner.Visible || owner.WindowState == FormWindowState.Minimized)
                {
                    frmOpt.StartPosition = FormStartPosition.CenterScreen;
                    frmOpt.ShowDialog();
                }
                else
                {
                    frmOpt.StartPosition = FormStartPosition.CenterParent;
                    frmOpt.ShowDialog(owner);
                }
            }
            finally
            {
                if (showingInstance != null)
                {
                    showingInstance.Dispose();
                }
                showingInstance = null;
            }
        }

        /// <summary>
        /// Holds the dialog while ShowForm's modal loop runs; it is null at every other time.
        /// </summary>
        private static OptionsForm showingInstance;
        /// <summary>
        /// Working copy of the hotkeys. Index i here matches item i of lsboxHotkeys, and the Key
        /// strings are edited in place until SaveHotkeys writes them to config.
        /// </summary>
        private List<Processors.HotkeyInfo> hotkeysList = new List<Zenvitor.ScreenCapture.Processors.HotkeyInfo>();

		/// <summary>
		/// Private, so instances come only from ShowForm. The designer sizes are rescaled by
		/// DpiProcessor after InitializeComponent, and the language handler added here is removed
		/// in OnClosed.
		/// </summary>
		private OptionsForm()
		{
			InitializeComponent();

            Font = GloableConfig.Fonts.Font12;
            tabMain.ItemSize = DpiProcessor.GetScaledSize(tabMain.ItemSize);
            lsboxHotkeys.Size = DpiProcessor.GetScaledSize(264, 114);
            lsboxHotkeys.ItemHeight = DpiProcessor.GetScaledValue(22, ScaleXY.Y);

            // The enable box sits on the group box border (its designer Y is -1), so it takes the
            // form background to cover the border line behind its text.
            chkEnableHotkey.BackColor = BackColor;

            Lang.LanguageChanged += OnLanguageChanged;
		}

        /// <summary>
        /// Config values are loaded before the labels are set, and the labels are set before
        /// UpdateLayout measures text. The config handler is registered here and removed in
        /// OnClosed.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            LoadConfigs();

            OnLanguageChanged();

            GloableConfig.RegisterPropertyChangedHanler(OnGloableConfigChanged);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            Lang.LanguageChanged -= OnLanguageChanged;
            GloableConfig.UnregisterPropertyChangedHanler(OnGloableConfigChanged);
        }

        private void OnGloableConfigChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Writes every setting first, then asks the capture form to reapply hotkeys. When that
        /// call returns true, the dialog stays open on the General tab with no DialogResult. The
        /// settings already written are not rolled back.
        /// </summary>
        private void btnOptOk_Click(object sender, EventArgs e)
        {
            SaveConfigs();
            if (AdvancedCaptureForm.Instance.UpdateHotkeys())
            {
                SetShowingTab(OptionTab.General);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows the selected entry's key string in the editor controls. The modifier boxes are set
        /// before the combo on purpose: changing the combo selection runs
        /// cboKeys_SelectedIndexChanged, and through it UpdateHotkeyShowing, which rebuilds the key
        /// from those boxes. Setting Checked in code does not raise Click, so the boxes alone do
        /// not trigger an update.
        /// </summary>
        private void lsboxHotkeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = lsboxHotkeys.SelectedIndex;
            if (index < 0 || index >= hotkeysList.Count)
            {
                return;
            }

            int modifiers = (int)HotkeyProcessor.GetHotkeyModifiersFromString(hotkeysList[index].Key);
            chkCtrl.Checked = ((modifiers & (int)Keys.Control) > 0);  // 131072
            chkShift.Checked = ((modifiers & (int)Keys.Shift) > 0);   // 65536
            chkAlt.Checked = ((modifiers & (int)Keys.Alt) > 0);       // 262144

            Keys key = HotkeyProcessor.GetKeyFromString(hotkeysList[index].Key);
            // The combo items are matched by lower-cased Keys enum names. If no item matches, the
            // combo keeps its previous selection.
            string keyName = key.ToString().ToLower();
            for (int i = 0; i < cboKeys.Items.Count; i++)
            {
                if (cboKeys.Items[i].ToString().ToLower() == keyName)
                {
                    cboKeys.SelectedIndex = i;
                    break;
                }
            }
        }

        // Click to enable hotkeys.
        private void chkEnableHotkey_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = chkEnableHotkey.Checked;
            chkCtrl.Enabled = chkShift.Enabled = chkAlt.Enabled = enabled;
            cboKeys.Enabled = enabled;
            lsboxHotkeys.Enabled = enabled;
        }

        /// <summary>
        /// The format label and combo follow the auto-save box; the setting itself is stored only
        /// on OK.
        /// </summary>
        private void chkAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            lblAutoSaveFormat.Enabled = cboAutoSaveFormat.Enabled = chkAutoSave.Checked;
        }

        private void chkDelayBfCap_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDelayBfcap.Enabled = chkDelayBfCap.Checked;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, and nothing is saved.
        /// </summary>
        private void btnOptCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Writes to config at once instead of waiting for OK, so Cancel does not undo the reset.
        /// </summary>
        private void btnResetDialog_Click(object sender, EventArgs e)
        {
            GloableConfig.CaptureShowCopyTips = true;
            GloableConfig.EditorShowCloseWarning = true;
            GloableConfig.RecShowHotkeyReminder = true;

            MessageBoxForm.Show(Lang.commResetWarnings, App.Name, 
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        // Change keyboard and ctrl/shift/atl status.
        private void cboKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboKeys.SelectedIndex != -1)
            {
                bool isNone = (cboKeys.SelectedItem.ToString() == "None");
                chkCtrl.Enabled = (chkEnableHotkey.Checked && !isNone);
                chkShift.Enabled = (chkEnableHotkey.Checked && !isNone);
                chkAlt.Enabled = (chkEnableHotkey.Checked && !isNone);

                UpdateHotkeyShowing();
            }
        }

        private void chkCtrl_Click(object sender, EventArgs e)
        {
            UpdateHotkeyShowing();
        }

        private void chkShift_Click(object sender, EventArgs e)
        {
            UpdateHotkeyShowing();
        }

        private void chkAlt_Click(object sender, EventArgs e)
        {
            UpdateHotkeyShowing();
        }

        // update hotkeys
        private void UpdateHotkeyShowing()
        {
            int index = lsboxHotkeys.SelectedIndex;
            if (index < 0 || index >= hotkeysList.Count)
            {
                return;
            }

            if (cboKeys.SelectedIndex == -1)
            {
                return;
            }

            // if key is not none.
            string key = cboKeys.SelectedItem.ToString();
            if (key != "None")
            {
                if (chkAlt.Checked)
                {
                    key = "Alt+" + key;
                }

                if (chkShift.Checked)
                {
                    key = "Shift+" + key;
                }

                if (chkCtrl.Checked)
                {
                    key = "Ctrl+" + key;
                }
            }

            // The list text is rewritten only when the key string actually changed.
            if (hotkeysList[index].Key != key)
            {
                hotkeysList[index].Key = key;
                lsboxHotkeys.Items[index] = GetShowingKeyName(hotkeysList[index].ShowingText, key);
            }
        }

        /// <summary>
        /// The text box is read-only, so this picker is the only way to change the folder in the
        /// UI. An existing configured folder is preselected. The chosen path reaches config only on
        /// OK.
        /// </summary>
        private void btnAutoSaveFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.Description = Lang.OptionsChooseOutputFolder;
            fd.ShowNewFolderButton = true;
            fd.RootFolder = Environment.SpecialFolder.Desktop;

            if (System.IO.Directory.Exists(GloableConfig.OutputAutoSaveDir))
            {
                fd.SelectedPath = GloableConfig.OutputAutoSaveDir;
            }

            if (fd.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(fd.SelectedPath))
                {
                    txtOutputFolder.Text = fd.SelectedPath;
                }
            }

            fd.Dispose();
        }

        /// <summary>
        /// The mouse style link is usable only while the recording cursor box is checked.
        /// </summary>
        private void chkRecIncludeMouse_CheckedChanged(object sender, EventArgs e)
        {
            lnkMouseSetting.Enabled = chkRecIncludeMouse.Checked;
        }

        // Load configs.
        private void LoadConfigs()
        {
            LoadGeneralConfigs();
            LoadCaptureConfigs();
            LoadRecordingConfigs();
        }

        // Save configs.
        private void SaveConfigs()
        {
            SaveGeneralConfigs();
            SaveCaptureConfigs();
            SaveRecordingConfigs();
        }

        // Load general configs.
        private void LoadGeneralConfigs()
        {
            chkRunWithWindows.Checked = GloableConfig.AppAutoRunWhenWindowsStart;
            chkConfirmWhenExit.Checked = GloableConfig.AppExitConfirm;
            chkHideInterface.Checked = GloableConfig.CaptureHideWhilecapturing;
            chkCapIncludeCursor.Checked = GloableConfig.CaptureIncludeCursor;
            chkEnableHotkey.Checked = GloableConfig.HotkeyEnabled;
            LoadHotkeys();

            // output.
            txtOutputFolder.Text = GloableConfig.OutputAutoSaveDir;
        }

        // Save general configs.
        private void SaveGeneralConfigs()
        {
            // The auto-run call is made only when the box differs from the stored value, so
            // pressing OK without changing it never touches the auto-run setting.
            if (GloableConfig.AppAutoRunWhenWindowsStart != chkRunWithWindows.Checked)
            {
                GloableConfig.AppAutoRunWhenWindowsStart = chkRunWithWindows.Checked;
                AutoRunProcessor.SetAutoRun(GloableConfig.AppAutoRunWhenWindowsStart);
            }

            GloableConfig.AppExitConfirm = chkConfirmWhenExit.Checked;
            GloableConfig.CaptureIncludeCursor = chkCapIncludeCursor.Checked;
            GloableConfig.CaptureHideWhilecapturing = chkHideInterface.Checked;
            GloableConfig.HotkeyEnabled = chkEnableHotkey.Checked;
            SaveHotkeys();

            // output.
            GloableConfig.OutputAutoSaveDir = txtOutputFolder.Text;
        }

        // Load hotkeys.
        private void LoadHotkeys()
        {
            hotkeysList.Clear();
            hotkeysList.AddRange(AppMainForm.GetHotkeys());

            lsboxHotkeys.Items.Clear();
            for (int i = 0; i < hotkeysList.Count; i++)
            {
                HotkeyInfo item = hotkeysList[i];
                string showingName = GetShowingKeyName(item.ShowingText, item.Key);
                lsboxHotkeys.Items.Add(showingName);
            }

            chkCtrl.Enabled = chkShift.Enabled = chkAlt.Enabled = chkEnableHotkey.Checked;

            // Keys.
            cboKeys.Items.Clear();
            cboKeys.Items.Add("PrintScreen");
            for (Keys i = Keys.A; i <= Keys.Z; i++)
            {
                cboKeys.Items.Add(i.ToString());
            }
            for (Keys i = Keys.F1; i <= Keys.F12; i++)
            {
                cboKeys.Items.Add(i.ToString());
            }
            cboKeys.Items.Add("None");
            cboKeys.Enabled = chkEnableHotkey.Checked;

            if (lsboxHotkeys.Items.Count > 0)
            {
                lsboxHotkeys.SelectedIndex = 0;
            }

            lsboxHotkeys.Enabled = chkEnableHotkey.Checked;
        }

        // Save hotkies.
        private void SaveHotkeys()
        {
            foreach (Processors.HotkeyInfo hi in hotkeysList)
            {
                if (hi == null)
                {
                    continue;
                }

                switch (hi.Name)
                {
                    case "QuickSc1":
                        GloableConfig.HotkeyQuickScreenshot1 = hi.Key;
                        break;
                    case "QuickSc2":
                        GloableConfig.HotkeyQuickScreenshot2 = hi.Key;
                        break;
                    case "RecStart":
                        GloableConfig.HotkeyRecStart = hi.Key;
                        break;
                    case "RecStop":
                        GloableConfig.HotkeyRecStop = hi.Key;
                        break;
                    case "RecPauseResume":
                        GloableConfig.HotkeyRecPauseResume = hi.Key;
                        break;
                    case "RecToolbarShowHide":
                        GloableConfig.HotkeyRecToolbarShowHide = hi.Key;
                        break;
                    case "CrossHair":
                        GloableConfig.HotkeyCrossHair = hi.Key;
                        break;
                    case "ColorPicker":
                        GloableConfig.HotkeyColorPicker = hi.Key;
                        break;
                    case "ColorPalette":
                        GloableConfig.HotkeyColorPalette = hi.Key;
                        break;
                    case "WhiteBoard":
                        GloableConfig.HotkeyWhiteBoard = hi.Key;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the list label. Example: name "Capture" with value "Ctrl+F1" gives "Capture
        /// (Ctrl+F1)". An empty value, or any value containing "None", gives just the name.
        /// </summary>
        private string GetShowingKeyName(string hotkeyName, string hotkeyValue)
        {
            if (string.IsNullOrEmpty(hotkeyValue) || hotkeyValue.Contains("None"))
            {
                return hotkeyName;
            }

            return string.Format("{0} ({1})", hotkeyName, hotkeyValue);
        }

        // Load screenshot configs.
        private void LoadCaptureConfigs()
        {
            chkCapShowTips.Checked = GloableConfig.CaptureShowTips;
            chkDelayBfCap.Checked = GloableConfig.CaptureEnableDelay;
            // Config values above the spinner's Maximum (100000) are clamped to it. For example,
            // 250000 shows as 100000, and OK will then save 100000.
            numericUpDelayBfcap.Value = ((decimal)GloableConfig.CaptureDelayTime > numericUpDelayBfcap.Maximum)
                ? numericUpDelayBfcap.Maximum : (decimal)GloableConfig.CaptureDelayTime;
            chkConfirmUpload.Checked = GloableConfig.CaptureConfirmBeforeUpload;

            chkNotifyCaptureSaved.Checked = GloableConfig.OutputNotifyCaptureSaved;

            LoadImageFileFormats();

            chkAutoSave.Checked = GloableConfig.OutputAutoSave;
            lblAutoSaveFormat.Enabled = cboAutoSaveFormat.Enabled = GloableConfig.OutputAutoSave;
        }

        // Save screenshot configs.
        private void SaveCaptureConfigs()
        {
            GloableConfig.CaptureShowTips = chkCapShowTips.Checked;
            GloableConfig.CaptureEnableDelay = chkDelayBfCap.Checked;
            GloableConfig.CaptureDelayTime = (int)numericUpDelayBfcap.Value;
            GloableConfig.CaptureConfirmBeforeUpload = chkConfirmUpload.Checked;

            GloableConfig.OutputNotifyCaptureSaved = chkNotifyCaptureSaved.Checked;

            // Saved whether or not a format is selected. The format itself is stored only when the
            // combo has a selection, and its name is lower-cased before lookup.
            GloableConfig.OutputAutoSave = chkAutoSave.Checked;

            if (cboAutoSaveFormat.SelectedItem != null)
            {
                string fileFormatName = cboAutoSaveFormat.SelectedItem.ToString().ToLower();
                GloableConfig.OutputAutoSaveFormat = OutputSettings.GetFormatFromName(fileFormatName);
            }
        }

        // Load image file formats.
        private void LoadImageFileFormats()
        {
            string curValue = GloableConfig.OutputAutoSaveFormat.ToString().ToUpper();
            string modFormat = LoadItemsWithFix(ref cboAutoSaveFormat,
                OutputSettings.GetFileFormatNames(true), curValue, "PNG");
            if (modFormat != curValue)
            {
                // fix GloableConfig.
                GloableConfig.OutputAutoSaveFormat = OutputSettings.GetFormatFromName(modFormat);
            }
        }

        /// <summary>
        /// Fills a combo from dataArray, or from showingArray for display when lengths match, and
        /// selects the item whose text equals curValue ignoring case. If several match, the last
        /// one wins. On a match it returns curValue. Otherwise, with fix on, it selects
        /// defaultValue and returns it. For example, items {"WMV","MP4"} with "mp4" select index 1
        /// and return "mp4", while "FLV" selects index 0 and returns "WMV". If the default is also
        /// absent, nothing is selected but defaultValue is still returned.
        /// </summary>
        public static T LoadItemsWithFix<T>(ref ComboBox cboCtrl, T[] dataArray,
            T curValue, T defaultValue, string[] showingArray = null, bool fix = true)
        {
            cboCtrl.Items.Clear();

            // On a length mismatch the combo is left empty and curValue comes back unchanged.
            if(showingArray != null && dataArray.Length != showingArray.Length)
            {
                // do nothing.
                return curValue;
            }

            // Add items.
            for (int i = 0; i < dataArray.Length; i++)
            {
                if (showingArray != null)
                {
                    cboCtrl.Items.Add(showingArray[i]);
                }
                else
                {
                    cboCtrl.Items.Add(dataArray[i].ToString());
                }

                if (dataArray[i].ToString().ToLower() == curValue.ToString().ToLower())
                {
                    cboCtrl.SelectedIndex = i;
                }
            }

            // check if vaild
            if (cboCtrl.SelectedIndex != -1)
            {
                return curValue;
            }

            // cur value is invaild.
            if (fix)
            {
                for (int i = 0; i < dataArray.Length; i++)
                {
                    if (dataArray[i].ToString().ToLower() == defaultValue.ToString().ToLower())
                    {
                        cboCtrl.SelectedIndex = i;
                        break;
                    }
                }

                return defaultValue;
            }

            return curValue;
        }

        // Load recording settings.
        private void LoadRecordingConfigs()
        {
            chkShowCountdown.Checked = GloableConfig.RecShowCountdown;
            chkBeep.Checked = GloableConfig.RecBeepOnStartStop;
            chkShowBoundary.Checked = GloableConfig.RecShowBoundary;
            chkShowRecToolbar.Checked = GloableConfig.RecShowRecordingToolbar;
            chkRecIncludeMouse.Checked = GloableConfig.RecIncludeMouse;
            lnkMouseSetting.Enabled = GloableConfig.RecIncludeMouse;

            string[] formats = RecordEnv.VideoFileFormats;
            GloableConfig.RecVideoFileFormat = LoadItemsWithFix<string>(ref cboVideoFileFormats, 
                formats, GloableConfig.RecVideoFileFormat, "WMV");
        }

        // Save recording settings.
        private void SaveRecordingConfigs()
        {
            GloableConfig.RecShowCountdown = chkShowCountdown.Checked;
            GloableConfig.RecBeepOnStartStop = chkBeep.Checked;
            GloableConfig.RecShowBoundary = chkShowBoundary.Checked;
            GloableConfig.RecShowRecordingToolbar = chkShowRecToolbar.Checked;
            GloableConfig.RecIncludeMouse = chkRecIncludeMouse.Checked;

            // Nothing is written when the combo has no selection, such as after a length mismatch
            // leaves it empty.
            if (cboVideoFileFormats.SelectedItem != null)
            {
                GloableConfig.RecVideoFileFormat = cboVideoFileFormats.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Each link opens its own modal settings form owned by this dialog and disposes it when
        /// that form closes.
        /// </summary>
        private void lnkMouseSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var frm = new MouseSettingForm())
            {
                frm.ShowDialog(this);
            }
        }

        private void lnkAudioInputSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var frm = new AudioInputSettingForm())
            {
                frm.ShowDialog(this);
            }
        }

        private void lnkAdvancedVideoSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var frm = new VideoSettingForm())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// The enum values correspond to the page order in InitializeComponent: General is page 0,
        /// Screenshot page 1, Recording page 2.
        /// </summary>
        public enum OptionTab { General, Screenshot, Recording }
        /// <summary>
        /// Selects the tab page by fixed index, so reordering the pages in InitializeComponent
        /// changes which page each value selects. Any value other than Screenshot or Recording
        /// selects page 0.
        /// </summary>
        public void SetShowingTab(OptionTab tab)
        {
            switch (tab)
            {
                case OptionTab.Recording:
                    tabMain.SelectedTab = tabMain.TabPages[2];
                    break;
                case OptionTab.Screenshot:
                    tabMain.SelectedTab = tabMain.TabPages[1];
                    break;
                default:
                    tabMain.SelectedTab = tabMain.TabPages[0];
                    break;
            }
        }

        /// <summary>
        /// Sizes labels and check boxes to their current text, places each paired control 2 px to
        /// the right, and centers it on the partner's vertical middle. For example, a label at top
        /// 241 with height 22 and a combo with preferred height 25 gives 241 + 11 - 12 = 240, using
        /// integer division.
        /// </summary>
        private void UpdateLayout()
        {
            chkDelayBfCap.Width = chkDelayBfCap.PreferredSize.Width + 10;
            numericUpDelayBfcap.Left = this.chkDelayBfCap.Right + 2;
            numericUpDelayBfcap.Top = this.chkDelayBfCap.Top + 
                (this.chkDelayBfCap.Height / 2) - (numericUpDelayBfcap.PreferredHeight / 2);

            
            btnAutoSaveFolder.Top = this.txtOutputFolder.Top;
            btnAutoSaveFolder.Height = this.txtOutputFolder.PreferredHeight;
            
           
            lblAutoSaveFormat.Width = lblAutoSaveFormat.PreferredWidth + 10;
            cboAutoSaveFormat.Left = lblAutoSaveFormat.Right + 2;
            cboAutoSaveFormat.Top = lblAutoSaveFormat.Top +
                (lblAutoSaveFormat.Height / 2) - (cboAutoSaveFormat.PreferredHeight / 2);



            lblVideoFileFmt.Width = lblVideoFileFmt.PreferredWidth + 10;
            cboVideoFileFormats.Left = lblVideoFileFmt.Right + 2;
            cboVideoFileFormats.Top = lblVideoFileFmt.Top + 
                (lblVideoFileFmt.Height / 2) - (cboVideoFileFormats.PreferredHeight / 2);

            // The reset button is made as wide as its measured text plus scaled padding on both
            // sides, but never narrower than the scaled minimum. With scaled values of 12 and 160,
            // text 150 px wide gives 174, while text 100 px wide gives 160.
            var grp = btnResetDialog.CreateGraphics();

            try
            {
                StringFormat strFmt = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
                var size = grp.MeasureString(btnResetDialog.Text, 
                    btnResetDialog.Font, Width, strFmt).ToSize();
                strFmt.Dispose();
                var w = size.Width + DpiProcessor.GetScaledValue(12, ScaleXY.X) * 2;
                var bw = DpiProcessor.GetScaledValue(160, ScaleXY.X);
                btnResetDialog.Width = w > bw ? w : bw;
            }
            finally
            {
                if (grp != null)
                {
                    grp.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs at load and on every language change. UpdateLayout comes last because the new texts
        /// change the widths it measures.
        /// </summary>
        private void OnLanguageChanged()
        {
            Text = Lang.commOptions;
            btnResetDialog.Text = Lang.btnResetWarnings;
            btnOptOk.Text = Lang.btnOK;
            btnOptCancel.Text = Lang.btnCancel;
            tabGeneral.Text = Lang.OptionsGeneral;
            tabScreenshot.Text = Lang.OptionsScreenshot;
            tabRecording.Text = Lang.OptionsRecording;

            chkRunWithWindows.Text = Lang.OptionsAutoStart;
            chkConfirmWhenExit.Text = Lang.OptionsConfirmQuit;
            chkHideInterface.Text = Lang.OptionsHideInterface;
            chkCapIncludeCursor.Text = Lang.OptionsIncludeCursor;


            chkEnableHotkey.Text = Lang.OptionsHotkeyEnable;
            lblOutputDir.Text = Lang.OptionsDefaultOutputDir;
            chkCapShowTips.Text = Lang.OptionsShowTips;
            chkDelayBfCap.Text = Lang.OptionsDelay;
            chkConfirmUpload.Text = Lang.OptionsConfirmBeforeUpload;
            chkNotifyCaptureSaved.Text = Lang.OptionsNotifyCaptureSaved;
            chkAutoSave.Text = Lang.OptionsAutoSaveToFolder;
            lblAutoSaveFormat.Text = Lang.OptionsAutoSaveFormat;
            chkShowCountdown.Text = Lang.OptionsShowCountdown;

            chkBeep.Text = Lang.OptionsBeep;
            chkShowBoundary.Text = Lang.OptionsShowBoundary;
            chkShowRecToolbar.Text = Lang.OptionsShowToolbar;
            chkRecIncludeMouse.Text = Lang.OptionsIncludeCursor;
            lblVideoFileFmt.Text = Lang.OptionsVideoFormat;
            gpboxAdv.Text = Lang.OptionsAdvanced;
            lnkMouseSetting.Text = Lang.OptionsMouseStyleSettings;
            lnkAudioInputSettings.Text = Lang.OptionsAudioInputSettings;
            lnkAdvancedVideoSettings.Text = Lang.OptionsAdvVideoSettings;

            UpdateLayout();
        }

        #region C# code

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their designer positions and sizes, and wires every event
        /// handler the methods above rely on. The constructor rescales some of these sizes
        /// afterward, and UpdateLayout moves several controls again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.btnAutoSaveFolder = new System.Windows.Forms.Button();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.lblOutputDir = new System.Windows.Forms.Label();
            this.groupBoxHotkey = new System.Windows.Forms.GroupBox();
            this.chkEnableHotkey = new System.Windows.Forms.CheckBox();
            this.cboKeys = new System.Windows.Forms.ComboBox();
            this.chkAlt = new System.Windows.Forms.CheckBox();
            this.chkShift = new System.Windows.Forms.CheckBox();
            this.chkCtrl = new System.Windows.Forms.CheckBox();
            this.lsboxHotkeys = new Zenvitor.ScreenCapture.Controls.ListBoxEx();
            this.chkHideInterface = new System.Windows.Forms.CheckBox();
            this.chkConfirmWhenExit = new System.Windows.Forms.CheckBox();
            this.chkRunWithWindows = new System.Windows.Forms.CheckBox();
            this.tabScreenshot = new System.Windows.Forms.TabPage();
            this.chkCapIncludeCursor = new System.Windows.Forms.CheckBox();
            this.lblAutoSaveFormat = new System.Windows.Forms.Label();
            this.cboAutoSaveFormat = new System.Windows.Forms.ComboBox();
            this.chkAutoSave = new System.Windows.Forms.CheckBox();
            this.chkNotifyCaptureSaved = new System.Windows.Forms.CheckBox();
            this.chkConfirmUpload = new System.Windows.Forms.CheckBox();
            this.chkDelayBfCap = new System.Windows.Forms.CheckBox();
            this.numericUpDelayBfcap = new System.Windows.Forms.NumericUpDown();
            this.chkCapShowTips = new System.Windows.Forms.CheckBox();
            this.tabRecording = new System.Windows.Forms.TabPage();
            this.chkRecIncludeMouse = new System.Windows.Forms.CheckBox();
            this.gpboxAdv = new System.Windows.Forms.GroupBox();
            this.lnkMouseSetting = new System.Windows.Forms.LinkLabel();
            this.lnkAdvancedVideoSettings = new System.Windows.Forms.LinkLabel();
            this.lnkAudioInputSettings = new System.Windows.Forms.LinkLabel();
            this.cboVideoFileFormats = new System.Windows.Forms.ComboBox();
            this.lblVideoFileFmt = new System.Windows.Forms.Label();
            this.chkShowRecToolbar = new System.Windows.Forms.CheckBox();
            this.chkShowBoundary = new System.Windows.Forms.CheckBox();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.chkShowCountdown = new System.Windows.Forms.CheckBox();
            this.btnResetDialog = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnOptCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnOptOk = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.tabMain.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBoxHotkey.SuspendLayout();
            this.tabScreenshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDelayBfcap)).BeginInit();
            this.tabRecording.SuspendLayout();
            this.gpboxAdv.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabGeneral);
            this.tabMain.Controls.Add(this.tabScreenshot);
            this.tabMain.Controls.Add(this.tabRecording);
            this.tabMain.ItemSize = new System.Drawing.Size(150, 28);
            this.tabMain.Location = new System.Drawing.Point(18, 39);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(40, 3);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(511, 407);
            this.tabMain.TabIndex = 4;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.btnAutoSaveFolder);
            this.tabGeneral.Controls.Add(this.txtOutputFolder);
            this.tabGeneral.Controls.Add(this.lblOutputDir);
            this.tabGeneral.Controls.Add(this.groupBoxHotkey);
            this.tabGeneral.Controls.Add(this.chkHideInterface);
            this.tabGeneral.Controls.Add(this.chkConfirmWhenExit);
            this.tabGeneral.Controls.Add(this.chkRunWithWindows);
            this.tabGeneral.Location = new System.Drawing.Point(4, 32);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(503, 371);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // btnAutoSaveFolder
            // 
            this.btnAutoSaveFolder.Location = new System.Drawing.Point(454, 325);
            this.btnAutoSaveFolder.Name = "btnAutoSaveFolder";
            this.btnAutoSaveFolder.Size = new System.Drawing.Size(31, 24);
            this.btnAutoSaveFolder.TabIndex = 9;
            this.btnAutoSaveFolder.Text = "...";
            this.btnAutoSaveFolder.UseVisualStyleBackColor = true;
            this.btnAutoSaveFolder.Click += new System.EventHandler(this.btnAutoSaveFolder_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.Location = new System.Drawing.Point(18, 328);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.ReadOnly = true;
            this.txtOutputFolder.Size = new System.Drawing.Size(430, 23);
            this.txtOutputFolder.TabIndex = 8;
            // 
            // lblOutputDir
            // 
            this.lblOutputDir.Location = new System.Drawing.Point(18, 298);
            this.lblOutputDir.Name = "lblOutputDir";
            this.lblOutputDir.Size = new System.Drawing.Size(467, 22);
            this.lblOutputDir.TabIndex = 7;
            this.lblOutputDir.Text = "Default output directory:";
            this.lblOutputDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxHotkey
            // 
            this.groupBoxHotkey.Controls.Add(this.chkEnableHotkey);
            this.groupBoxHotkey.Controls.Add(this.cboKeys);
            this.groupBoxHotkey.Controls.Add(this.chkAlt);
            this.groupBoxHotkey.Controls.Add(this.chkShift);
            this.groupBoxHotkey.Controls.Add(this.chkCtrl);
            this.groupBoxHotkey.Controls.Add(this.lsboxHotkeys);
            this.groupBoxHotkey.Location = new System.Drawing.Point(18, 128);
            this.groupBoxHotkey.Name = "groupBoxHotkey";
            this.groupBoxHotkey.Size = new System.Drawing.Size(470, 158);
            this.groupBoxHotkey.TabIndex = 6;
            this.groupBoxHotkey.TabStop = false;
            // 
            // chkEnableHotkey
            // 
            this.chkEnableHotkey.AutoSize = true;
            this.chkEnableHotkey.BackColor = System.Drawing.Color.White;
            this.chkEnableHotkey.Location = new System.Drawing.Point(10, -1);
            this.chkEnableHotkey.Name = "chkEnableHotkey";
            this.chkEnableHotkey.Size = new System.Drawing.Size(183, 21);
            this.chkEnableHotkey.TabIndex = 7;
            this.chkEnableHotkey.Text = "Enable keyboard shortcuts";
            this.chkEnableHotkey.UseVisualStyleBackColor = false;
            this.chkEnableHotkey.CheckedChanged += new System.EventHandler(this.chkEnableHotkey_CheckedChanged);
            // 
            // cboKeys
            // 
            this.cboKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKeys.FormattingEnabled = true;
            this.cboKeys.Location = new System.Drawing.Point(296, 55);
            this.cboKeys.Name = "cboKeys";
            this.cboKeys.Size = new System.Drawing.Size(147, 25);
            this.cboKeys.TabIndex = 6;
            this.cboKeys.SelectedIndexChanged += new System.EventHandler(this.cboKeys_SelectedIndexChanged);
            // 
            // chkAlt
            // 
            this.chkAlt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAlt.AutoSize = true;
            this.chkAlt.Location = new System.Drawing.Point(403, 33);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new System.Drawing.Size(42, 21);
            this.chkAlt.TabIndex = 3;
            this.chkAlt.Text = "Alt";
            this.chkAlt.UseVisualStyleBackColor = true;
            this.chkAlt.Click += new System.EventHandler(this.chkAlt_Click);
            // 
            // chkShift
            // 
            this.chkShift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShift.AutoSize = true;
            this.chkShift.Location = new System.Drawing.Point(347, 33);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(52, 21);
            this.chkShift.TabIndex = 2;
            this.chkShift.Text = "Shift";
            this.chkShift.UseVisualStyleBackColor = true;
            this.chkShift.Click += new System.EventHandler(this.chkShift_Click);
            // 
            // chkCtrl
            // 
            this.chkCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCtrl.AutoSize = true;
            this.chkCtrl.Location = new System.Drawing.Point(297, 33);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Size = new System.Drawing.Size(47, 21);
            this.chkCtrl.TabIndex = 1;
            this.chkCtrl.Text = "Ctrl";
            this.chkCtrl.UseVisualStyleBackColor = true;
            this.chkCtrl.Click += new System.EventHandler(this.chkCtrl_Click);
            // 
            // lsboxHotkeys
            // 
            this.lsboxHotkeys.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lsboxHotkeys.FormattingEnabled = true;
            this.lsboxHotkeys.ItemHeight = 22;
            this.lsboxHotkeys.Location = new System.Drawing.Point(15, 28);
            this.lsboxHotkeys.Name = "lsboxHotkeys";
            this.lsboxHotkeys.Size = new System.Drawing.Size(264, 114);
            this.lsboxHotkeys.TabIndex = 0;
            this.lsboxHotkeys.SelectedIndexChanged += new System.EventHandler(this.lsboxHotkeys_SelectedIndexChanged);
            // 
            // chkHideInterface
            // 
            this.chkHideInterface.Location = new System.Drawing.Point(18, 90);
            this.chkHideInterface.Name = "chkHideInterface";
            this.chkHideInterface.Size = new System.Drawing.Size(467, 22);
            this.chkHideInterface.TabIndex = 4;
            this.chkHideInterface.Text = "Hide interface in capture";
            this.chkHideInterface.UseVisualStyleBackColor = true;
            // 
            // chkConfirmWhenExit
            // 
            this.chkConfirmWhenExit.Location = new System.Drawing.Point(18, 53);
            this.chkConfirmWhenExit.Name = "chkConfirmWhenExit";
            this.chkConfirmWhenExit.Size = new System.Drawing.Size(467, 22);
            this.chkConfirmWhenExit.TabIndex = 3;
            this.chkConfirmWhenExit.Text = "Confirm when exit";
            this.chkConfirmWhenExit.UseVisualStyleBackColor = true;
            // 
            // chkRunWithWindows
            // 
            this.chkRunWithWindows.Location = new System.Drawing.Point(18, 16);
            this.chkRunWithWindows.Name = "chkRunWithWindows";
            this.chkRunWithWindows.Size = new System.Drawing.Size(467, 22);
            this.chkRunWithWindows.TabIndex = 1;
            this.chkRunWithWindows.Text = "Run when Windows start";
            this.chkRunWithWindows.UseVisualStyleBackColor = true;
            // 
            // tabScreenshot
            // 
            this.tabScreenshot.Controls.Add(this.chkCapIncludeCursor);
            this.tabScreenshot.Controls.Add(this.lblAutoSaveFormat);
            this.tabScreenshot.Controls.Add(this.cboAutoSaveFormat);
            this.tabScreenshot.Controls.Add(this.chkAutoSave);
            this.tabScreenshot.Controls.Add(this.chkNotifyCaptureSaved);
            this.tabScreenshot.Controls.Add(this.chkConfirmUpload);
            this.tabScreenshot.Controls.Add(this.chkDelayBfCap);
            this.tabScreenshot.Controls.Add(this.numericUpDelayBfcap);
            this.tabScreenshot.Controls.Add(this.chkCapShowTips);
            this.tabScreenshot.Location = new System.Drawing.Point(4, 32);
            this.tabScreenshot.Name = "tabScreenshot";
            this.tabScreenshot.Padding = new System.Windows.Forms.Padding(3);
            this.tabScreenshot.Size = new System.Drawing.Size(503, 371);
            this.tabScreenshot.TabIndex = 1;
            this.tabScreenshot.Text = "Screenshot";
            this.tabScreenshot.UseVisualStyleBackColor = true;
            // 
            // chkCapIncludeCursor
            // 
            this.chkCapIncludeCursor.Location = new System.Drawing.Point(18, 173);
            this.chkCapIncludeCursor.Name = "chkCapIncludeCursor";
            this.chkCapIncludeCursor.Size = new System.Drawing.Size(467, 22);
            this.chkCapIncludeCursor.TabIndex = 17;
            this.chkCapIncludeCursor.Text = "Include cursor in capture";
            this.chkCapIncludeCursor.UseVisualStyleBackColor = true;
            // 
            // lblAutoSaveFormat
            // 
            this.lblAutoSaveFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoSaveFormat.Location = new System.Drawing.Point(35, 241);
            this.lblAutoSaveFormat.Name = "lblAutoSaveFormat";
            this.lblAutoSaveFormat.Size = new System.Drawing.Size(281, 22);
            this.lblAutoSaveFormat.TabIndex = 16;
            this.lblAutoSaveFormat.Text = "Autoly saved file format:";
            this.lblAutoSaveFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAutoSaveFormat
            // 
            this.cboAutoSaveFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAutoSaveFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoSaveFormat.FormattingEnabled = true;
            this.cboAutoSaveFormat.Location = new System.Drawing.Point(335, 243);
            this.cboAutoSaveFormat.Name = "cboAutoSaveFormat";
            this.cboAutoSaveFormat.Size = new System.Drawing.Size(77, 25);
            this.cboAutoSaveFormat.TabIndex = 15;
            // 
            // chkAutoSave
            // 
            this.chkAutoSave.Location = new System.Drawing.Point(18, 212);
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.Size = new System.Drawing.Size(454, 22);
            this.chkAutoSave.TabIndex = 14;
            this.chkAutoSave.Text = "Auto save captured image to folder:";
            this.chkAutoSave.UseVisualStyleBackColor = true;
            this.chkAutoSave.CheckedChanged += new System.EventHandler(this.chkAutoSave_CheckedChanged);
            // 
            // chkNotifyCaptureSaved
            // 
            this.chkNotifyCaptureSaved.Checked = true;
            this.chkNotifyCaptureSaved.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNotifyCaptureSaved.Location = new System.Drawing.Point(18, 133);
            this.chkNotifyCaptureSaved.Name = "chkNotifyCaptureSaved";
            this.chkNotifyCaptureSaved.Size = new System.Drawing.Size(454, 22);
            this.chkNotifyCaptureSaved.TabIndex = 13;
            this.chkNotifyCaptureSaved.Text = "Notify when captured image is copied or saved";
            this.chkNotifyCaptureSaved.UseVisualStyleBackColor = true;
            // 
            // chkConfirmUpload
            // 
            this.chkConfirmUpload.Location = new System.Drawing.Point(18, 94);
            this.chkConfirmUpload.Name = "chkConfirmUpload";
            this.chkConfirmUpload.Size = new System.Drawing.Size(454, 22);
            this.chkConfirmUpload.TabIndex = 12;
            this.chkConfirmUpload.Text = "Confirm before upload image";
            this.chkConfirmUpload.UseVisualStyleBackColor = true;
            // 
            // chkDelayBfCap
            // 
            this.chkDelayBfCap.Location = new System.Drawing.Point(18, 55);
            this.chkDelayBfCap.Name = "chkDelayBfCap";
            this.chkDelayBfCap.Size = new System.Drawing.Size(211, 22);
            this.chkDelayBfCap.TabIndex = 11;
            this.chkDelayBfCap.Text = "Capture screen after (Seconds)";
            this.chkDelayBfCap.UseVisualStyleBackColor = true;
            this.chkDelayBfCap.CheckedChanged += new System.EventHandler(this.chkDelayBfCap_CheckedChanged);
            // 
            // numericUpDelayBfcap
            // 
            this.numericUpDelayBfcap.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDelayBfcap.Location = new System.Drawing.Point(235, 55);
            this.numericUpDelayBfcap.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDelayBfcap.Name = "numericUpDelayBfcap";
            this.numericUpDelayBfcap.Size = new System.Drawing.Size(69, 23);
            this.numericUpDelayBfcap.TabIndex = 10;
            this.numericUpDelayBfcap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkCapShowTips
            // 
            this.chkCapShowTips.Location = new System.Drawing.Point(18, 16);
            this.chkCapShowTips.Name = "chkCapShowTips";
            this.chkCapShowTips.Size = new System.Drawing.Size(454, 22);
            this.chkCapShowTips.TabIndex = 9;
            this.chkCapShowTips.Text = "Show tips while capturing images";
            this.chkCapShowTips.UseVisualStyleBackColor = true;
            // 
            // tabRecording
            // 
            this.tabRecording.Controls.Add(this.chkRecIncludeMouse);
            this.tabRecording.Controls.Add(this.gpboxAdv);
            this.tabRecording.Controls.Add(this.cboVideoFileFormats);
            this.tabRecording.Controls.Add(this.lblVideoFileFmt);
            this.tabRecording.Controls.Add(this.chkShowRecToolbar);
            this.tabRecording.Controls.Add(this.chkShowBoundary);
            this.tabRecording.Controls.Add(this.chkBeep);
            this.tabRecording.Controls.Add(this.chkShowCountdown);
            this.tabRecording.Location = new System.Drawing.Point(4, 32);
            this.tabRecording.Name = "tabRecording";
            this.tabRecording.Size = new System.Drawing.Size(503, 371);
            this.tabRecording.TabIndex = 2;
            this.tabRecording.Text = "Recording";
            this.tabRecording.UseVisualStyleBackColor = true;
            // 
            // chkRecIncludeMouse
            // 
            this.chkRecIncludeMouse.Location = new System.Drawing.Point(16, 150);
            this.chkRecIncludeMouse.Name = "chkRecIncludeMouse";
            this.chkRecIncludeMouse.Size = new System.Drawing.Size(459, 22);
            this.chkRecIncludeMouse.TabIndex = 26;
            this.chkRecIncludeMouse.Text = "Include cursor in capture";
            this.chkRecIncludeMouse.UseVisualStyleBackColor = true;
            this.chkRecIncludeMouse.CheckedChanged += new System.EventHandler(this.chkRecIncludeMouse_CheckedChanged);
            // 
            // gpboxAdv
            // 
            this.gpboxAdv.Controls.Add(this.lnkMouseSetting);
            this.gpboxAdv.Controls.Add(this.lnkAdvancedVideoSettings);
            this.gpboxAdv.Controls.Add(this.lnkAudioInputSettings);
            this.gpboxAdv.Location = new System.Drawing.Point(16, 236);
            this.gpboxAdv.Name = "gpboxAdv";
            this.gpboxAdv.Size = new System.Drawing.Size(467, 112);
            this.gpboxAdv.TabIndex = 26;
            this.gpboxAdv.TabStop = false;
            this.gpboxAdv.Text = "Advanced";
            // 
            // lnkMouseSetting
            // 
            this.lnkMouseSetting.Location = new System.Drawing.Point(13, 22);
            this.lnkMouseSetting.Name = "lnkMouseSetting";
            this.lnkMouseSetting.Size = new System.Drawing.Size(418, 22);
            this.lnkMouseSetting.TabIndex = 23;
            this.lnkMouseSetting.TabStop = true;
            this.lnkMouseSetting.Text = "Mouse style settings";
            this.lnkMouseSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkMouseSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMouseSetting_LinkClicked);
            // 
            // lnkAdvancedVideoSettings
            // 
            this.lnkAdvancedVideoSettings.Location = new System.Drawing.Point(13, 78);
            this.lnkAdvancedVideoSettings.Name = "lnkAdvancedVideoSettings";
            this.lnkAdvancedVideoSettings.Size = new System.Drawing.Size(418, 22);
            this.lnkAdvancedVideoSettings.TabIndex = 25;
            this.lnkAdvancedVideoSettings.TabStop = true;
            this.lnkAdvancedVideoSettings.Text = "Advanced video settings";
            this.lnkAdvancedVideoSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkAdvancedVideoSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAdvancedVideoSettings_LinkClicked);
            // 
            // lnkAudioInputSettings
            // 
            this.lnkAudioInputSettings.Location = new System.Drawing.Point(13, 50);
            this.lnkAudioInputSettings.Name = "lnkAudioInputSettings";
            this.lnkAudioInputSettings.Size = new System.Drawing.Size(418, 22);
            this.lnkAudioInputSettings.TabIndex = 24;
            this.lnkAudioInputSettings.TabStop = true;
            this.lnkAudioInputSettings.Text = "Audio input settings";
            this.lnkAudioInputSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkAudioInputSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAudioInputSettings_LinkClicked);
            // 
            // cboVideoFileFormats
            // 
            this.cboVideoFileFormats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVideoFileFormats.FormattingEnabled = true;
            this.cboVideoFileFormats.Location = new System.Drawing.Point(172, 192);
            this.cboVideoFileFormats.Name = "cboVideoFileFormats";
            this.cboVideoFileFormats.Size = new System.Drawing.Size(70, 25);
            this.cboVideoFileFormats.TabIndex = 21;
            // 
            // lblVideoFileFmt
            // 
            this.lblVideoFileFmt.Location = new System.Drawing.Point(14, 192);
            this.lblVideoFileFmt.Name = "lblVideoFileFmt";
            this.lblVideoFileFmt.Size = new System.Drawing.Size(133, 22);
            this.lblVideoFileFmt.TabIndex = 20;
            this.lblVideoFileFmt.Text = "Video format:";
            this.lblVideoFileFmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkShowRecToolbar
            // 
            this.chkShowRecToolbar.Location = new System.Drawing.Point(16, 117);
            this.chkShowRecToolbar.Name = "chkShowRecToolbar";
            this.chkShowRecToolbar.Size = new System.Drawing.Size(459, 22);
            this.chkShowRecToolbar.TabIndex = 10;
            this.chkShowRecToolbar.Text = "Show recording toolbar";
            this.chkShowRecToolbar.UseVisualStyleBackColor = true;
            // 
            // chkShowBoundary
            // 
            this.chkShowBoundary.Location = new System.Drawing.Point(16, 84);
            this.chkShowBoundary.Name = "chkShowBoundary";
            this.chkShowBoundary.Size = new System.Drawing.Size(459, 22);
            this.chkShowBoundary.TabIndex = 9;
            this.chkShowBoundary.Text = "Show recording boundary";
            this.chkShowBoundary.UseVisualStyleBackColor = true;
            // 
            // chkBeep
            // 
            this.chkBeep.Location = new System.Drawing.Point(16, 51);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(459, 22);
            this.chkBeep.TabIndex = 8;
            this.chkBeep.Text = "Beep on Start/Stop recording";
            this.chkBeep.UseVisualStyleBackColor = true;
            // 
            // chkShowCountdown
            // 
            this.chkShowCountdown.Location = new System.Drawing.Point(16, 18);
            this.chkShowCountdown.Name = "chkShowCountdown";
            this.chkShowCountdown.Size = new System.Drawing.Size(459, 22);
            this.chkShowCountdown.TabIndex = 7;
            this.chkShowCountdown.Text = "Show countdown before recording";
            this.chkShowCountdown.UseVisualStyleBackColor = true;
            // 
            // btnResetDialog
            // 
            this.btnResetDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetDialog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnResetDialog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetDialog.ForeColor = System.Drawing.Color.White;
            this.btnResetDialog.IsCancel = false;
            this.btnResetDialog.Location = new System.Drawing.Point(18, 474);
            this.btnResetDialog.Name = "btnResetDialog";
            this.btnResetDialog.Size = new System.Drawing.Size(200, 28);
            this.btnResetDialog.TabIndex = 10;
            this.btnResetDialog.Text = "Reset dialog warnings";
            this.btnResetDialog.UseVisualStyleBackColor = false;
            this.btnResetDialog.Click += new System.EventHandler(this.btnResetDialog_Click);
            // 
            // btnOptCancel
            // 
            this.btnOptCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOptCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.btnOptCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOptCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptCancel.ForeColor = System.Drawing.Color.White;
            this.btnOptCancel.IsCancel = true;
            this.btnOptCancel.Location = new System.Drawing.Point(441, 474);
            this.btnOptCancel.Name = "btnOptCancel";
            this.btnOptCancel.Size = new System.Drawing.Size(84, 28);
            this.btnOptCancel.TabIndex = 9;
            this.btnOptCancel.Text = "Cancel";
            this.btnOptCancel.UseVisualStyleBackColor = false;
            this.btnOptCancel.Click += new System.EventHandler(this.btnOptCancel_Click);
            // 
            // btnOptOk
            // 
            this.btnOptOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOptOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnOptOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptOk.ForeColor = System.Drawing.Color.White;
            this.btnOptOk.IsCancel = false;
            this.btnOptOk.Location = new System.Drawing.Point(345, 474);
            this.btnOptOk.Name = "btnOptOk";
            this.btnOptOk.Size = new System.Drawing.Size(84, 28);
            this.btnOptOk.TabIndex = 8;
            this.btnOptOk.Text = "OK";
            this.btnOptOk.UseVisualStyleBackColor = false;
            this.btnOptOk.Click += new System.EventHandler(this.btnOptOk_Click);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btnOptOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BottomPanel = true;
            this.CancelButton = this.btnOptCancel;
            this.ClientSize = new System.Drawing.Size(542, 512);
            this.Controls.Add(this.btnResetDialog);
            this.Controls.Add(this.btnOptCancel);
            this.Controls.Add(this.btnOptOk);
            this.Controls.Add(this.tabMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OptionsForm2";
            this.tabMain.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.groupBoxHotkey.ResumeLayout(false);
            this.groupBoxHotkey.PerformLayout();
            this.tabScreenshot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDelayBfcap)).EndInit();
            this.tabRecording.ResumeLayout(false);
            this.gpboxAdv.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // variables.
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its pages are added in the order General, Screenshot, Recording, which SetShowingTab
        /// depends on.
        /// </summary>
        private TabControl tabMain;
        private TabPage tabGeneral;
        private TabPage tabScreenshot;
        private CustomButton btnResetDialog;
        private CustomButton btnOptCancel;
        private CustomButton btnOptOk;
        private TabPage tabRecording;
        private CheckBox chkRunWithWindows;
        private CheckBox chkConfirmWhenExit;
        private CheckBox chkHideInterface;
        private Label lblOutputDir;
        private GroupBox groupBoxHotkey;
        private CheckBox chkEnableHotkey;
        /// <summary>
        /// A drop-down list filled only by LoadHotkeys; its item text is what UpdateHotkeyShowing
        /// writes into the key string.
        /// </summary>
        private ComboBox cboKeys;
        private CheckBox chkAlt;
        private CheckBox chkShift;
        private CheckBox chkCtrl;
        /// <summary>
        /// Its items are the display labels for hotkeysList, in the same order.
        /// </summary>
        private ListBoxEx lsboxHotkeys;
        private Button btnAutoSaveFolder;
        private TextBox txtOutputFolder;
        private CheckBox chkCapShowTips;
        private CheckBox chkDelayBfCap;
        /// <summary>
        /// Its Maximum of 100000 is the upper limit LoadCaptureConfigs clamps the stored delay to.
        /// </summary>
        private NumericUpDown numericUpDelayBfcap;
        private CheckBox chkConfirmUpload;
        private CheckBox chkNotifyCaptureSaved;
        private CheckBox chkAutoSave;
        private Label lblAutoSaveFormat;
        private ComboBox cboAutoSaveFormat;
        private CheckBox chkShowRecToolbar;
        private CheckBox chkShowBoundary;
        private CheckBox chkBeep;
        private CheckBox chkShowCountdown;
        private ComboBox cboVideoFileFormats;
        private Label lblVideoFileFmt;
        private LinkLabel lnkAdvancedVideoSettings;
        private LinkLabel lnkAudioInputSettings;
        private LinkLabel lnkMouseSetting;
        private GroupBox gpboxAdv;
        private CheckBox chkRecIncludeMouse;
        private CheckBox chkCapIncludeCursor;

        #endregion
    }
}
