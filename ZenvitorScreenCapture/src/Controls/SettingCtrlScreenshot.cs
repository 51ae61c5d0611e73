/*
 * A settings panel for screenshot options that copies capture, output-format, print-DPI,
 * JPEG-quality and delay values between AppConfig and its controls. LoadConfigs fills the format
 * and DPI lists and sets every control from AppConfig. SaveConfigs reads the controls back,
 * clamping the quality and leaving a setting unchanged when its text does not parse.
 * OnLanguageChanged sets the localized texts and then calls UpdateLayout, which stacks the rows
 * below the title using DPI-scaled gaps and sizes the panel to fit. LoadDPIs and SaveConfigs share
 * one rule: index 0 of the DPI-type list means screen DPI and is stored as 0.
 */
using Zenvitor.ScreenCaptureImage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Supplies this panel's overrides of SettingCtrlBase's SaveConfigs, LoadConfigs, Reset and
    /// OnLanguageChanged.
    /// </summary>
    public class SettingCtrlScreenshot : SettingCtrlBase
    {
        // Fields
        private IContainer components;
        private Label lblTitle;
        private ImageCheckBox ichkHideSelf;
        private ImageCheckBox ichkIncludeCursor;
        private ImageCheckBox ichkDelay;
        /// <summary>
        /// Its SettingVolumeValue holds JPEG quality as a fraction from 0 to 1. LoadConfigs and
        /// SaveConfigs convert that fraction to and from a percent in 1..100.
        /// </summary>
        private VolumeLevelingProgressBar pgbJPGQuality;
        private Label lblJPG;
        private RoundDropDownList cboOutputType;
        private Label lblOutputType;
        /// <summary>
        /// Entry 0 stands for screen DPI. The later entries are the fixed DPI values as text.
        /// </summary>
        private RoundDropDownList cboDPIType;
        private Label lblDPI;
        /// <summary>
        /// Shows the screen's horizontal DPI as a whole number. It is visible only while entry 0 of
        /// cboDPIType is selected.
        /// </summary>
        private Label lblScreenDPI;
        /// <summary>
        /// Holds the same DPI values as cboDPIType without the screen entry. Its KeyPress handler
        /// admits only digits and backspace.
        /// </summary>
        private RoundDropDownList cboDPI;
        /// <summary>
        /// Holds the delay in seconds as text, with a designer MaxLength of 4. SaveConfigs stores
        /// it only when it parses as an integer.
        /// </summary>
        private NumbericTextBox txtDelay;
        private Label lblSecond;
        private ImageCheckBox ichkAutoSave;
        private ImageCheckBox ichkHistory;

        // Methods
        public SettingCtrlScreenshot()
        {
            // The controls get stored values only through LoadConfigs and localized texts only
            // through OnLanguageChanged.
            this.InitializeComponent();
        }

        /// <summary>
        /// Checkbox states are always written back. The format, DPI and delay are written only when
        /// their control holds a usable value.
        /// </summary>
        public override void SaveConfigs()
        {
            if (this.cboOutputType.ComboBox.SelectedItem != null)
            {
                // The selected name is lowercased before lookup. When nothing is selected, the
                // previous format is kept.
                AppConfig.OutputAutoSaveFormat = Zenvitor.ScreenCaptureImage.OutputSettings.GetFormatFromName(this.cboOutputType.ComboBox.SelectedItem.ToString().ToLower());
            }
            int result = 0;
            // Index 0 is the "same as screen" entry that LoadDPIs adds first, and it is stored as
            // 0. Any other index is parsed from the text. If the parse fails, PrintDPI is left
            // unchanged.
            if (this.cboDPIType.ComboBox.SelectedIndex == 0)
            {
                AppConfig.PrintDPI = 0;
            }
            else if ((this.cboDPIType.ComboBox.SelectedIndex >= 1) && int.TryParse(this.cboDPIType.ComboBox.Text, out result))
            {
                AppConfig.PrintDPI = result;
            }
            // The slider holds a fraction from 0 to 1. Scaling by 100 and truncating gives a
            // percent, which is then clamped to 1..100. For example, 0.755 becomes 75 and 0
            // becomes 1.
            AppConfig.OutputJpegQuality = this.CheckJpegQualityValue((int) (this.pgbJPGQuality.SettingVolumeValue * 100f));
            // The five checkbox states are copied as they stand, with no checks.
            AppConfig.CaptureHideWhilecapturing = this.ichkHideSelf.Checked;
            AppConfig.CaptureIncludeCursor = this.ichkIncludeCursor.Checked;
            AppConfig.CaptureEnableDelay = this.ichkDelay.Checked;
            AppConfig.OutputAutoSave = this.ichkAutoSave.Checked;
            AppConfig.CaptureKeepHistory = this.ichkHistory.Checked;
            int delay = 0;
            // The delay is written only when the text parses as an integer. Otherwise the stored
            // delay is kept.
            if (int.TryParse(this.txtDelay.Text, out delay))
            {
                AppConfig.CaptureDelayTime = delay;
            }
        }

        /// <summary>
        /// Formats come first and LoadDPIs comes last, after the plain settings have been copied
        /// into the controls.
        /// </summary>
        public override void LoadConfigs()
        {
            // The handler is attached before LoadDPIs sets the selection, so the screen-DPI
            // label's visibility follows the initial choice.
            this.cboDPIType.ComboBox.SelectedIndexChanged += new EventHandler(this.cboDPIType_SelectedIndexChanged);
            this.LoadImageFileFormats();
            // The stored quality is clamped before it becomes a slider fraction. For example, 0
            // becomes 1 (0.01) and 250 becomes 100 (1.0). The next line writes the clamped value
            // back, so the config stays in range even if the user never saves.
            this.pgbJPGQuality.SettingVolumeValue = ((float) this.CheckJpegQualityValue(AppConfig.OutputJpegQuality)) / 100f;
            AppConfig.OutputJpegQuality = this.CheckJpegQualityValue(AppConfig.OutputJpegQuality);
            this.ichkHideSelf.Checked = AppConfig.CaptureHideWhilecapturing;
            this.ichkIncludeCursor.Checked = AppConfig.CaptureIncludeCursor;
            this.ichkDelay.Checked = AppConfig.CaptureEnableDelay;
            this.ichkHistory.Checked = AppConfig.CaptureKeepHistory;
            // The delay is shown as plain integer text, which the int.TryParse call in SaveConfigs
            // can read back unchanged.
            this.txtDelay.Text = AppConfig.CaptureDelayTime.ToString();
            this.ichkAutoSave.Checked = AppConfig.OutputAutoSave;
            // LoadDPIs clears both DPI lists before filling them, so calling LoadConfigs again
            // does not duplicate entries.
            this.LoadDPIs();
        }

        /// <summary>
        /// These are the panel defaults: hide while capturing, a 3-second delay, keep history, the
        /// first format and screen DPI.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            // Only the controls change here. AppConfig is written when SaveConfigs next runs.
            this.ichkHideSelf.Checked = true;
            this.ichkIncludeCursor.Checked = false;
            this.ichkDelay.Checked = false;
            this.txtDelay.Text = "3";
            this.ichkAutoSave.Checked = false;
            this.ichkHistory.Checked = true;
            // Index 0 of the output list is the first name from GetFileFormatNames. Index 0 of the
            // DPI list is the screen entry, which SaveConfigs stores as 0.
            this.cboOutputType.ComboBox.SelectedIndex = 0;
            this.cboDPIType.ComboBox.SelectedIndex = 0;
            this.pgbJPGQuality.SettingVolumeValue = 100f;
        }

        protected override void OnLanguageChanged()
        {
            // Texts change length with language, so layout is redone after every text is set.
            this.lblSecond.Text = LangEx.Get("AdvancedCaptureSeconds");
            this.lblTitle.Text = LangEx.Get("ButtonTakeScreenshot");
            this.lblJPG.Text = LangEx.Get("JpegQuality");
            this.lblOutputType.Text = LangEx.Get("OptionsOutputType");
            this.ichkIncludeCursor.DescText = LangEx.Get("AdvancedCaptureIncludeCursor");
            this.ichkHideSelf.DescText = LangEx.Get("AdvancedCaptureHideSelf");
            this.ichkDelay.DescText = LangEx.Get("AdvancedCaptureDelay");
            this.ichkAutoSave.DescText = LangEx.Get("OptionsAutoSaveToDir");
            this.ichkHistory.DescText = LangEx.Get("CaptureKeepHistory");
            this.UpdateLayout();
        }

        /// <summary>
        /// Fills the output-format list from GetFileFormatNames(true) and selects the stored
        /// format, with PNG as the fallback.
        /// </summary>
        private void LoadImageFileFormats()
        {
            // Names are compared in uppercase here, while SaveConfigs lowercases the selection
            // before calling GetFormatFromName.
            string originfileformatstr = AppConfig.OutputAutoSaveFormat.ToString().ToUpper();
            List<string> formars = Zenvitor.ScreenCaptureImage.OutputSettings.GetFileFormatNames(true);
            // The helper is given the stored name (uppercased) and "PNG" as the fallback. When the
            // name it returns differs from the stored one, the config format is replaced so it
            // matches what the list shows.
            string newfileformatstr = ComboBoxEx.LoadItemsWithFix<string>(this.cboOutputType.ComboBox, formars.ToArray(), originfileformatstr, "PNG", null, true);
            if (newfileformatstr != originfileformatstr)
            {
                AppConfig.OutputAutoSaveFormat = Zenvitor.ScreenCaptureImage.OutputSettings.GetFormatFromName(newfileformatstr);
            }
        }

        /// <summary>
        /// This clamps to the range 1..100. For example, -5 becomes 1, 0 becomes 1, and 150 becomes
        /// 100.
        /// </summary>
        private int CheckJpegQualityValue(int val)
        {
            if (val >= 1)
            {
                if (val <= 100)
                {
                    return val;
                }
                return 100;
            }
            return 1;
        }


        /// <summary>
        /// Rebuilds both DPI lists from scratch and then selects the stored print DPI.
        /// </summary>
        private void LoadDPIs()
        {
            // The cast to int drops any fraction before the value is shown.
            this.lblScreenDPI.Text = ((int)DpiProcessor.DPIX).ToString();
            this.cboDPIType.ComboBox.Items.Clear();
            // This entry is added first so that it lands at index 0, the index that SaveConfigs
            // and the DPI-type handler treat as screen DPI.
            this.cboDPIType.ComboBox.Items.Add(LangEx.Get("SameAsScreen"));
            this.cboDPI.ComboBox.Items.Clear();
            // Each value goes into both lists. In cboDPIType the values sit after the screen
            // entry, so an index there is one higher than the same value's index in cboDPI.
            int[] dpis = new int[] { 96, 120, 150, 200, 250, 300, 350, 400, 500, 600};
            for (int i = 0; i < dpis.Length; i++)
            {
                int dpi = dpis[i];
                this.cboDPI.ComboBox.Items.Add(dpi.ToString());
                this.cboDPIType.ComboBox.Items.Add(dpi.ToString());
            }
            // A stored value of 0 or less means "same as screen" and selects entry 0. A positive
            // value is selected by its text.
            if (AppConfig.PrintDPI > 0)
            {
                // The item is matched by its text, so the stored value 300 selects the entry at
                // index 6 of this list.
                this.cboDPIType.ComboBox.SelectedItem = AppConfig.PrintDPI.ToString();
                this.cboDPIType.Text = AppConfig.PrintDPI.ToString();
            }
            else
            {
                this.cboDPIType.ComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Also runs when code changes the selection, as LoadDPIs does.
        /// </summary>
        private void cboDPIType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The screen DPI number is shown only while entry 0 is chosen.
            this.lblScreenDPI.Visible = this.cboDPIType.ComboBox.SelectedIndex == 0;
            this.cboDPI.Visible = false;
            if (this.cboDPI.Visible && string.IsNullOrEmpty(this.cboDPI.Text))
            {
                this.cboDPI.Text = DpiProcessor.DPIX.ToString();
            }
        }

        private void cboDPI_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through. Setting Handled drops every other character.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != '\b'))
            {
                // For example, '7' and backspace pass through, while 'a' and '-' are swallowed.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Positions the controls top-down from the title: output type, then DPI, then JPEG
        /// quality, then the five stacked checkboxes, with every gap scaled by DpiProcessor.
        /// OnLanguageChanged calls it after setting the texts.
        /// </summary>
        private void UpdateLayout()
        {
            // Fonts are assigned before any positions, because autosized labels change height and
            // width with their font.
            this.SuspendLayout();
            this.cboOutputType.Font = 
            this.txtDelay.Font = 
            this.cboDPIType.Font = 
            this.cboDPI.Font =
            this.ichkHistory.Font = 
            this.ichkAutoSave.Font = 
            this.ichkIncludeCursor.Font = 
            this.ichkHideSelf.Font = 
            this.ichkDelay.Font = 
            this.lblOutputType.Font = 
            this.lblJPG.Font = 
            this.lblDPI.Font  = 
            this.lblSecond.Font = 
            this.lblScreenDPI.Font = Fonts.Font12;
            this.lblTitle.Font = Fonts.Font14;
            // AutoSize is turned off so that the explicit heights set next can take effect.
            this.cboDPI.AutoSize = this.cboDPIType.AutoSize = this.cboOutputType.AutoSize = this.txtDelay.AutoSize = false;
            this.cboOutputType.Height = this.cboDPIType.Height = this.cboDPI.Height = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            this.txtDelay.Height = DpiProcessor.GetScaledValue(24, ScaleXY.Y);
            // This is the scaled gap between consecutive checkboxes.
            int space = DpiProcessor.GetScaledValue(14, ScaleXY.Y);

            this.lblOutputType.Top = this.lblTitle.Bottom + DpiProcessor.GetScaledValue(16, ScaleXY.Y);
            this.lblDPI.Top = this.lblOutputType.Bottom + DpiProcessor.GetScaledValue(36, ScaleXY.Y);
            // The rows are chained: each label's top depends on the label above, so changing one
            // gap moves every row below it.
            this.lblJPG.Top = this.lblDPI.Bottom + DpiProcessor.GetScaledValue(24, ScaleXY.Y);

            // This needs the final fonts and texts. lblDPI and lblJPG are right-aligned to
            // lblOutputType's right edge using measured text widths.
            this.SetLabelLeft();

            // This centres the box on its label. For example, with a label 20 high and a box 30
            // high, the box top is 5 above the label top.
            this.cboOutputType.Top = this.lblOutputType.Top + (this.lblOutputType.Height - this.cboOutputType.Height) / 2;
            this.cboDPIType.Top = this.lblDPI.Top + (this.lblDPI.Height - this.cboDPIType.Height) / 2;
            // Both lists start at the same x, just right of the output type label.
            this.cboOutputType.Left = this.cboDPIType.Left = this.lblOutputType.Right + DpiProcessor.GetScaledValue(12, ScaleXY.X);
            this.lblScreenDPI.Top = this.lblDPI.Top + (this.lblDPI.Height - this.lblScreenDPI.Height) / 2;
            this.cboDPI.Top = this.lblDPI.Top + (this.lblDPI.Height - this.cboDPI.Height) / 2;
            // lblScreenDPI and cboDPI share one spot to the right of the DPI-type list.
            this.lblScreenDPI.Left = this.cboDPI.Left = this.cboDPIType.Right + DpiProcessor.GetScaledValue(15, ScaleXY.X);

            // All checkboxes share ichkDelay's left edge, so they line up in one column.
            this.ichkAutoSave.Left = this.ichkHistory.Left = this.ichkHideSelf.Left = this.ichkIncludeCursor.Left = this.ichkDelay.Left;
            this.ichkDelay.Top = this.lblJPG.Bottom + DpiProcessor.GetScaledValue(20, ScaleXY.Y);
            this.ichkHideSelf.Top = ichkDelay.Bottom + space;
            this.ichkIncludeCursor.Top = this.ichkHideSelf.Bottom + space;
            this.ichkAutoSave.Top = this.ichkIncludeCursor.Bottom + space;
            this.ichkHistory.Top = this.ichkAutoSave.Bottom + space;

            // These shared images replace the ones loaded from resources in InitializeComponent.
            this.ichkHideSelf.CheckedImage =
            this.ichkIncludeCursor.CheckedImage =
            this.ichkDelay.CheckedImage = 
            this.ichkAutoSave.CheckedImage = 
            this.ichkHistory.CheckedImage = ResMgr.Table.Checked;

            this.ichkHideSelf.UncheckedImage =
            this.ichkIncludeCursor.UncheckedImage =
            this.ichkDelay.UncheckedImage =
            this.ichkAutoSave.UncheckedImage =
            this.ichkHistory.UncheckedImage = ResMgr.Table.Check;

            // The delay box and the seconds label sit on the delay checkbox's row, to the right of
            // the checkbox.
            this.txtDelay.Top = this.ichkDelay.Top + ((this.ichkDelay.Height - this.txtDelay.Height) / 2);
            this.txtDelay.Left = this.ichkDelay.Right + DpiProcessor.GetScaledValue(15, ScaleXY.X);
            this.lblSecond.Top = this.ichkDelay.Top + ((this.ichkDelay.Height - this.lblSecond.Height) / 2);
            this.lblSecond.Left = this.txtDelay.Right + DpiProcessor.GetScaledValue(15, ScaleXY.X);

            this.pgbJPGQuality.ShowPercentValue = true;
            this.pgbJPGQuality.ShowSmallRect = false;
            this.pgbJPGQuality.VerticalLineSpace = DpiProcessor.GetScaledValue(10, ScaleXY.Y);
            // This centres a bar of scaled height 28 on the JPEG label.
            this.pgbJPGQuality.Top = this.lblJPG.Top + (this.lblJPG.Height - DpiProcessor.GetScaledValue(28, ScaleXY.Y)) / 2;
            this.pgbJPGQuality.Left = this.lblJPG.Right + DpiProcessor.GetScaledValue(6, ScaleXY.X);

            this.cboDPIType.ComboBox.ForeColor = this.cboOutputType.ComboBox.ForeColor = this.cboDPI.ComboBox.ForeColor = Color.FromArgb(52, 52, 52);

            // The panel's height ends 5 pixels below the last checkbox, so it grows with the
            // scaled layout.
            this.Height = ichkHistory.Bottom + 5;
            this.ResumeLayout();
        }

        /// <summary>
        /// For example, if lblOutputType ends at 120 and lblJPG's text measures 60.7 wide,
        /// lblJPG.Left becomes 60, because the width is truncated before subtracting.
        /// </summary>
        private void SetLabelLeft()
        {
            // The panel's own Graphics is used so the measured widths match the current font and
            // DPI.
            using (Graphics g = CreateGraphics())
            {
                Label[] labels = new Label[] { lblDPI, lblJPG };
                // The bound 2 matches the two labels in the array.
                for (int i = 0; i < 2; i++)
                {
                    SizeF size = g.MeasureString(labels[i].Text, labels[i].Font);
                    labels[i].Left = lblOutputType.Right - (int)size.Width;
                }
            }
        }

        /// <summary>
        /// The designer container is disposed only on Dispose(true). The base dispose runs in both
        /// cases.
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
        /// Creates the controls with fixed positions laid out for 96 DPI. UpdateLayout later
        /// overrides the Top of every control except lblTitle.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingCtrlScreenshot));
            this.lblTitle = new System.Windows.Forms.Label();
            this.ichkHideSelf = new ImageCheckBox();
            this.ichkIncludeCursor = new ImageCheckBox();
            this.ichkDelay = new ImageCheckBox();
            this.pgbJPGQuality = new VolumeLevelingProgressBar();
            this.lblJPG = new System.Windows.Forms.Label();
            this.cboOutputType = new RoundDropDownList();
            this.lblOutputType = new System.Windows.Forms.Label();
            this.cboDPIType = new RoundDropDownList();
            this.lblDPI = new System.Windows.Forms.Label();
            this.lblScreenDPI = new System.Windows.Forms.Label();
            this.cboDPI = new RoundDropDownList();
            this.txtDelay = new NumbericTextBox();
            this.lblSecond = new System.Windows.Forms.Label();
            this.ichkAutoSave = new ImageCheckBox();
            this.ichkHistory = new ImageCheckBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(65, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Screenshot";
            // 
            // ichkHideSelf
            // 
            this.ichkHideSelf.BackColor = System.Drawing.Color.Transparent;
            this.ichkHideSelf.Checked = false;
            this.ichkHideSelf.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkHideSelf.CheckedImage")));
            this.ichkHideSelf.CheckOnClick = true;
            this.ichkHideSelf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ichkHideSelf.DescText = "Hide self";
            this.ichkHideSelf.HoverCheckedImg = null;
            this.ichkHideSelf.HoverUncheckedImg = null;
            this.ichkHideSelf.Location = new System.Drawing.Point(47, 247);
            this.ichkHideSelf.Margin = new System.Windows.Forms.Padding(4);
            this.ichkHideSelf.Name = "ichkHideSelf";
            this.ichkHideSelf.Size = new System.Drawing.Size(180, 14);
            this.ichkHideSelf.TabIndex = 39;
            this.ichkHideSelf.TextMaxWidth = 1000;
            this.ichkHideSelf.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkHideSelf.UncheckedImage")));
            // 
            // ichkIncludeCursor
            // 
            this.ichkIncludeCursor.BackColor = System.Drawing.Color.Transparent;
            this.ichkIncludeCursor.Checked = false;
            this.ichkIncludeCursor.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkIncludeCursor.CheckedImage")));
            this.ichkIncludeCursor.CheckOnClick = true;
            this.ichkIncludeCursor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ichkIncludeCursor.DescText = "Include cursor";
            this.ichkIncludeCursor.HoverCheckedImg = null;
            this.ichkIncludeCursor.HoverUncheckedImg = null;
            this.ichkIncludeCursor.Location = new System.Drawing.Point(47, 272);
            this.ichkIncludeCursor.Margin = new System.Windows.Forms.Padding(4);
            this.ichkIncludeCursor.Name = "ichkIncludeCursor";
            this.ichkIncludeCursor.Size = new System.Drawing.Size(180, 14);
            this.ichkIncludeCursor.TabIndex = 38;
            this.ichkIncludeCursor.TextMaxWidth = 1000;
            this.ichkIncludeCursor.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkIncludeCursor.UncheckedImage")));
            // 
            // ichkDelay
            // 
            this.ichkDelay.BackColor = System.Drawing.Color.Transparent;
            this.ichkDelay.Checked = false;
            this.ichkDelay.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkDelay.CheckedImage")));
            this.ichkDelay.CheckOnClick = true;
            this.ichkDelay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ichkDelay.DescText = "Delay";
            this.ichkDelay.HoverCheckedImg = null;
            this.ichkDelay.HoverUncheckedImg = null;
            this.ichkDelay.Location = new System.Drawing.Point(64, 204);
            this.ichkDelay.Margin = new System.Windows.Forms.Padding(4);
            this.ichkDelay.Name = "ichkDelay";
            this.ichkDelay.Size = new System.Drawing.Size(63, 14);
            this.ichkDelay.TabIndex = 37;
            this.ichkDelay.TextMaxWidth = 1000;
            this.ichkDelay.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkDelay.UncheckedImage")));
            // 
            // pgbJPGQuality
            // 
            this.pgbJPGQuality.Count = 40;
            this.pgbJPGQuality.Location = new System.Drawing.Point(86, 134);
            this.pgbJPGQuality.Name = "pgbJPGQuality";
            this.pgbJPGQuality.RealtimeVolumeValue = 0F;
            this.pgbJPGQuality.SettingVolumeValue = 0F;
            this.pgbJPGQuality.ShowPercentValue = false;
            this.pgbJPGQuality.ShowSmallRect = false;
            this.pgbJPGQuality.Size = new System.Drawing.Size(412, 48);
            this.pgbJPGQuality.TabIndex = 36;
            this.pgbJPGQuality.VerticalLineSpace = 32;
            // 
            // lblJPG
            // 
            this.lblJPG.AutoSize = true;
            this.lblJPG.Location = new System.Drawing.Point(33, 151);
            this.lblJPG.Name = "lblJPG";
            this.lblJPG.Size = new System.Drawing.Size(47, 12);
            this.lblJPG.TabIndex = 35;
            this.lblJPG.Text = "JPG质量";
            this.lblJPG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboOutputType
            // 
            this.cboOutputType.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboOutputType.Location = new System.Drawing.Point(86, 45);
            this.cboOutputType.Name = "cboOutputType";
            this.cboOutputType.Size = new System.Drawing.Size(200, 20);
            this.cboOutputType.TabIndex = 34;
            // 
            // lblOutputType
            // 
            this.lblOutputType.AutoSize = true;
            this.lblOutputType.Location = new System.Drawing.Point(61, 48);
            this.lblOutputType.Name = "lblOutputType";
            this.lblOutputType.Size = new System.Drawing.Size(53, 12);
            this.lblOutputType.TabIndex = 33;
            this.lblOutputType.Text = "输出格式";
            this.lblOutputType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDPIType
            // 
            this.cboDPIType.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboDPIType.Location = new System.Drawing.Point(68, 81);
            this.cboDPIType.Name = "cboDPIType";
            this.cboDPIType.Size = new System.Drawing.Size(200, 20);
            this.cboDPIType.TabIndex = 32;
            // 
            // lblDPI
            // 
            this.lblDPI.AutoSize = true;
            this.lblDPI.Location = new System.Drawing.Point(27, 84);
            this.lblDPI.Name = "lblDPI";
            this.lblDPI.Size = new System.Drawing.Size(29, 12);
            this.lblDPI.TabIndex = 31;
            this.lblDPI.Text = "DPI ";
            this.lblDPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScreenDPI
            // 
            this.lblScreenDPI.AutoSize = true;
            this.lblScreenDPI.Location = new System.Drawing.Point(274, 89);
            this.lblScreenDPI.Name = "lblScreenDPI";
            this.lblScreenDPI.Size = new System.Drawing.Size(17, 12);
            this.lblScreenDPI.TabIndex = 40;
            this.lblScreenDPI.Text = "96";
            this.lblScreenDPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScreenDPI.Visible = false;
            // 
            // cboDPI
            // 
            this.cboDPI.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboDPI.Location = new System.Drawing.Point(297, 81);
            this.cboDPI.Name = "cboDPI";
            this.cboDPI.Size = new System.Drawing.Size(100, 20);
            this.cboDPI.TabIndex = 41;
            this.cboDPI.Visible = false;
            this.cboDPI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboDPI_KeyPress);
            // 
            // txtDelay
            // 
            this.txtDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtDelay.Location = new System.Drawing.Point(117, 204);
            this.txtDelay.MaxLength = 4;
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(36, 21);
            this.txtDelay.TabIndex = 42;
            this.txtDelay.Text = "3";
            this.txtDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSecond
            // 
            this.lblSecond.AutoEllipsis = true;
            this.lblSecond.AutoSize = true;
            this.lblSecond.BackColor = System.Drawing.Color.Transparent;
            this.lblSecond.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSecond.Location = new System.Drawing.Point(168, 210);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(59, 12);
            this.lblSecond.TabIndex = 43;
            this.lblSecond.Text = "Second(s)";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ichkAutoSave
            // 
            this.ichkAutoSave.AutoSize = true;
            this.ichkAutoSave.Checked = false;
            this.ichkAutoSave.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkAutoSave.CheckedImage")));
            this.ichkAutoSave.CheckOnClick = true;
            this.ichkAutoSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ichkAutoSave.DescText = "Auto save";
            this.ichkAutoSave.HoverCheckedImg = null;
            this.ichkAutoSave.HoverUncheckedImg = null;
            this.ichkAutoSave.Location = new System.Drawing.Point(47, 297);
            this.ichkAutoSave.Name = "ichkAutoSave";
            this.ichkAutoSave.Size = new System.Drawing.Size(83, 14);
            this.ichkAutoSave.TabIndex = 44;
            this.ichkAutoSave.TextMaxWidth = 1000;
            this.ichkAutoSave.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkAutoSave.UncheckedImage")));
            // 
            // ichkHistory
            // 
            this.ichkHistory.AutoSize = true;
            this.ichkHistory.Checked = false;
            this.ichkHistory.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkHistory.CheckedImage")));
            this.ichkHistory.CheckOnClick = true;
            this.ichkHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ichkHistory.DescText = "Keep history";
            this.ichkHistory.HoverCheckedImg = null;
            this.ichkHistory.HoverUncheckedImg = null;
            this.ichkHistory.Location = new System.Drawing.Point(47, 322);
            this.ichkHistory.Name = "ichkHistory";
            this.ichkHistory.Size = new System.Drawing.Size(102, 14);
            this.ichkHistory.TabIndex = 45;
            this.ichkHistory.TextMaxWidth = 1000;
            this.ichkHistory.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("ichkHistory.UncheckedImage")));
            // 
            // SettingCtrlScreenshot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ichkHistory);
            this.Controls.Add(this.ichkAutoSave);
            this.Controls.Add(this.lblSecond);
            this.Controls.Add(this.txtDelay);
            this.Controls.Add(this.cboDPI);
            this.Controls.Add(this.lblScreenDPI);
            this.Controls.Add(this.ichkHideSelf);
            this.Controls.Add(this.ichkIncludeCursor);
            this.Controls.Add(this.ichkDelay);
            this.Controls.Add(this.pgbJPGQuality);
            this.Controls.Add(this.lblJPG);
            this.Controls.Add(this.cboOutputType);
            this.Controls.Add(this.lblOutputType);
            this.Controls.Add(this.cboDPIType);
            this.Controls.Add(this.lblDPI);
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlScreenshot";
            this.Size = new System.Drawing.Size(560, 368);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
