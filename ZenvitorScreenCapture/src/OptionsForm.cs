/*
 * Presents the application's settings in a modal three-tab dialog and moves values between the
 * AppConfig settings and the controls. On load, LoadConfigs copies each setting into its control,
 * corrects a few out-of-range values and writes them back, and then OnLanguageChanged sets every
 * caption and runs UpdateLayout to fit the translated text. Edits stay in the controls until OK,
 * except shortcut edits, which go straight into the in-memory hotkeysList. OK runs SaveConfigs to
 * copy everything back into AppConfig, calls AdvancedCaptureForm.Instance.UpdateHotkeys, and
 * persists only when that call returns false. ShowForm keeps at most one instance open at a time.
 */
namespace Zenvitor.ScreenCapture {
    using Zenvitor.CommUtilities;
    using Zenvitor.CommUtilities.Native;
    using Zenvitor.Utils.Record;
    using Zenvitor.ScreenCaptureImage;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class OptionsForm : FrameForm
    {
        private IContainer components;
        private TabControl tabMain;
        private TabPage tabGeneral;
        private TabPage tabScreenshot;
        private Controls.CustomButton btnResetDialog;
        private Controls.CustomButton btnOptCancel;
        private Controls.CustomButton btnOptOk;
        private TabPage tabRecording;
        private CheckBox chkRunWithWindows;
        private CheckBox chkConfirmWhenExit;
        private CheckBox chkHideInterface;
        private Label lblOutputDir;
        private GroupBox groupBoxHotkey;
        private CheckBox chkEnableHotkey;
        private ComboBox cboKeys;
        private CheckBox chkAlt;
        private CheckBox chkShift;
        private CheckBox chkCtrl;
        /// <summary>
        /// Its items are display strings kept index for index with hotkeysList; LoadHotkeys fills
        /// both, and the handlers use an index from one list on the other.
        /// </summary>
        private Controls.ListBoxEx lsboxHotkeys;
        private Button btnAutoSaveFolder;
        private TextBox txtOutputFolder;
        private CheckBox chkCapShowTips;
        private CheckBox chkDelayBfCap;
        private NumericUpDown nudDelayBfcap;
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
        private Label lblScreenDPI;
        private ComboBox cboDPIType;
        private Label lblDPI;
        private ComboBox cboDPI;
        private ToolTip toolTip;
        private TrackBar tkbJpegQuality;
        private Label lblJpegNum;
        private Label lblJpegText;
        private CheckBox chkOpenWebPage;

        /// <summary>
        /// The dialog ShowForm has open, or null. It is set before ShowDialog blocks and cleared in
        /// the finally block, so a second call while the dialog is open only brings that dialog to
        /// the front.
        /// </summary>
        private static OptionsForm showingInstance;

        public static void ShowForm(Form owner, OptionTab showingTab = OptionTab.General)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }
            try
            {
                var frm = new OptionsForm();
                showingInstance = frm;

                frm.SetShowingTab(showingTab);
                // Without a visible, non-minimized owner, the dialog is shown unowned and centred
                // on the screen; otherwise owner owns it and it is centred on owner.
                if (owner == null || !owner.Visible || owner.WindowState == FormWindowState.Minimized)
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                }
                else
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(owner);
                }

            }
            finally
            {
                // Runs whether ShowDialog returns or throws, so a failed show never blocks later
                // calls.
                if (showingInstance != null) showingInstance.Dispose();
                showingInstance = null;
            }
        }

        /// <summary>
        /// Fills cboCtrl with one item per dataArray entry, using the matching showingArray text
        /// when that array is given, and selects the entry whose ToString equals curValue ignoring
        /// case (the last one if several match). It returns curValue when found. Otherwise, with
        /// fix set, it selects defaultValue if present and returns defaultValue; without fix it
        /// returns curValue with nothing selected. Example: data PNG, JPG, BMP with current "gif"
        /// and default "PNG" selects index 0 and returns "PNG". Callers write a changed result back
        /// to AppConfig.
        /// </summary>
        public static T LoadItemsWithFix<T>(ref ComboBox cboCtrl, T[] dataArray, T curValue, T defaultValue, string[] showingArray = null, bool fix = true)
        {
            cboCtrl.Items.Clear();

            // With a label array of the wrong length, the combo is left empty and curValue is
            // returned unchanged.
            if (showingArray != null && (dataArray.Length != showingArray.Length))
            {
                return curValue;
            }

            for (var i = 0; i < dataArray.Length; i++)
            {
                if (showingArray != null)
                {
                    cboCtrl.Items.Add(showingArray[i]);
                }
                else
                {
                    cboCtrl.Items.Add(dataArray[i].ToString());
                }
                // curValue is converted with ToString on every pass, so it must be non-null
                // whenever dataArray has entries.
                if (dataArray[i].ToString().ToLower() == curValue.ToString().ToLower())
                {
                    cboCtrl.SelectedIndex = i;
                }
            }

            if (cboCtrl.SelectedIndex != -1)
            {
                return curValue;
            }

            if (fix)
            {
                for (var i = 0; i < dataArray.Length; i++)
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

        /// <summary>
        /// Editable HotkeyInfo entries in the same order as the lsboxHotkeys items;
        /// UpdateHotkeyShowing changes their Key strings and SaveHotkeys copies them into
        /// AppConfig.
        /// </summary>
        List<HotkeyInfo> hotkeysList = new List<HotkeyInfo>();
        public enum OptionTab { General, Screenshot, Recording }

        private OptionsForm()
        {
            this.InitializeComponent();

            // Overrides the designer font and rescales the tab headers and the shortcut list
            // through DpiProcessor, so these lines must run after InitializeComponent.
            this.Font = Fonts.Font12;
            this.tabMain.ItemSize = DpiProcessor.GetScaledSize(this.tabMain.ItemSize);

            //hotkeys
            this.lsboxHotkeys.Size = DpiProcessor.GetScaledSize(264, 136);
            this.lsboxHotkeys.ItemHeight = DpiProcessor.GetScaledValue(22, ScaleXY.Y);
            // The enable box sits across the group box's top edge (its top is -1), so it takes the
            // form's background colour.
            this.chkEnableHotkey.BackColor = this.BackColor;

            // Subscribed here and removed in OnClosed; the handler re-captions the whole dialog.
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Values load first. OnLanguageChanged then sets the captions and runs UpdateLayout,
            // which sizes labels from their final text.
            LoadConfigs();

            this.OnLanguageChanged();
            // Any change notifications raised by the AppConfig writes in LoadConfigs come before
            // this subscription, so OnGloableConfigChanged does not see them.
            AppConfig.PropertyChanged += OnGloableConfigChanged;

        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Both shared events are released here, so the closed form stops receiving them.
            LanguageProcessor.LanguageChanged -= OnLanguageChanged;

            AppConfig.PropertyChanged -= OnGloableConfigChanged;
        }

        /// <summary>
        /// Keeps the video format combo in step when RecVideoFileFormat changes while the dialog is
        /// open. The match is exact and case-sensitive, and an unknown value leaves the current
        /// selection.
        /// </summary>
        void OnGloableConfigChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "RecVideoFileFormat")
            {
                for (var i = 0; i < this.cboVideoFileFormats.Items.Count; i++)
                {
                    if (this.cboVideoFileFormats.Items[i].ToString() == AppConfig.RecVideoFileFormat)
                    {
                        this.cboVideoFileFormats.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Settings are copied into AppConfig before UpdateHotkeys is called, so they are already
        /// in AppConfig whichever way it returns. Only a false result closes the dialog with OK and
        /// persists through SaveConfig; true keeps the dialog open on the General tab, where
        /// shortcuts are edited.
        /// </summary>
        private void btnOptOk_Click(object sender, EventArgs e)
        {
            this.SaveConfigs();
            if (!AdvancedCaptureForm.Instance.UpdateHotkeys())
            {
                DialogResult = DialogResult.OK;
                AppConfig.SaveConfig();
            }
            else
            {
                SetShowingTab(OptionTab.General);
            }
        }

        private void lsboxHotkeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            var index = this.lsboxHotkeys.SelectedIndex;
            // Guards against the -1 index raised when the list is cleared or deselected, and
            // against any index beyond hotkeysList.
            if (index < 0 || index >= this.hotkeysList.Count) return;

            var modifiers = HotkeyProcessor.GetHotkeyModifiersFromString(this.hotkeysList[index].Key);
            // The modifier boxes are set before the key. Selecting the key raises
            // cboKeys_SelectedIndexChanged, whose UpdateHotkeyShowing rebuilds the Key string from
            // these boxes. Setting Checked in code does not raise their Click handlers.
            chkCtrl.Checked = (modifiers & Keys.Control) > 0;
            chkShift.Checked = (modifiers & Keys.Shift) > 0;
            chkAlt.Checked = (modifiers & Keys.Alt) > 0;

            var key = HotkeyProcessor.GetKeyFromString(this.hotkeysList[index].Key);
            string keyString = key.ToString().ToLower();
            // Matches ignoring case. A key missing from cboKeys leaves the previous selection in
            // place, and reselecting the same index raises no change event.
            for (int i = 0; i < cboKeys.Items.Count; i++)
            {
                if (cboKeys.Items[i].ToString().ToLower() == keyString)
                {
                    cboKeys.SelectedIndex = i;
                    break;
                }
            }
        }

        private void chkEnableHotkey_CheckedChanged(object sender, EventArgs e)
        {
            // Turns the whole shortcut editor on or off; this handler enables the modifier boxes
            // without looking at whether the key is None.
            var wait = chkEnableHotkey.Checked;
            chkCtrl.Enabled = chkShift.Enabled = chkAlt.Enabled = wait;
            cboKeys.Enabled = wait;
            lsboxHotkeys.Enabled = wait;
        }

        private void chkAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the format label and combo only while auto-save is checked.
            this.lblAutoSaveFormat.Enabled = cboAutoSaveFormat.Enabled = chkAutoSave.Checked;
        }

        private void chkDelayBfCap_CheckedChanged(object sender, EventArgs e)
        {
            this.nudDelayBfcap.Enabled = chkDelayBfCap.Checked;
        }

        private void btnOptCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnResetDialog_Click(object sender, EventArgs e)
        {
            // Sets these three AppConfig flags back to true at once, whether the dialog later ends
            // with OK or Cancel.
            AppConfig.CaptureShowCopyTips = true;
            AppConfig.EditorShowCloseWarning = true;
            AppConfig.RecShowHotkeyReminder = true;

            MessageBoxForm.Show(Lang.Get("CommResetWarnings"), App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cboKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboKeys.SelectedIndex != -1)
            {
                // A None key takes no modifiers, so the boxes are disabled. The text compared is
                // the Keys.None name that LoadHotkeys adds last to the list.
                bool isNone = cboKeys.SelectedItem.ToString() == "None";
                this.chkCtrl.Enabled = this.chkEnableHotkey.Checked && !isNone;
                this.chkShift.Enabled = this.chkEnableHotkey.Checked && !isNone;
                this.chkAlt.Enabled = this.chkEnableHotkey.Checked && !isNone;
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

        /// <summary>
        /// Rebuilds the selected shortcut's Key from the key combo and the modifier boxes. Prefixes
        /// are added innermost first, so the result reads Ctrl+Shift+Alt+key: Ctrl and Alt with F5
        /// gives Alt+F5 and then Ctrl+Alt+F5. A None key ignores the modifiers and stores plain
        /// None. The list text is rewritten through GetShowingKeyName only when the string changes.
        /// </summary>
        private void UpdateHotkeyShowing()
        {
            var index = this.lsboxHotkeys.SelectedIndex;
            if (index < 0 || index >= this.hotkeysList.Count) return;
            if (cboKeys.SelectedIndex == -1) return;

            string newHotkey = cboKeys.SelectedItem.ToString();
            if (newHotkey != "None")
            {
                if (chkAlt.Checked)
                {
                    newHotkey = "Alt+" + newHotkey;
                }
                if (chkShift.Checked)
                {
                    newHotkey = "Shift+" + newHotkey;
                }
                if (chkCtrl.Checked)
                {
                    newHotkey = "Ctrl+" + newHotkey;
                }
            }

            if (this.hotkeysList[index].Key != newHotkey)
            {
                this.hotkeysList[index].Key = newHotkey;
                this.lsboxHotkeys.Items[index] = GetShowingKeyName(this.hotkeysList[index].ShowingText, newHotkey);
            }
        }

        /// <summary>
        /// The browser starts at the folder saved in AppConfig when that folder exists, not at the
        /// text box value. The choice goes only into the read-only text box until
        /// SaveGeneralConfigs copies it on OK.
        /// </summary>
        private void btnAutoSaveFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = Lang.Get("OptionsChooseOutputFolder");
            folderBrowserDialog.ShowNewFolderButton = true;
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;

            if (Directory.Exists(AppConfig.OutputAutoSaveDir))
            {
                folderBrowserDialog.SelectedPath = AppConfig.OutputAutoSaveDir;
            }
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
            {
                txtOutputFolder.Text = folderBrowserDialog.SelectedPath;
            }
            folderBrowserDialog.Dispose();
        }

        private void chkRecIncludeMouse_CheckedChanged(object sender, EventArgs e)
        {
            lnkMouseSetting.Enabled = chkRecIncludeMouse.Checked;
        }

        /// <summary>
        /// Lets through only digits and backspace (character 8) typed into the custom DPI box;
        /// other keystrokes are marked handled and dropped.
        /// </summary>
        private void cboDPI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Index 0 shows the screen DPI as a label and index 1 shows the editable combo. An empty
        /// combo is prefilled with the screen DPI.
        /// </summary>
        private void cboDPIType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblScreenDPI.Visible = cboDPIType.SelectedIndex == 0;
            cboDPI.Visible = cboDPIType.SelectedIndex == 1;
            if (cboDPI.Visible && string.IsNullOrEmpty(cboDPI.Text))
            {
                cboDPI.Text = DpiProcessor.DPIX.ToString();
            }
        }

        /// <summary>
        /// Mirrors the track bar value in the number label.
        /// </summary>
        private void tkbJpegQuality_ValueChanged(object sender, EventArgs e)
        {
            lblJpegNum.Text = tkbJpegQuality.Value.ToString();
        }

        /// <summary>
        /// Each part reads AppConfig into its tab's controls; the cursor option on the Screenshot
        /// tab is loaded with the general settings.
        /// </summary>
        private void LoadConfigs()
        {
            //general
            this.LoadGeneralConfigs();

            //capture
            this.LoadCaptureConfigs();

            //recording
            this.LoadRecordingConfigs();
        }

        /// <summary>
        /// Writes AppConfig in memory only; btnOptOk_Click decides whether to persist.
        /// </summary>
        private void SaveConfigs()
        {
            //general
            this.SaveGeneralConfigs();

            //capture
            this.SaveCaptureConfigs();

            //recording
            this.SaveRecordingConfigs();
        }

        private void LoadGeneralConfigs()
        {
            chkRunWithWindows.Checked = AppConfig.AppAutoRunWhenWindowsStart;
            chkConfirmWhenExit.Checked = AppConfig.AppExitConfirm;
            chkHideInterface.Checked = AppConfig.CaptureHideWhilecapturing;
            chkCapIncludeCursor.Checked = AppConfig.CaptureIncludeCursor;

            chkEnableHotkey.Checked = AppConfig.HotkeyEnabled;
            this.LoadHotkeys();

            txtOutputFolder.Text = AppConfig.OutputAutoSaveDir;
        }

        private void SaveGeneralConfigs()
        {
            // The start-up registration is changed only when the choice differs, so an unchanged
            // setting never calls AutoRunProcessor.
            if (AppConfig.AppAutoRunWhenWindowsStart != chkRunWithWindows.Checked)
            {
                AppConfig.AppAutoRunWhenWindowsStart = chkRunWithWindows.Checked;
                AutoRunProcessor.SetAutoRun(AppConfig.AppAutoRunWhenWindowsStart);
            }
            AppConfig.AppExitConfirm = chkConfirmWhenExit.Checked;
            AppConfig.CaptureIncludeCursor = chkCapIncludeCursor.Checked;
            AppConfig.CaptureHideWhilecapturing = chkHideInterface.Checked;

            AppConfig.HotkeyEnabled = chkEnableHotkey.Checked;
            this.SaveHotkeys();

            AppConfig.OutputAutoSaveDir = txtOutputFolder.Text;
        }

        /// <summary>
        /// Order matters here. cboKeys is filled before the first list item is selected, because
        /// that selection raises lsboxHotkeys_SelectedIndexChanged, which looks the key up in
        /// cboKeys.
        /// </summary>
        private void LoadHotkeys()
        {
            this.hotkeysList.Clear();
            hotkeysList.AddRange(AppMainForm.GetHotkeys());

            this.lsboxHotkeys.Items.Clear();
            for (int i = 0; i < hotkeysList.Count; i++)
            {
                var item = hotkeysList[i];
                string showingText = this.GetShowingKeyName(item.ShowingText, item.Key);
                this.lsboxHotkeys.Items.Add(showingText);
            }
            chkCtrl.Enabled = chkShift.Enabled = chkAlt.Enabled = chkEnableHotkey.Checked;

            // The key choices are PrintScreen, A to Z, F1 to F12 and None, 40 in all. The loops
            // rely on those Keys values being contiguous.
            this.cboKeys.Items.Clear();
            this.cboKeys.Items.Add("PrintScreen");
            for (Keys k = Keys.A; k <= Keys.Z; k++)
            {
                this.cboKeys.Items.Add(k.ToString());
            }
            for (Keys k = Keys.F1; k <= Keys.F12; k++)
            {
                this.cboKeys.Items.Add(k.ToString());
            }
            this.cboKeys.Items.Add(Keys.None.ToString());
            this.cboKeys.Enabled = chkEnableHotkey.Checked;

            if (this.lsboxHotkeys.Items.Count > 0)
            {
                this.lsboxHotkeys.SelectedIndex = 0;
            }
            this.lsboxHotkeys.Enabled = chkEnableHotkey.Checked;
        }

        private void SaveHotkeys()
        {
            // Copies each edited Key into its AppConfig property by Name; null entries and unknown
            // names are skipped.
            foreach (var item in this.hotkeysList)
            {
                if (item == null)
                {
                    continue;
                }
                switch (item.Name)
                {
                    case "QuickSc1":
                        AppConfig.HotkeyQuickScreenshot1 = item.Key;
                        break;
                    case "QuickSc2":
                        AppConfig.HotkeyQuickScreenshot2 = item.Key;
                        break;
                    case "RecStart":
                        AppConfig.HotkeyRecStart = item.Key;
                        break;
                    case "RecStop":
                        AppConfig.HotkeyRecStop = item.Key;
                        break;
                    case "RecPauseResume":
                        AppConfig.HotkeyRecPauseResume = item.Key;
                        break;
                    case "RecToolbarShowHide":
                        AppConfig.HotkeyRecToolbarShowHide = item.Key;
                        break;
                    case "CrossHair":
                        AppConfig.HotkeyCrossHair = item.Key;
                        break;
                    case "ColorPicker":
                        AppConfig.HotkeyColorPicker = item.Key;
                        break;
                    case "ColorPalette":
                        AppConfig.HotkeyColorPalette = item.Key;
                        break;
                    case "WhiteBoard":
                        AppConfig.HotkeyWhiteBoard = item.Key;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the list text: the name alone when no key is set or the value contains None,
        /// otherwise the name followed by the key in brackets, such as (Ctrl+F5).
        /// </summary>
        private string GetShowingKeyName(string hotkeyName, string hotkeyValue)
        {
            string showingText = string.Empty;

            if (string.IsNullOrEmpty(hotkeyValue) || hotkeyValue.Contains("None"))
            {
                showingText = hotkeyName;
            }
            else
            {
                showingText = string.Format("{0} ({1})", hotkeyName, hotkeyValue);
            }

            return showingText;
        }

        private void LoadCaptureConfigs()
        {
            chkCapShowTips.Checked = AppConfig.CaptureShowTips;
            chkDelayBfCap.Checked = AppConfig.CaptureEnableDelay;
            // A stored delay above the control's Maximum is capped at that Maximum so the
            // assignment stays in range.
            this.nudDelayBfcap.Value = AppConfig.CaptureDelayTime > nudDelayBfcap.Maximum ? nudDelayBfcap.Maximum : AppConfig.CaptureDelayTime;
            chkConfirmUpload.Checked = AppConfig.CaptureConfirmBeforeUpload;
            chkOpenWebPage.Checked = AppConfig.UploadOpenScreenshotNet;
            chkNotifyCaptureSaved.Checked = AppConfig.OutputNotifyCaptureSaved;

            this.LoadImageFileFormats();
            chkAutoSave.Checked = AppConfig.OutputAutoSave;
            // Set directly because assigning Checked raises CheckedChanged only when the value
            // actually changes.
            lblAutoSaveFormat.Enabled = cboAutoSaveFormat.Enabled = AppConfig.OutputAutoSave;

            this.LoadDPIs();

            // Clamps the stored quality to 1 to 100, so 0 becomes 1 and 150 becomes 100. This fits
            // the track bar's range, and the clamped value is written back to AppConfig.
            AppConfig.OutputJpegQuality = tkbJpegQuality.Value = CheckJpegQualityValue(AppConfig.OutputJpegQuality);
        }

        private void SaveCaptureConfigs()
        {
            AppConfig.CaptureShowTips = chkCapShowTips.Checked;
            AppConfig.CaptureEnableDelay = chkDelayBfCap.Checked;
            AppConfig.CaptureDelayTime = (int)nudDelayBfcap.Value;
            AppConfig.CaptureConfirmBeforeUpload = chkConfirmUpload.Checked;
            AppConfig.UploadOpenScreenshotNet = chkOpenWebPage.Checked;

            AppConfig.OutputNotifyCaptureSaved = chkNotifyCaptureSaved.Checked;
            AppConfig.OutputAutoSave = chkAutoSave.Checked;
            if (cboAutoSaveFormat.SelectedItem != null)
            {
                // The lower-cased name is looked up through OutputSettings; with no selection the
                // stored format stays.
                AppConfig.OutputAutoSaveFormat = OutputSettings.GetFormatFromName(cboAutoSaveFormat.SelectedItem.ToString().ToLower());
            }

            // PrintDPI 0 means following the screen, which LoadDPIs reads back as index 0. A
            // custom entry is stored only if it parses: "300" is saved, empty text leaves the old
            // value, and a typed 0 reloads as the screen option.
            if (cboDPIType.SelectedIndex == 0)
            {
                AppConfig.PrintDPI = 0;
            }
            else
            {
                var dpi = 0;
                if (cboDPIType.SelectedIndex == 1 && int.TryParse(cboDPI.Text, out dpi))
                {
                    AppConfig.PrintDPI = dpi;
                }
            }
            AppConfig.OutputJpegQuality = CheckJpegQualityValue(tkbJpegQuality.Value);
        }

        private void LoadImageFileFormats()
        {
            // The current format is upper-cased before comparison. A result that differs from it
            // means the format was replaced by PNG, which is then written back.
            string curFmt = AppConfig.OutputAutoSaveFormat.ToString().ToUpper();
            string resultFmt = LoadItemsWithFix<string>(ref cboAutoSaveFormat, OutputSettings.GetFileFormatNames(true).ToArray(), curFmt, "PNG");
            if (resultFmt != curFmt)
            {
                AppConfig.OutputAutoSaveFormat = OutputSettings.GetFormatFromName(resultFmt);
            }
        }

        private void LoadDPIs()
        {
            // The screen DPI label shows the integer part of DpiProcessor.DPIX.
            lblScreenDPI.Text = ((int)DpiProcessor.DPIX).ToString();
            cboDPIType.Items.Clear();
            cboDPIType.Items.Add(Lang.Get("SameAsScreen"));
            cboDPIType.Items.Add(Lang.Get("CommCustom"));

            cboDPI.Items.Clear();
            foreach (var dpi in new[] { 96, 120, 150, 200, 250, 300, 350, 400, 500, 600 })
            {
                cboDPI.Items.Add(dpi.ToString());
            }

            // SelectedIndex is set before Text because the change handler fills an empty combo
            // with the screen DPI; the stored custom value then overwrites it.
            if (AppConfig.PrintDPI > 0)
            {
                cboDPIType.SelectedIndex = 1;
                cboDPI.Text = AppConfig.PrintDPI.ToString();
            }
            else
            {
                cboDPIType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clamps to the 1 to 100 range that the track bar also uses.
        /// </summary>
        private int CheckJpegQualityValue(int val)
        {
            if (val < 1)
            {
                return 1;
            }
            else if (val > 100)
            {
                return 100;
            }
            return val;
        }

        private void LoadRecordingConfigs()
        {
            chkShowCountdown.Checked = AppConfig.RecShowCountdown;
            chkBeep.Checked = AppConfig.RecBeepOnStartStop;
            chkShowBoundary.Checked = AppConfig.RecShowBoundary;
            chkShowRecToolbar.Checked = AppConfig.RecShowRecordingToolbar;
            chkRecIncludeMouse.Checked = AppConfig.RecIncludeMouse;
            // Set directly as well, since CheckedChanged fires only on a real change.
            lnkMouseSetting.Enabled = AppConfig.RecIncludeMouse;

            // An unknown stored format is replaced by MP4 in both the combo and AppConfig.
            AppConfig.RecVideoFileFormat = LoadItemsWithFix<string>(ref cboVideoFileFormats, RecordEnv.VideoFileFormats, AppConfig.RecVideoFileFormat, "MP4");
        }

        private void SaveRecordingConfigs()
        {
            AppConfig.RecShowCountdown = chkShowCountdown.Checked;
            AppConfig.RecBeepOnStartStop = chkBeep.Checked;
            AppConfig.RecShowBoundary = chkShowBoundary.Checked;
            AppConfig.RecShowRecordingToolbar = chkShowRecToolbar.Checked;
            AppConfig.RecIncludeMouse = chkRecIncludeMouse.Checked;
            if (this.cboVideoFileFormats.SelectedItem != null)
            {
                AppConfig.RecVideoFileFormat = this.cboVideoFileFormats.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Each settings link opens its dialog modally, owned by this form, and disposes it when
        /// the dialog closes.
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
            using (var frm = new AudioSettingForm())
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
        /// Relies on the designer's tab order of General, Screenshot, Recording; values outside the
        /// enum fall back to General.
        /// </summary>
        public void SetShowingTab(OptionTab tab)
        {
            switch (tab)
            {
                case OptionTab.Screenshot:
                    tabMain.SelectedTab = tabMain.TabPages[1];
                    break;
                case OptionTab.Recording:
                    tabMain.SelectedTab = tabMain.TabPages[2];
                    break;
                case OptionTab.General:
                default:
                    tabMain.SelectedTab = tabMain.TabPages[0];
                    break;
            }
        }

        /// <summary>
        /// Repositions controls after captions change. Checkbox and label widths come from their
        /// preferred sizes, each following control starts just to the right, and combos are centred
        /// vertically on their label. For the format combo, a label at top 251 with height 17 gives
        /// a centre of 259, so a combo of preferred height 25 goes to 247. Layout is suspended so
        /// all moves apply together.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();
            this.btnResetDialog.UpdateWidth();

            var offsetX = DpiProcessor.GetScaledValue(8, ScaleXY.X);
            // The JPEG label, track bar and number are laid out left to right with a scaled
            // 8-pixel gap.
            tkbJpegQuality.Left = lblJpegText.Right + offsetX;
            lblJpegNum.Left = tkbJpegQuality.Right + offsetX;

            chkDelayBfCap.Width = chkDelayBfCap.PreferredSize.Width + 10;
            nudDelayBfcap.Left = chkDelayBfCap.Right + 2;
            nudDelayBfcap.Top = chkDelayBfCap.Top + chkDelayBfCap.Height / 2 - nudDelayBfcap.PreferredHeight / 2;

            btnAutoSaveFolder.Top = txtOutputFolder.Top;
            btnAutoSaveFolder.Height = txtOutputFolder.PreferredHeight;

            lblAutoSaveFormat.Width = lblAutoSaveFormat.PreferredWidth + 10;
            cboAutoSaveFormat.Left = lblAutoSaveFormat.Right + 2;
            cboAutoSaveFormat.Top = lblAutoSaveFormat.Top + lblAutoSaveFormat.Height / 2 - cboAutoSaveFormat.PreferredHeight / 2;
            int top = lblDPI.Top + lblDPI.Height / 2;
            cboDPIType.Top = top - cboDPIType.PreferredHeight / 2;
            lblScreenDPI.Top = lblDPI.Top;
            cboDPI.Top = top - cboDPI.PreferredHeight / 2;
            cboDPI.Left = lblScreenDPI.Left;

            lblVideoFileFmt.Width = lblVideoFileFmt.PreferredWidth + 10;
            cboVideoFileFormats.Left = lblVideoFileFmt.Right + 2;
            cboVideoFileFormats.Top = lblVideoFileFmt.Top + lblVideoFileFmt.Height / 2 - cboVideoFileFormats.PreferredHeight / 2;

            this.btnResetDialog.UpdateWidth();
            this.ResumeLayout();
        }

        /// <summary>
        /// Reloads every caption from Lang for the current language and ends with UpdateLayout,
        /// since new text changes the widths that UpdateLayout measures.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = Lang.Get("CommOptions");
            this.btnResetDialog.Text = Lang.Get("ButtonResetWarnings");
            this.btnOptOk.Text = Lang.Get("ButtonOK");
            this.btnOptCancel.Text = Lang.Get("ButtonCancel");

            //general
            this.tabGeneral.Text = Lang.Get("OptionsGeneral");
            this.tabScreenshot.Text = Lang.Get("OptionsScreenshot");
            this.tabRecording.Text = Lang.Get("OptionsRecording");

            this.chkRunWithWindows.Text = Lang.Get("OptionsAutoStart");
            this.chkConfirmWhenExit.Text = Lang.Get("OptionsConfirmQuit");
            this.chkHideInterface.Text = Lang.Get("OptionsHideInterface");
            this.chkCapIncludeCursor.Text = Lang.Get("OptionsIncludeCursor");
            this.chkEnableHotkey.Text = Lang.Get("OptionsHotkeyEnable");
            this.lblOutputDir.Text = Lang.Get("OptionsDefaultOutputDir");

            //capture
            this.chkCapShowTips.Text = Lang.Get("OptionsShowTips");
            this.chkDelayBfCap.Text = Lang.Get("OptionsDelay");
            this.chkConfirmUpload.Text = Lang.Get("OptionsConfirmBeforeUpload");
            this.chkOpenWebPage.Text = Lang.Get("OpenWebpage");
            this.chkNotifyCaptureSaved.Text = Lang.Get("OptionsNotifyCaptureSaved");
            this.chkAutoSave.Text = Lang.Get("OptionsAutoSaveToFolder");
            this.lblAutoSaveFormat.Text = Lang.Get("OptionsAutoSaveFormat");
            this.toolTip.SetToolTip(this.lblDPI, Lang.Get("DpiTip"));
            this.lblJpegText.Text = Lang.Get("JpegQuality");

            //recording
            this.chkShowCountdown.Text = Lang.Get("OptionsShowCountdown");
            this.chkBeep.Text = Lang.Get("OptionsBeep");
            this.chkShowBoundary.Text = Lang.Get("OptionsShowBoundary");
            this.chkShowRecToolbar.Text = Lang.Get("OptionsShowToolbar");
            this.chkRecIncludeMouse.Text = Lang.Get("OptionsIncludeCursor");
            this.lblVideoFileFmt.Text = Lang.Get("OptionsVideoFormat");
            this.gpboxAdv.Text = Lang.Get("OptionsAdvanced");
            this.lnkMouseSetting.Text = Lang.Get("OptionsMouseStyleSettings");
            this.lnkAudioInputSettings.Text = Lang.Get("OptionsAudioInputSettings");
            this.lnkAdvancedVideoSettings.Text = Lang.Get("OptionsAdvVideoSettings");

            this.UpdateLayout();
        }

        #region WinForm Designer


        /// <summary>
        /// Disposes the designer components, including the tool tip, before disposing the base
        /// form.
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
        /// Builds the control tree. Tab pages are added in the order SetShowingTab expects, and OK
        /// and Cancel serve as the Accept and Cancel buttons. The custom DPI combo and the screen
        /// DPI label start hidden until cboDPIType selects one. The track bar's 1 to 100 range
        /// matches CheckJpegQualityValue.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.chkOpenWebPage = new System.Windows.Forms.CheckBox();
            this.tkbJpegQuality = new System.Windows.Forms.TrackBar();
            this.lblJpegNum = new System.Windows.Forms.Label();
            this.lblJpegText = new System.Windows.Forms.Label();
            this.cboDPI = new System.Windows.Forms.ComboBox();
            this.lblScreenDPI = new System.Windows.Forms.Label();
            this.cboDPIType = new System.Windows.Forms.ComboBox();
            this.lblDPI = new System.Windows.Forms.Label();
            this.chkCapIncludeCursor = new System.Windows.Forms.CheckBox();
            this.lblAutoSaveFormat = new System.Windows.Forms.Label();
            this.cboAutoSaveFormat = new System.Windows.Forms.ComboBox();
            this.chkAutoSave = new System.Windows.Forms.CheckBox();
            this.chkNotifyCaptureSaved = new System.Windows.Forms.CheckBox();
            this.chkConfirmUpload = new System.Windows.Forms.CheckBox();
            this.chkDelayBfCap = new System.Windows.Forms.CheckBox();
            this.nudDelayBfcap = new System.Windows.Forms.NumericUpDown();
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
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabMain.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBoxHotkey.SuspendLayout();
            this.tabScreenshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbJpegQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayBfcap)).BeginInit();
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
            this.tabMain.Size = new System.Drawing.Size(511, 428);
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
            this.tabGeneral.Size = new System.Drawing.Size(503, 392);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // btnAutoSaveFolder
            // 
            this.btnAutoSaveFolder.Location = new System.Drawing.Point(454, 351);
            this.btnAutoSaveFolder.Name = "btnAutoSaveFolder";
            this.btnAutoSaveFolder.Size = new System.Drawing.Size(31, 24);
            this.btnAutoSaveFolder.TabIndex = 9;
            this.btnAutoSaveFolder.Text = "...";
            this.btnAutoSaveFolder.UseVisualStyleBackColor = true;
            this.btnAutoSaveFolder.Click += new System.EventHandler(this.btnAutoSaveFolder_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.Location = new System.Drawing.Point(18, 354);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.ReadOnly = true;
            this.txtOutputFolder.Size = new System.Drawing.Size(430, 23);
            this.txtOutputFolder.TabIndex = 8;
            // 
            // lblOutputDir
            // 
            this.lblOutputDir.AutoSize = true;
            this.lblOutputDir.Location = new System.Drawing.Point(18, 324);
            this.lblOutputDir.Name = "lblOutputDir";
            this.lblOutputDir.Size = new System.Drawing.Size(150, 17);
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
            this.groupBoxHotkey.Location = new System.Drawing.Point(18, 132);
            this.groupBoxHotkey.Name = "groupBoxHotkey";
            this.groupBoxHotkey.Size = new System.Drawing.Size(470, 180);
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
            this.lsboxHotkeys.Size = new System.Drawing.Size(264, 136);
            this.lsboxHotkeys.TabIndex = 0;
            this.lsboxHotkeys.SelectedIndexChanged += new System.EventHandler(this.lsboxHotkeys_SelectedIndexChanged);
            // 
            // chkHideInterface
            // 
            this.chkHideInterface.AutoSize = true;
            this.chkHideInterface.Location = new System.Drawing.Point(18, 90);
            this.chkHideInterface.Name = "chkHideInterface";
            this.chkHideInterface.Size = new System.Drawing.Size(170, 21);
            this.chkHideInterface.TabIndex = 4;
            this.chkHideInterface.Text = "Hide interface in capture";
            this.chkHideInterface.UseVisualStyleBackColor = true;
            // 
            // chkConfirmWhenExit
            // 
            this.chkConfirmWhenExit.AutoSize = true;
            this.chkConfirmWhenExit.Location = new System.Drawing.Point(18, 53);
            this.chkConfirmWhenExit.Name = "chkConfirmWhenExit";
            this.chkConfirmWhenExit.Size = new System.Drawing.Size(131, 21);
            this.chkConfirmWhenExit.TabIndex = 3;
            this.chkConfirmWhenExit.Text = "Confirm when exit";
            this.chkConfirmWhenExit.UseVisualStyleBackColor = true;
            // 
            // chkRunWithWindows
            // 
            this.chkRunWithWindows.AutoSize = true;
            this.chkRunWithWindows.Location = new System.Drawing.Point(18, 16);
            this.chkRunWithWindows.Name = "chkRunWithWindows";
            this.chkRunWithWindows.Size = new System.Drawing.Size(170, 21);
            this.chkRunWithWindows.TabIndex = 1;
            this.chkRunWithWindows.Text = "Run when Windows start";
            this.chkRunWithWindows.UseVisualStyleBackColor = true;
            // 
            // tabScreenshot
            // 
            this.tabScreenshot.Controls.Add(this.chkOpenWebPage);
            this.tabScreenshot.Controls.Add(this.tkbJpegQuality);
            this.tabScreenshot.Controls.Add(this.lblJpegNum);
            this.tabScreenshot.Controls.Add(this.lblJpegText);
            this.tabScreenshot.Controls.Add(this.cboDPI);
            this.tabScreenshot.Controls.Add(this.lblScreenDPI);
            this.tabScreenshot.Controls.Add(this.cboDPIType);
            this.tabScreenshot.Controls.Add(this.lblDPI);
            this.tabScreenshot.Controls.Add(this.chkCapIncludeCursor);
            this.tabScreenshot.Controls.Add(this.lblAutoSaveFormat);
            this.tabScreenshot.Controls.Add(this.cboAutoSaveFormat);
            this.tabScreenshot.Controls.Add(this.chkAutoSave);
            this.tabScreenshot.Controls.Add(this.chkNotifyCaptureSaved);
            this.tabScreenshot.Controls.Add(this.chkConfirmUpload);
            this.tabScreenshot.Controls.Add(this.chkDelayBfCap);
            this.tabScreenshot.Controls.Add(this.nudDelayBfcap);
            this.tabScreenshot.Controls.Add(this.chkCapShowTips);
            this.tabScreenshot.Location = new System.Drawing.Point(4, 32);
            this.tabScreenshot.Name = "tabScreenshot";
            this.tabScreenshot.Padding = new System.Windows.Forms.Padding(3);
            this.tabScreenshot.Size = new System.Drawing.Size(503, 392);
            this.tabScreenshot.TabIndex = 1;
            this.tabScreenshot.Text = "Screenshot";
            this.tabScreenshot.UseVisualStyleBackColor = true;
            // 
            // chkOpenWebPage
            // 
            this.chkOpenWebPage.AutoSize = true;
            this.chkOpenWebPage.Location = new System.Drawing.Point(18, 118);
            this.chkOpenWebPage.Name = "chkOpenWebPage";
            this.chkOpenWebPage.Size = new System.Drawing.Size(306, 21);
            this.chkOpenWebPage.TabIndex = 28;
            this.chkOpenWebPage.Text = "Open the ScreenShot webpage after  uploading";
            this.chkOpenWebPage.UseVisualStyleBackColor = true;
            // 
            // tkbJpegQuality
            // 
            this.tkbJpegQuality.BackColor = System.Drawing.Color.White;
            this.tkbJpegQuality.LargeChange = 20;
            this.tkbJpegQuality.Location = new System.Drawing.Point(154, 340);
            this.tkbJpegQuality.Maximum = 100;
            this.tkbJpegQuality.Minimum = 1;
            this.tkbJpegQuality.Name = "tkbJpegQuality";
            this.tkbJpegQuality.Size = new System.Drawing.Size(129, 45);
            this.tkbJpegQuality.SmallChange = 10;
            this.tkbJpegQuality.TabIndex = 27;
            this.tkbJpegQuality.TickFrequency = 20;
            this.tkbJpegQuality.Value = 1;
            this.tkbJpegQuality.ValueChanged += new System.EventHandler(this.tkbJpegQuality_ValueChanged);
            // 
            // lblJpegNum
            // 
            this.lblJpegNum.AutoSize = true;
            this.lblJpegNum.Location = new System.Drawing.Point(335, 340);
            this.lblJpegNum.Name = "lblJpegNum";
            this.lblJpegNum.Size = new System.Drawing.Size(29, 17);
            this.lblJpegNum.TabIndex = 26;
            this.lblJpegNum.Text = "100";
            // 
            // lblJpegText
            // 
            this.lblJpegText.AutoSize = true;
            this.lblJpegText.Location = new System.Drawing.Point(15, 340);
            this.lblJpegText.Name = "lblJpegText";
            this.lblJpegText.Size = new System.Drawing.Size(81, 17);
            this.lblJpegText.TabIndex = 25;
            this.lblJpegText.Text = "Jpeg quality:";
            // 
            // cboDPI
            // 
            this.cboDPI.FormattingEnabled = true;
            this.cboDPI.Location = new System.Drawing.Point(335, 292);
            this.cboDPI.Name = "cboDPI";
            this.cboDPI.Size = new System.Drawing.Size(60, 25);
            this.cboDPI.TabIndex = 21;
            this.cboDPI.Visible = false;
            this.cboDPI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboDPI_KeyPress);
            // 
            // lblScreenDPI
            // 
            this.lblScreenDPI.AutoSize = true;
            this.lblScreenDPI.Location = new System.Drawing.Point(300, 295);
            this.lblScreenDPI.Name = "lblScreenDPI";
            this.lblScreenDPI.Size = new System.Drawing.Size(22, 17);
            this.lblScreenDPI.TabIndex = 20;
            this.lblScreenDPI.Text = "96";
            this.lblScreenDPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScreenDPI.Visible = false;
            // 
            // cboDPIType
            // 
            this.cboDPIType.FormattingEnabled = true;
            this.cboDPIType.Location = new System.Drawing.Point(56, 292);
            this.cboDPIType.Name = "cboDPIType";
            this.cboDPIType.Size = new System.Drawing.Size(240, 25);
            this.cboDPIType.TabIndex = 19;
            this.cboDPIType.SelectedIndexChanged += new System.EventHandler(this.cboDPIType_SelectedIndexChanged);
            // 
            // lblDPI
            // 
            this.lblDPI.AutoSize = true;
            this.lblDPI.Location = new System.Drawing.Point(15, 295);
            this.lblDPI.Name = "lblDPI";
            this.lblDPI.Size = new System.Drawing.Size(35, 17);
            this.lblDPI.TabIndex = 18;
            this.lblDPI.Text = "DPI :";
            this.lblDPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCapIncludeCursor
            // 
            this.chkCapIncludeCursor.AutoSize = true;
            this.chkCapIncludeCursor.Location = new System.Drawing.Point(18, 186);
            this.chkCapIncludeCursor.Name = "chkCapIncludeCursor";
            this.chkCapIncludeCursor.Size = new System.Drawing.Size(172, 21);
            this.chkCapIncludeCursor.TabIndex = 17;
            this.chkCapIncludeCursor.Text = "Include cursor in capture";
            this.chkCapIncludeCursor.UseVisualStyleBackColor = true;
            // 
            // lblAutoSaveFormat
            // 
            this.lblAutoSaveFormat.AutoSize = true;
            this.lblAutoSaveFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoSaveFormat.Location = new System.Drawing.Point(35, 251);
            this.lblAutoSaveFormat.Name = "lblAutoSaveFormat";
            this.lblAutoSaveFormat.Size = new System.Drawing.Size(149, 17);
            this.lblAutoSaveFormat.TabIndex = 16;
            this.lblAutoSaveFormat.Text = "Autoly saved file format:";
            this.lblAutoSaveFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAutoSaveFormat
            // 
            this.cboAutoSaveFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAutoSaveFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoSaveFormat.FormattingEnabled = true;
            this.cboAutoSaveFormat.Location = new System.Drawing.Point(335, 253);
            this.cboAutoSaveFormat.Name = "cboAutoSaveFormat";
            this.cboAutoSaveFormat.Size = new System.Drawing.Size(77, 25);
            this.cboAutoSaveFormat.TabIndex = 15;
            // 
            // chkAutoSave
            // 
            this.chkAutoSave.AutoSize = true;
            this.chkAutoSave.Location = new System.Drawing.Point(18, 220);
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.Size = new System.Drawing.Size(238, 21);
            this.chkAutoSave.TabIndex = 14;
            this.chkAutoSave.Text = "Auto save captured image to folder:";
            this.chkAutoSave.UseVisualStyleBackColor = true;
            this.chkAutoSave.CheckedChanged += new System.EventHandler(this.chkAutoSave_CheckedChanged);
            // 
            // chkNotifyCaptureSaved
            // 
            this.chkNotifyCaptureSaved.AutoSize = true;
            this.chkNotifyCaptureSaved.Checked = true;
            this.chkNotifyCaptureSaved.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNotifyCaptureSaved.Location = new System.Drawing.Point(18, 152);
            this.chkNotifyCaptureSaved.Name = "chkNotifyCaptureSaved";
            this.chkNotifyCaptureSaved.Size = new System.Drawing.Size(304, 21);
            this.chkNotifyCaptureSaved.TabIndex = 13;
            this.chkNotifyCaptureSaved.Text = "Notify when captured image is copied or saved";
            this.chkNotifyCaptureSaved.UseVisualStyleBackColor = true;
            // 
            // chkConfirmUpload
            // 
            this.chkConfirmUpload.AutoSize = true;
            this.chkConfirmUpload.Location = new System.Drawing.Point(18, 84);
            this.chkConfirmUpload.Name = "chkConfirmUpload";
            this.chkConfirmUpload.Size = new System.Drawing.Size(201, 21);
            this.chkConfirmUpload.TabIndex = 12;
            this.chkConfirmUpload.Text = "Confirm before upload image";
            this.chkConfirmUpload.UseVisualStyleBackColor = true;
            // 
            // chkDelayBfCap
            // 
            this.chkDelayBfCap.AutoSize = true;
            this.chkDelayBfCap.Location = new System.Drawing.Point(18, 50);
            this.chkDelayBfCap.Name = "chkDelayBfCap";
            this.chkDelayBfCap.Size = new System.Drawing.Size(207, 21);
            this.chkDelayBfCap.TabIndex = 11;
            this.chkDelayBfCap.Text = "Capture screen after (Seconds)";
            this.chkDelayBfCap.UseVisualStyleBackColor = true;
            this.chkDelayBfCap.CheckedChanged += new System.EventHandler(this.chkDelayBfCap_CheckedChanged);
            // 
            // nudDelayBfcap
            // 
            this.nudDelayBfcap.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudDelayBfcap.Location = new System.Drawing.Point(235, 47);
            this.nudDelayBfcap.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDelayBfcap.Name = "nudDelayBfcap";
            this.nudDelayBfcap.Size = new System.Drawing.Size(69, 23);
            this.nudDelayBfcap.TabIndex = 10;
            this.nudDelayBfcap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkCapShowTips
            // 
            this.chkCapShowTips.AutoSize = true;
            this.chkCapShowTips.Location = new System.Drawing.Point(18, 16);
            this.chkCapShowTips.Name = "chkCapShowTips";
            this.chkCapShowTips.Size = new System.Drawing.Size(221, 21);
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
            this.tabRecording.Size = new System.Drawing.Size(503, 392);
            this.tabRecording.TabIndex = 2;
            this.tabRecording.Text = "Recording";
            this.tabRecording.UseVisualStyleBackColor = true;
            // 
            // chkRecIncludeMouse
            // 
            this.chkRecIncludeMouse.AutoSize = true;
            this.chkRecIncludeMouse.Location = new System.Drawing.Point(16, 150);
            this.chkRecIncludeMouse.Name = "chkRecIncludeMouse";
            this.chkRecIncludeMouse.Size = new System.Drawing.Size(172, 21);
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
            this.gpboxAdv.Size = new System.Drawing.Size(467, 140);
            this.gpboxAdv.TabIndex = 26;
            this.gpboxAdv.TabStop = false;
            this.gpboxAdv.Text = "Advanced";
            // 
            // lnkMouseSetting
            // 
            this.lnkMouseSetting.AutoSize = true;
            this.lnkMouseSetting.Location = new System.Drawing.Point(13, 32);
            this.lnkMouseSetting.Name = "lnkMouseSetting";
            this.lnkMouseSetting.Size = new System.Drawing.Size(127, 17);
            this.lnkMouseSetting.TabIndex = 23;
            this.lnkMouseSetting.TabStop = true;
            this.lnkMouseSetting.Text = "Mouse style settings";
            this.lnkMouseSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkMouseSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMouseSetting_LinkClicked);
            // 
            // lnkAdvancedVideoSettings
            // 
            this.lnkAdvancedVideoSettings.AutoSize = true;
            this.lnkAdvancedVideoSettings.Location = new System.Drawing.Point(13, 100);
            this.lnkAdvancedVideoSettings.Name = "lnkAdvancedVideoSettings";
            this.lnkAdvancedVideoSettings.Size = new System.Drawing.Size(150, 17);
            this.lnkAdvancedVideoSettings.TabIndex = 25;
            this.lnkAdvancedVideoSettings.TabStop = true;
            this.lnkAdvancedVideoSettings.Text = "Advanced video settings";
            this.lnkAdvancedVideoSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkAdvancedVideoSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAdvancedVideoSettings_LinkClicked);
            // 
            // lnkAudioInputSettings
            // 
            this.lnkAudioInputSettings.AutoSize = true;
            this.lnkAudioInputSettings.Location = new System.Drawing.Point(13, 66);
            this.lnkAudioInputSettings.Name = "lnkAudioInputSettings";
            this.lnkAudioInputSettings.Size = new System.Drawing.Size(124, 17);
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
            this.lblVideoFileFmt.AutoSize = true;
            this.lblVideoFileFmt.Location = new System.Drawing.Point(14, 192);
            this.lblVideoFileFmt.Name = "lblVideoFileFmt";
            this.lblVideoFileFmt.Size = new System.Drawing.Size(88, 17);
            this.lblVideoFileFmt.TabIndex = 20;
            this.lblVideoFileFmt.Text = "Video format:";
            this.lblVideoFileFmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkShowRecToolbar
            // 
            this.chkShowRecToolbar.AutoSize = true;
            this.chkShowRecToolbar.Location = new System.Drawing.Point(16, 117);
            this.chkShowRecToolbar.Name = "chkShowRecToolbar";
            this.chkShowRecToolbar.Size = new System.Drawing.Size(166, 21);
            this.chkShowRecToolbar.TabIndex = 10;
            this.chkShowRecToolbar.Text = "Show recording toolbar";
            this.chkShowRecToolbar.UseVisualStyleBackColor = true;
            // 
            // chkShowBoundary
            // 
            this.chkShowBoundary.AutoSize = true;
            this.chkShowBoundary.Location = new System.Drawing.Point(16, 84);
            this.chkShowBoundary.Name = "chkShowBoundary";
            this.chkShowBoundary.Size = new System.Drawing.Size(179, 21);
            this.chkShowBoundary.TabIndex = 9;
            this.chkShowBoundary.Text = "Show recording boundary";
            this.chkShowBoundary.UseVisualStyleBackColor = true;
            // 
            // chkBeep
            // 
            this.chkBeep.AutoSize = true;
            this.chkBeep.Location = new System.Drawing.Point(16, 51);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(200, 21);
            this.chkBeep.TabIndex = 8;
            this.chkBeep.Text = "Beep on Start/Stop recording";
            this.chkBeep.UseVisualStyleBackColor = true;
            // 
            // chkShowCountdown
            // 
            this.chkShowCountdown.AutoSize = true;
            this.chkShowCountdown.Location = new System.Drawing.Point(16, 18);
            this.chkShowCountdown.Name = "chkShowCountdown";
            this.chkShowCountdown.Size = new System.Drawing.Size(230, 21);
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
            this.btnResetDialog.Location = new System.Drawing.Point(18, 494);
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
            this.btnOptCancel.Location = new System.Drawing.Point(441, 494);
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
            this.btnOptOk.Location = new System.Drawing.Point(345, 494);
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
            this.ClientSize = new System.Drawing.Size(542, 532);
            this.Controls.Add(this.btnResetDialog);
            this.Controls.Add(this.btnOptCancel);
            this.Controls.Add(this.btnOptOk);
            this.Controls.Add(this.tabMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tabMain.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.groupBoxHotkey.ResumeLayout(false);
            this.groupBoxHotkey.PerformLayout();
            this.tabScreenshot.ResumeLayout(false);
            this.tabScreenshot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbJpegQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayBfcap)).EndInit();
            this.tabRecording.ResumeLayout(false);
            this.tabRecording.PerformLayout();
            this.gpboxAdv.ResumeLayout(false);
            this.gpboxAdv.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
