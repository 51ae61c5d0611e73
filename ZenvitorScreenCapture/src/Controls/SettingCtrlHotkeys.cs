/*
 * Lets the user edit the application's global hotkey bindings. A list box shows each action with
 * its current key combination, and three modifier check boxes plus a key drop-down edit the
 * selected entry. The bindings live in hotkeysList, whose indices match the list box items
 * one-to-one, and LoadHotkeys fills both from AppConfig or from built-in defaults. Selecting a row
 * pushes its stored string into the editors, and any editor change rebuilds the string in
 * UpdateHotkeyShowing and writes it back into hotkeysList and the row text. Nothing reaches
 * AppConfig until SaveConfigs copies each entry by name.
 */
#region USING

using Zenvitor.CommUtilities.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion USING

#region NAMESPACE

namespace Zenvitor.ScreenCapture.Controls
{
    #region CLASS SettingCtrlHotkeys

    public class SettingCtrlHotkeys : SettingCtrlBase
    {
        public SettingCtrlHotkeys()
        {
            InitializeComponent();
            // The designer sizes the list box in unscaled pixels, so its size and item height are
            // rescaled here to keep the owner-drawn rows matching the current DPI.
            lsboxHotkeys.Size = DpiProcessor.GetScaledSize(345, 158);
            lsboxHotkeys.ItemHeight = DpiProcessor.GetScaledValue(22, ScaleXY.Y);
            // The selection event is attached to the inner ComboBox of the drop-down, because the
            // designer code wires only the list box, the check boxes and the reset button.
            cboHotKeys.ComboBox.SelectedIndexChanged += new EventHandler(cboKeys_SelectedIndexChanged);
        }

        public override void SaveConfigs()
        {
            SaveHotkeys();
        }

        public override void LoadConfigs()
        {
            // Order matters here. On first load, LoadHotkeys selects row 0 while the drop-down is
            // still empty, so its handler finds no key to match. After LoadCboHotKeys fills the
            // drop-down, selecting row 1 and then row 0 makes SelectedIndexChanged fire again for
            // row 0 and sync the editors. This needs at least two rows, and GetHotkeys always
            // supplies nine.
            LoadHotkeys(false);
            LoadCboHotKeys();
            lsboxHotkeys.SelectedIndex = 1;
            lsboxHotkeys.SelectedIndex = 0;
        }

        public override void Reset()
        {
            base.Reset();
            // The drop-down keeps its items from LoadConfigs, and selecting row 1 and then row 0
            // forces the editors to re-sync with the first default binding.
            LoadHotkeys(true);
            lsboxHotkeys.SelectedIndex = 1;
            lsboxHotkeys.SelectedIndex = 0;
        }

        #region TRANSLATIONS

        protected override void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("OptionsHotkeyEnable");
            // The modifier labels are fixed key names and are not looked up through LangEx.
            chkShift.DescText = "Shift";
            chkCtrl.DescText = "Ctrl";
            chkAlt.DescText = "Alt";
            btnReset.Text = LangEx.Get("Reset");

            UpdateLayout();
        }

        private void UpdateLayout()
        {
            SuspendLayout();
            // Fonts are assigned before any positions are computed, because the AutoSize check
            // boxes and title take their heights from the font, and those heights feed the Top
            // values below.
            btnReset.Font = cboHotKeys.Font = lsboxHotkeys.Font = chkAlt.Font = chkCtrl.Font = chkShift.Font = Fonts.Font12;

            lblTitle.Font = Fonts.Font14;
            cboHotKeys.AutoSize = false;
            cboHotKeys.Height = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            cboHotKeys.ComboBox.ForeColor = Color.FromArgb(52, 52, 52);

            int margin14_y = DpiProcessor.GetScaledValue(14, ScaleXY.Y);
            int margin30_y = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            int margin9_y = DpiProcessor.GetScaledValue(9, ScaleXY.Y);

            // The list box and the first check box share a top edge just under the title. The
            // check boxes, drop-down and reset button then stack downward in one column with a
            // scaled 14-pixel gap.
            chkCtrl.Top = lsboxHotkeys.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue(8, ScaleXY.Y);
            chkShift.Top = chkCtrl.Bottom + margin14_y;
            chkAlt.Top = chkShift.Bottom + margin14_y;
            cboHotKeys.Top = chkAlt.Bottom + margin14_y;
            btnReset.Top = cboHotKeys.Bottom + margin14_y;

            int margin15_x = DpiProcessor.GetScaledValue(15, ScaleXY.X);
            // The editor column sits a scaled 15 pixels to the right of the list box.
            chkCtrl.Left = chkShift.Left = chkAlt.Left = cboHotKeys.Left = btnReset.Left = lsboxHotkeys.Right + margin15_x;
            btnReset.IsCancel = true;
            btnReset.Width = cboHotKeys.Width;
            SetCheckBoxImage();
            // The control's height follows its lowest child, the reset button, plus 5 pixels.
            Height = btnReset.Bottom + 5;
            ResumeLayout();
        }

        private void SetCheckBoxImage()
        {
            ImageCheckBox[] allCheckBoxes = new ImageCheckBox[] { chkAlt, chkCtrl, chkShift };
            for (int i = 0; i < allCheckBoxes.Length; ++i)
            {
                allCheckBoxes[i].CheckedImage = ResMgr.Table.Checked;
                allCheckBoxes[i].UncheckedImage = ResMgr.Table.Check;
            }
        }
        #endregion TRANSLATIONS

        private void lsboxHotkeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = lsboxHotkeys.SelectedIndex;
            // This guards against no selection (-1) and against a row with no matching entry in
            // hotkeysList.
            if (index < 0 || index >= hotkeysList.Count)
            {
                return;
            }
            // The parsed value is masked against Keys.Control, Keys.Shift and Keys.Alt, and each
            // result sets one check box.
            Keys tempKey = HotkeyProcessor.GetHotkeyModifiersFromString(hotkeysList[index].Key);
            chkCtrl.Checked = (tempKey & Keys.Control) > 0;
            chkShift.Checked = (tempKey & Keys.Shift) > 0;
            chkAlt.Checked = (tempKey & Keys.Alt) > 0;
            Keys tempKey2 = HotkeyProcessor.GetKeyFromString(hotkeysList[index].Key);
            // The main key is matched to a drop-down item by lower-cased text. For example, Keys.Q
            // gives "q", which matches item "Q" at index 17. If no item matches, the drop-down
            // keeps its previous selection.
            string tempKeyString = tempKey2.ToString().ToLower();

            for (int i = 0; i < cboHotKeys.ComboBox.Items.Count; i++)
            {
                if (cboHotKeys.ComboBox.Items[i].ToString().ToLower() == tempKeyString)
                {
                    // Changing the index raises cboKeys_SelectedIndexChanged and so calls
                    // UpdateHotkeyShowing, which rebuilds the string from the check boxes. The
                    // boxes are set above first so the rebuilt string carries this row's
                    // modifiers.
                    cboHotKeys.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        private void UpdateHotkeyShowing()
        {
            int index = lsboxHotkeys.SelectedIndex;
            if (index < 0 || index >= hotkeysList.Count)
            {
                return;
            }
            if (cboHotKeys.ComboBox.SelectedIndex == -1)
            {
                return;
            }
            string tempString = cboHotKeys.ComboBox.SelectedItem.ToString();
            // "None" means unbound, so modifiers are dropped and "None" is stored whatever the
            // check boxes show.
            if (tempString != "None")
            {
                // Prefixes are prepended in the order Alt, Shift, Ctrl, so the final text reads
                // Ctrl+Shift+Alt+Key. For example, Ctrl and Alt checked with F8 gives "Alt+F8" and
                // then "Ctrl+Alt+F8".
                if (chkAlt.Checked)
                {
                    tempString = "Alt+" + tempString;
                }
                if (chkShift.Checked)
                {
                    tempString = "Shift+" + tempString;
                }
                if (chkCtrl.Checked)
                {
                    tempString = "Ctrl+" + tempString;
                }

            }

            // if the value changes, refresh the ListBoxEx
            if (hotkeysList[index].Key != tempString)
            {
                // The edited value stays in hotkeysList until SaveConfigs copies it to AppConfig.
                // The row text is replaced at the same index so the list and the list box stay
                // aligned.
                hotkeysList[index].Key = tempString;

                lsboxHotkeys.Items[index] = GetShowingKeyName(hotkeysList[index].ShowingText, tempString);
                lsboxHotkeys.Invalidate();
            }
        }

        #region PRIVATES

        /// <summary>
        /// Rebuilds hotkeysList and the list box items in the same order, so index i of each refers
        /// to the same binding. isReset chooses the built-in defaults over the saved AppConfig
        /// values.
        /// </summary>
        private void LoadHotkeys(bool isReset)
        {
            hotkeysList.Clear();
            hotkeysList.AddRange(GetHotkeys(isReset));
            lsboxHotkeys.Items.Clear();
            for (int i = 0; i < hotkeysList.Count; i++)
            {
                HotkeyInfo tempInfo = hotkeysList[i];
                string name = GetShowingKeyName(tempInfo.ShowingText, tempInfo.Key);
                lsboxHotkeys.Items.Add(name);
            }
            if (lsboxHotkeys.Items.Count > 0)
            {
                // Selecting row 0 runs lsboxHotkeys_SelectedIndexChanged, so the editors show the
                // first binding if the drop-down is already filled.
                lsboxHotkeys.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the drop-down with 40 items: PrintScreen at 0, A–Z at 1–26, F1–F12 at 27–38 and
        /// "None" last at 39. The loops rely on the Keys values of A–Z and of F1–F12 being
        /// consecutive.
        /// </summary>
        private void LoadCboHotKeys()
        {
            cboHotKeys.ComboBox.Items.Clear();
            cboHotKeys.ComboBox.Items.Add(Keys.PrintScreen.ToString());

            for (Keys key = Keys.A; key <= Keys.Z; key++)
            {
                cboHotKeys.ComboBox.Items.Add(key.ToString());
            }
            for (Keys key = Keys.F1; key <= Keys.F12; key++)
            {
                cboHotKeys.ComboBox.Items.Add(key.ToString());
            }

            // "None" is a plain string rather than a Keys name, and UpdateHotkeyShowing and
            // GetShowingKeyName treat it as an unbound hotkey.
            cboHotKeys.ComboBox.Items.Add("None");
        }

        private void SaveHotkeys()
        {
            foreach (HotkeyInfo info in hotkeysList)
            {
                if (info == null)
                {
                    continue;
                }
                // Each entry's Name selects which AppConfig property receives its key string, and
                // names with no matching case are ignored.
                switch (info.Name)
                {
                    case "QuickSc1":
                        AppConfig.HotkeyQuickScreenshot1 = info.Key;
                        break;
                    case "QuickSc2":
                        AppConfig.HotkeyQuickScreenshot2 = info.Key;
                        break;
                    case "RecStartStop":
                        AppConfig.HotkeyRecStartStop = info.Key;
                        break;
                    case "RecStop":
                        AppConfig.HotkeyRecStop = info.Key;
                        break;
                    case "RecPauseResume":
                        AppConfig.HotkeyRecPauseResume = info.Key;
                        break;
                    case "RecToolbarShowHide":
                        AppConfig.HotkeyRecToolbarShowHide = info.Key;
                        break;
                    case "CrossHair":
                        AppConfig.HotkeyCrossHair = info.Key;
                        break;
                    case "ColorPicker":
                        AppConfig.HotkeyColorPicker = info.Key;
                        break;
                    case "ColorPalette":
                        AppConfig.HotkeyColorPalette = info.Key;
                        break;
                    case "WhiteBoard":
                        AppConfig.HotkeyWhiteBoard = info.Key;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns a fresh list of nine bindings whose order fixes their list box positions. With
        /// isReset true it uses the built-in values PrintScreen, Ctrl+Q, F7, F8 and F9, with "None"
        /// for the rest; otherwise each value comes from AppConfig. The suffixes 1 and 2 tell the
        /// two capture entries apart.
        /// </summary>
        private List<HotkeyInfo> GetHotkeys(bool isReset)
        {
            return new List<HotkeyInfo>()
            {
                new HotkeyInfo("QuickSc1", LangEx.Get("AdvancedCaptureCapture") + "1", isReset ? Keys.PrintScreen.ToString() : AppConfig.HotkeyQuickScreenshot1),
                new HotkeyInfo("QuickSc2", LangEx.Get("AdvancedCaptureCapture") + "2", isReset ? "Ctrl+Q" : AppConfig.HotkeyQuickScreenshot2),
                new HotkeyInfo("RecStartStop", LangEx.Get("RecordStartStop"), isReset ? "F7" : AppConfig.HotkeyRecStartStop),
                new HotkeyInfo("RecPauseResume", LangEx.Get("OptionsHotkeyPauseRecording"), isReset ? "F8" : AppConfig.HotkeyRecPauseResume),
                new HotkeyInfo("RecToolbarShowHide", LangEx.Get("OptionsHotkeyShowRecToolbar"), isReset ? "F9" : AppConfig.HotkeyRecToolbarShowHide),
                new HotkeyInfo("CrossHair", LangEx.Get("AdvancedCaptureCrossHair"), isReset ? "None" : AppConfig.HotkeyCrossHair),
                new HotkeyInfo("ColorPicker", LangEx.Get("AdvancedCaptureColorPicker"), isReset ? "None" : AppConfig.HotkeyColorPicker),
                new HotkeyInfo("ColorPalette", LangEx.Get("AdvancedCaptureColorPalette"), isReset ? "None" : AppConfig.HotkeyColorPalette),
                new HotkeyInfo("WhiteBoard", LangEx.Get("AdvancedCaptureWhiteBoard"), isReset ? "None" : AppConfig.HotkeyWhiteBoard)
            };
        }

        /// <summary>
        /// Builds the row text. For example, name "X" with "Ctrl+Q" gives "X (Ctrl+Q)", while a
        /// null or empty value, or one containing "None", shows the name alone.
        /// </summary>
        private string GetShowingKeyName(string hotkeyName, string hotkeyValue)
        {
            if (string.IsNullOrEmpty(hotkeyValue) || hotkeyValue.Contains("None"))
            {
                return hotkeyName;
            }
            else
            {
                return string.Format("{0} ({1})", hotkeyName, hotkeyValue);
            }
        }

        private void cboKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboHotKeys.ComboBox.SelectedIndex == -1)
            {
                return;
            }
            UpdateHotkeyShowing();
        }

        /// <summary>
        /// Each modifier click rebuilds the selected row's string from the current editor states.
        /// </summary>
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
        #endregion PRIVATES

        /// <summary>
        /// Holds the bindings shown in lsboxHotkeys, index-aligned with its items. Only LoadHotkeys
        /// fills it, and UpdateHotkeyShowing edits it in place.
        /// </summary>
        private List<HotkeyInfo> hotkeysList = new List<HotkeyInfo>();
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Restores the defaults in the editor only; AppConfig stays unchanged until
            // SaveConfigs runs.
            LoadHotkeys(true);
        }

        #region DESIGNER

        private IContainer components;
        private Label lblTitle;
        private RoundDropDownList cboHotKeys;
        private ImageCheckBox chkAlt;
        private ImageCheckBox chkShift;
        private ImageCheckBox chkCtrl;
        private ListBoxEx lsboxHotkeys;
        private CustomButton btnReset;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingCtrlHotkeys));
            lblTitle = new Label();
            cboHotKeys = new RoundDropDownList();
            chkAlt = new ImageCheckBox();
            chkShift = new ImageCheckBox();
            chkCtrl = new ImageCheckBox();
            lsboxHotkeys = new ListBoxEx();
            btnReset = new CustomButton();
            SuspendLayout();

            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(31, 25);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(47, 12);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Hotkeys";

            cboHotKeys.Location = new Point(384, 114);
            cboHotKeys.Name = "cboHotKeys";
            cboHotKeys.Size = new Size(106, 20);
            cboHotKeys.TabIndex = 17;

            chkAlt.AutoSize = true;
            chkAlt.Checked = false;
            chkAlt.CheckedImage = (Image)resources.GetObject("chkAlt.CheckedImage");
            chkAlt.CheckOnClick = true;
            chkAlt.Cursor = Cursors.Hand;
            chkAlt.DescText = "Alt";
            chkAlt.HoverCheckedImg = null;
            chkAlt.HoverUncheckedImg = null;
            chkAlt.Location = new Point(384, 81);
            chkAlt.Name = "chkAlt";
            chkAlt.Size = new Size(46, 16);
            chkAlt.TabIndex = 16;
            chkAlt.UncheckedImage = (Image)resources.GetObject("chkAlt.UncheckedImage");
            chkAlt.Click += new EventHandler(chkAlt_Click);

            chkShift.AutoSize = true;
            chkShift.Checked = false;
            chkShift.CheckedImage = (Image)resources.GetObject("chkShift.CheckedImage");
            chkShift.CheckOnClick = true;
            chkShift.Cursor = Cursors.Hand;
            chkShift.DescText = "Shift";
            chkShift.HoverCheckedImg = null;
            chkShift.HoverUncheckedImg = null;
            chkShift.Location = new Point(384, 59);
            chkShift.Name = "chkShift";
            chkShift.Size = new Size(58, 16);
            chkShift.TabIndex = 15;
            chkShift.UncheckedImage = (Image)resources.GetObject("chkShift.UncheckedImage");
            chkShift.Click += new EventHandler(chkShift_Click);

            chkCtrl.AutoSize = true;
            chkCtrl.Checked = false;
            chkCtrl.CheckedImage = (Image)resources.GetObject("chkCtrl.CheckedImage");
            chkCtrl.CheckOnClick = true;
            chkCtrl.Cursor = Cursors.Hand;
            chkCtrl.DescText = "Ctrl";
            chkCtrl.HoverCheckedImg = null;
            chkCtrl.HoverUncheckedImg = null;
            chkCtrl.Location = new Point(384, 26);
            chkCtrl.Name = "chkCtrl";
            chkCtrl.Size = new Size(52, 16);
            chkCtrl.TabIndex = 14;
            chkCtrl.UncheckedImage = (Image)resources.GetObject("chkCtrl.UncheckedImage");
            chkCtrl.Click += new EventHandler(chkCtrl_Click);

            lsboxHotkeys.DrawMode = DrawMode.OwnerDrawFixed;
            lsboxHotkeys.FormattingEnabled = true;
            lsboxHotkeys.ItemHeight = 22;
            lsboxHotkeys.Location = new Point(64, 26);
            lsboxHotkeys.Name = "lsboxHotkeys";
            lsboxHotkeys.Size = new Size(345, 158);
            lsboxHotkeys.TabIndex = 13;
            lsboxHotkeys.SelectedIndexChanged += new EventHandler(lsboxHotkeys_SelectedIndexChanged);

            btnReset.BackColor = Color.FromArgb(162, 162, 162);
            btnReset.FlatStyle = FlatStyle.Flat;
            btnReset.ForeColor = Color.FromArgb(153, 153, 153);
            btnReset.IsCancel = true;
            btnReset.Location = new Point(384, 156);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(85, 28);
            btnReset.TabIndex = 18;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = false;
            btnReset.Click += new EventHandler(btnReset_Click);

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            Controls.Add(btnReset);
            Controls.Add(cboHotKeys);
            Controls.Add(chkAlt);
            Controls.Add(chkShift);
            Controls.Add(chkCtrl);
            Controls.Add(lsboxHotkeys);
            Controls.Add(lblTitle);
            Name = "SettingCtrlHotkeys";
            Size = new Size(560, 212);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion DESIGNER
    }
    #endregion CLASS SettingCtrlHotkeys
}
#endregion NAMESPACE
