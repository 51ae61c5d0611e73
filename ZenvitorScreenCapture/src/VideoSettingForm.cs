/*
 * Runs a dialog of advanced recording options and moves values between its controls and AppConfig.
 * On load, LoadConfigs reads AppConfig, fills the lists and corrects out-of-range or unsupported
 * values, writing those corrections back to AppConfig at once. OnLanguageChanged then sets the
 * translated texts and calls UpdateLayout to size the dialog around them. Changing the file format
 * rebuilds the codec list, and codec picks are held per format in tempPreferedCodecs. SaveConfigs
 * is called only from btnOk_Click; it checks the typed bitrate and frame rate again and then
 * flushes the held codec picks.
 */
namespace Zenvitor.ScreenCapture
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Zenvitor.ScreenCapture.Controls;
    using Zenvitor.Utils.Record;

    /// <summary>
    /// This is the advanced video settings dialog. The values are loaded and corrected on open and
    /// written to AppConfig only when OK is pressed.
    /// </summary>
    public class VideoSettingForm : FrameForm
    {
        /// <summary>
        /// Bitrate limits in Kbps, the unit shown by lblKbps. LoadConfigs and SaveConfigs both use
        /// them, and only LoadConfigs lets a value of 0 through.
        /// </summary>
        private readonly int MIN_BITRATE = 512;
        private readonly int MAX_BITRATE = 20000;

        /// <summary>
        /// Frame rate limits as floats, so fractional rates such as 29.97 fall inside the 5..60
        /// range.
        /// </summary>
        private readonly float MIN_FRAMERATE = 5;
        private readonly float MAX_FRAMERATE = 60;

        /// <summary>
        /// These values are what AppConfig.RecPriority stores. cboPerfMode.SelectedIndex indexes
        /// straight into this array on save, so adding or reordering entries changes which stored
        /// value each list row means.
        /// </summary>
        private string[] videoPrioritys = new string[] { "Performance", "Quality", "Balance" };

        /// <summary>
        /// Maps the format text as shown in cboVideoFileFormats, not lower-cased, to the codec last
        /// picked for it in this dialog. The map lives only as long as this form instance.
        /// </summary>
        private Dictionary<string, string> tempPreferedCodecs = new Dictionary<string, string>();

        /// <summary>
        /// The font is set after InitializeComponent, so it applies to the controls created there.
        /// </summary>
        public VideoSettingForm()
        {
            this.InitializeComponent();

            this.Font = Fonts.Font12;
        }

        /// <summary>
        /// base.OnLoad runs first, so the Load event has fired before any values are filled in.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.LoadConfigs();

            // This runs after LoadConfigs, because UpdateLayout reads chkHardCoding.Visible, which
            // is set there, and the widths of the translated texts.
            this.OnLanguageChanged();
        }

        #region event handlers

        /// <summary>
        /// SaveConfigs runs before DialogResult is set, because setting DialogResult on a form
        /// shown with ShowDialog closes it. Enter also reaches this handler, because btnOk is the
        /// AcceptButton.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.SaveConfigs();

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Nothing from the form is saved here. Only a codec substitute already written in
        /// cboVideoFileFormats_SelectedIndexChanged stays persisted.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The key filter allows more than one dot, so text such as "2..5" can be typed. It then
        /// fails both parses in SaveConfigs, and the stored rate is kept.
        /// </summary>
        private void cboFrameRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0-9, backspace and '.' get through, so a fractional frame rate can
            // be typed. Pasted text is not filtered and is checked on save instead.
            if (!((e.KeyChar >= 0x30 && e.KeyChar <= 0x39) || e.KeyChar == 0x08 || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void cboBitrate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Bitrate is an integer, so the decimal point is rejected here. With MaxLength 5 the
            // typed value cannot exceed 99999, and it is still range-checked on save.
            if (!((e.KeyChar >= 0x30 && e.KeyChar <= 0x39) || e.KeyChar == 0x08))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The codec list is rebuilt from scratch on every format change. When nothing is selected,
        /// the list is left empty and disabled.
        /// </summary>
        private void cboVideoFileFormats_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboAccessibleModeCodecs.Items.Clear();

            if (cboVideoFileFormats.SelectedItem == null)
            {
                cboAccessibleModeCodecs.Enabled = false;

                return;
            }

            var format = cboVideoFileFormats.SelectedItem.ToString();

            // The format name is lower-cased for the codec lookup but kept as shown when used as a
            // dictionary key or preference key.
            var suitCodecs = RecVideo.GetVideoCodecs(format.ToLower());
            if (suitCodecs != null && suitCodecs.Length > 0)
            {
                // The first codec returned for the format is the fallback when neither a session
                // pick nor a persisted preference is in the list.
                var defaultPreferedCodec = suitCodecs[0];

                string tempPreferedCodec = "";
                // A codec picked earlier in this dialog session wins over the persisted
                // preference, so switching formats back and forth keeps the user's unsaved choice.
                if (this.tempPreferedCodecs.ContainsKey(format))
                {
                    tempPreferedCodec = this.tempPreferedCodecs[format];
                }
                // An empty value, whether not found in the map or stored empty, falls through to
                // the persisted preference.
                if (string.IsNullOrEmpty(tempPreferedCodec))
                {
                    tempPreferedCodec = CodecProcessor.GetPreferredCodec(format);
                }

                // The preferred codec is used if it is in the list for this format; otherwise the
                // first supported codec is taken.
                var preferedCodec = ComboBoxEx.LoadItemsWithFix(cboAccessibleModeCodecs, suitCodecs,
                    tempPreferedCodec, defaultPreferedCodec, null, true);

                // When the stored preference is no longer offered, the substitute is persisted at
                // once, even if the dialog is later cancelled.
                if (preferedCodec != tempPreferedCodec)
                {
                    CodecProcessor.SetPreferredCodec(format, preferedCodec);
                }
            }

            // A format with no codecs, or a null result from GetVideoCodecs, leaves the list
            // empty, so it is disabled.
            cboAccessibleModeCodecs.Enabled = cboAccessibleModeCodecs.Items.Count > 0;
        }

        /// <summary>
        /// Records the codec pick under the current format. Both selections must be non-null,
        /// because either list can be empty while it is being rebuilt.
        /// </summary>
        private void cboAccessibleModeCodecs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAccessibleModeCodecs.SelectedItem != null && cboVideoFileFormats.SelectedItem != null)
            {
                var format = cboVideoFileFormats.SelectedItem.ToString();
                var preferCodec = cboAccessibleModeCodecs.SelectedItem.ToString();

                if (this.tempPreferedCodecs.ContainsKey(format))
                {
                    this.tempPreferedCodecs[format] = preferCodec;
                }
                else
                {
                    this.tempPreferedCodecs.Add(format, preferCodec);
                }
            }
        }

        #endregion

        /// <summary>
        /// Order matters here. The format list is filled before the bitrate and frame rate lists,
        /// and "Auto" is added to cboBitrate only after LoadItemsWithFix has filled it.
        /// </summary>
        private void LoadConfigs()
        {
            // These six flags are copied as they are, with no correction.
            chkEnableMoveRegion.Checked = AppConfig.RecEnableMoveRegion;
            chkDisableScreenSaver.Checked = AppConfig.RecDisableScreenSaver;
            chkHideDesktopIcons.Checked = AppConfig.RecHideDesktopIcons;
            chkHideSysTaskbar.Checked = AppConfig.RecHideSystemTaskbar;
            chkCaptureBlt.Checked = AppConfig.RecCaptureBlt;
            chkPreventFreeze.Checked = AppConfig.RecForceHDC;

            var isSupportHardCoding = RecordEnv.SupportHardCoding;
            // Checked is still loaded while the box is hidden. SaveConfigs writes it back
            // unchanged, so an unsupported machine keeps the stored RecHardCode value.
            chkHardCoding.Visible = isSupportHardCoding;
            chkHardCoding.Checked = AppConfig.RecHardCode;
            chkDxgi.Checked = AppConfig.RecDXGI;

            // The loaded value is written back, so an unsupported stored format is replaced by the
            // fallback, MP4.
            AppConfig.RecVideoFileFormat = ComboBoxEx.LoadItemsWithFix(cboVideoFileFormats, RecordEnv.VideoFileFormats, AppConfig.RecVideoFileFormat, "MP4", null, true);

            // Zero is let through because it is the stored value for automatic bitrate; any other
            // value outside 512..20000 falls back to the default.
            if ((AppConfig.RecVideoBitrate < this.MIN_BITRATE && AppConfig.RecVideoBitrate != 0) || 
                AppConfig.RecVideoBitrate > this.MAX_BITRATE)
            {
                // For example, a stored 300 or 30000 becomes the default here, while a stored 0
                // skips this branch.
                AppConfig.RecVideoBitrate = RecVideo.DefaultOptions.Bitrate;
            }
            AppConfig.RecVideoBitrate = ComboBoxEx.LoadItemsWithFix(cboBitrate, RecordEnv.Bitrates, AppConfig.RecVideoBitrate, RecVideo.DefaultOptions.Bitrate, null, false);
            // The "Auto" entry is inserted after the list is loaded, so index 0 always means
            // automatic and the numeric entries shift down by one. SaveConfigs relies on this when
            // it treats index 0 as a bitrate of 0.
            cboBitrate.Items.Insert(0, LangEx.Get("Auto"));
            if (AppConfig.RecVideoBitrate == 0)
            {
                cboBitrate.Text = LangEx.Get("Auto");
                // With automatic bitrate the box becomes a drop-down list so "Auto" cannot be
                // edited into free text. A real bitrate keeps the editable style so the user can
                // type a value.
                cboBitrate.DropDownStyle = ComboBoxStyle.DropDownList;
                cboBitrate.SelectedIndex = 0;
            }
            else
            {
                // A numeric bitrate is shown as plain text in the editable box, where the user can
                // replace it by typing.
                cboBitrate.Text = AppConfig.RecVideoBitrate.ToString();
                cboBitrate.DropDownStyle = ComboBoxStyle.DropDown;
            }

            // For example, a stored 2 or 120 is reset to the default before the list is loaded.
            if (AppConfig.RecVideoFrameRate < this.MIN_FRAMERATE || AppConfig.RecVideoFrameRate > this.MAX_FRAMERATE)
            {
                AppConfig.RecVideoFrameRate = RecVideo.DefaultOptions.FrameRate;
            }
            AppConfig.RecVideoFrameRate = ComboBoxEx.LoadItemsWithFix(cboFrameRate, RecordEnv.FrameRates, AppConfig.RecVideoFrameRate, RecVideo.DefaultOptions.FrameRate, null, false);
            // InvariantCulture always writes '.' as the decimal separator. That is the only
            // separator the key filter allows and the one the first parse in SaveConfigs expects.
            cboFrameRate.Text = AppConfig.RecVideoFrameRate.ToString(CultureInfo.InvariantCulture);

            // The translated names are listed in the same order as the videoPrioritys keys.
            string[] videoPriorityItems = new string[] { LangEx.Get("PerformancePriority"), LangEx.Get("QualityPriority"), LangEx.Get("Balance") };
            // The untranslated names are the stored keys and videoPriorityItems supplies the
            // display texts in the same order. Both arrays must stay aligned by index.
            AppConfig.RecPriority = ComboBoxEx.LoadItemsWithFix(cboPerfMode, this.videoPrioritys, AppConfig.RecPriority, "Balance", videoPriorityItems, true);
        }

        /// <summary>
        /// Checkboxes are copied without checks, and the text fields are checked again because
        /// pasted text bypasses the key filters.
        /// </summary>
        private void SaveConfigs()
        {
            AppConfig.RecEnableMoveRegion = chkEnableMoveRegion.Checked;
            AppConfig.RecDisableScreenSaver = chkDisableScreenSaver.Checked;
            AppConfig.RecHideDesktopIcons = chkHideDesktopIcons.Checked;
            AppConfig.RecHideSystemTaskbar = chkHideSysTaskbar.Checked;
            AppConfig.RecCaptureBlt = chkCaptureBlt.Checked;
            AppConfig.RecForceHDC = chkPreventFreeze.Checked;

            AppConfig.RecHardCode = chkHardCoding.Checked;
            AppConfig.RecDXGI = chkDxgi.Checked;

            // With no format selected, the stored format is kept.
            if (cboVideoFileFormats.SelectedItem != null)
            {
                AppConfig.RecVideoFileFormat = cboVideoFileFormats.SelectedItem.ToString();
            }

            // Index 0 is the "Auto" entry inserted in LoadConfigs. Typed text gives an index of
            // -1, so it goes to the parse branch.
            if (cboBitrate.SelectedIndex == 0)
            {
                AppConfig.RecVideoBitrate = 0;
            }
            else
            {
                var bitrate = 0;
                // Text that does not parse, such as an empty box, leaves the stored bitrate as it
                // was. A number outside the limits is replaced by the default, so 300 or 25000
                // both save the default bitrate.
                if (int.TryParse(cboBitrate.Text, out bitrate))
                {
                    if (bitrate < this.MIN_BITRATE || bitrate > this.MAX_BITRATE)
                    {
                        bitrate = RecVideo.DefaultOptions.Bitrate;
                    }
                    AppConfig.RecVideoBitrate = bitrate;
                }
            }

            var framerate = 0.0f;
            // This accepts fractions such as 29.97. Values outside 5..60 are replaced by the
            // default, and text that does not parse leaves the stored rate unchanged.
            if (float.TryParse(cboFrameRate.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out framerate) ||
                float.TryParse(cboFrameRate.Text, out framerate))
            {
                if (framerate < this.MIN_FRAMERATE || framerate > this.MAX_FRAMERATE)
                {
                    framerate = RecVideo.DefaultOptions.FrameRate;
                }
                AppConfig.RecVideoFrameRate = framerate;
            }

            // The index maps to the untranslated names in videoPrioritys, not to the translated
            // display texts, so the stored value does not depend on the language.
            if (this.cboPerfMode.SelectedIndex >= 0 && this.cboPerfMode.SelectedIndex < this.videoPrioritys.Length)
            {
                // An index of -1, meaning nothing is selected, leaves the stored priority as it
                // was.
                AppConfig.RecPriority = this.videoPrioritys[this.cboPerfMode.SelectedIndex];
            }

            // Codec choices made while the dialog was open are only written back here, when OK is
            // pressed. Cancel discards them.
            foreach (var item in this.tempPreferedCodecs)
            {
                // Every format visited during the session is written, not only the one selected
                // when OK is pressed.
                CodecProcessor.SetPreferredCodec(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Sizes are given at 96 DPI and scaled through DpiProcessor. Suspending layout until the
        /// end keeps the controls from being rearranged after every single change.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            chkEnableMoveRegion.Top = DpiProcessor.GetScaledValue(40, ScaleXY.Y);

            var labels = new Label[] { lblFormat, lblVideoCodec, lblBitrate, lblFrameRate, lblPerfMode };
            foreach (var l in labels)
            {
                // All five field labels share one scaled width, so their combo boxes stay in one
                // column.
                l.Size = DpiProcessor.GetScaledSize(140, 24);
            }
            lblKbps.Size = DpiProcessor.GetScaledSize(60, 24);

            // Each combo box is centred vertically on its label. With a 24 px label and a 25 px
            // box the offset is (24 - 25) / 2, which is 0 in integer division.
            cboVideoFileFormats.Top = lblFormat.Top + (lblFormat.Height - cboVideoFileFormats.PreferredHeight) / 2;
            cboAccessibleModeCodecs.Top = lblVideoCodec.Top + (lblVideoCodec.Height - cboAccessibleModeCodecs.PreferredHeight) / 2;
            cboFrameRate.Top = lblFrameRate.Top + (lblFrameRate.Height - cboFrameRate.PreferredHeight) / 2;
            cboBitrate.Top = lblBitrate.Top + (lblBitrate.Height - cboBitrate.PreferredHeight) / 2;
            cboPerfMode.Top = lblPerfMode.Top + (lblPerfMode.Height - cboPerfMode.PreferredHeight) / 2;

            // The two checkboxes below the format group are placed from its bottom edge, 12 scaled
            // pixels below it. The DXGI checkbox goes a further 32 pixels down when the hardware
            // box is shown.
            var top = this.gpbVideoFormat.Bottom + DpiProcessor.GetScaledValue(12, ScaleXY.Y);
            chkHardCoding.Top = top;
            // When hardware encoding is not supported its checkbox is hidden, and the DXGI
            // checkbox moves up into its slot so no gap is left.
            chkDxgi.Top = chkHardCoding.Visible ? top + DpiProcessor.GetScaledValue(32, ScaleXY.Y) : top;

            var minWidth = DpiProcessor.GetScaledValue(506, ScaleXY.X);
            // chkCaptureBlt is AutoSize and sits inside gpbOptimizeVideo, so its Right grows with
            // its translated text. At 96 DPI the designer values give 15 + 218 + 40 = 273, which
            // is under 506, so the minimum width wins.
            var contentWidth = chkCaptureBlt.Right + DpiProcessor.GetScaledValue(40, ScaleXY.X);
            // The dialog is at least 506 px wide when scaled, and it widens if the translated
            // capture label pushes the content further right.
            this.Width = contentWidth > minWidth ? contentWidth : minWidth;
            // Both group boxes are stretched to the new width, with equal left and right margins.
            this.gpbOptimizeVideo.Width = gpbVideoFormat.Width = this.Width - (this.gpbOptimizeVideo.Left * 2);

            this.ResumeLayout();
        }

        /// <summary>
        /// Only texts are changed here. UpdateLayout runs last because AutoSize controls resize as
        /// their texts change.
        /// </summary>
        private void OnLanguageChanged()
        {
            Text = LangEx.Get("OptionsAdvVideoSettings");

            chkEnableMoveRegion.Text = LangEx.Get("EnableMoveRegion");
            gpbOptimizeVideo.Text = LangEx.Get("OptionsOptimizeVideo");
            chkDisableScreenSaver.Text = LangEx.Get("OptionsDisableScreenSaver");
            chkHideDesktopIcons.Text = LangEx.Get("OptionsHideDesktopIcons");
            chkHideSysTaskbar.Text = LangEx.Get("OptionsHideTaskbar");
            chkCaptureBlt.Text = LangEx.Get("ImproveForTranslucent");
            chkPreventFreeze.Text = LangEx.Get("PreventFrozen");
            chkHardCoding.Text = LangEx.Get("UseHardCoding");
            chkDxgi.Text = LangEx.Get("UseDXGI");

            // The format label and the format group box show the same translated string.
            lblFormat.Text = gpbVideoFormat.Text = LangEx.Get("OptionsVideoFormat");
            lblVideoCodec.Text = LangEx.Get("OptionsCodec");
            lblBitrate.Text = LangEx.Get("OptionsBitrate");
            lblFrameRate.Text = LangEx.Get("OptionsFrameRate");
            lblPerfMode.Text = LangEx.Get("PriorityMode");

            btnOk.Text = LangEx.Get("ButtonOK");
            btnCancel.Text = LangEx.Get("ButtonCancel");

            this.UpdateLayout();
        }

        /// <summary>
        /// Follows the designer disposal pattern. The null check covers the case where no container
        /// was ever created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private GroupBox gpbVideoFormat;
        private Label lblFrameRate;
        private Label lblKbps;
        private Label lblBitrate;
        private Label lblVideoCodec;
        private ComboBox cboFrameRate;
        private ComboBox cboBitrate;
        private CustomButton btnCancel;
        private CustomButton btnOk;
        private Panel pnlBottom;
        private GroupBox gpbOptimizeVideo;
        private CheckBox chkHideSysTaskbar;
        private CheckBox chkHideDesktopIcons;
        private CheckBox chkDisableScreenSaver;
        private CheckBox chkHardCoding;
        private CheckBox chkEnableMoveRegion;
        private ComboBox cboAccessibleModeCodecs;
        private ComboBox cboVideoFileFormats;
        private Label lblFormat;
        private ComboBox cboPerfMode;
        private Label lblPerfMode;
        private CheckBox chkCaptureBlt;
        private CheckBox chkPreventFreeze;
        private CheckBox chkDxgi;

        /// <summary>
        /// Creates and places every control at 96 DPI, and AutoScaleMode.Dpi scales them for the
        /// screen. UpdateLayout later overrides some of the sizes and positions set here. Only
        /// cboBitrate and cboFrameRate keep the editable DropDown style, with MaxLength 5 and 4,
        /// and LoadConfigs may switch cboBitrate to a drop-down list. btnCancel has DialogResult
        /// set to Cancel and is the CancelButton, so Esc closes the dialog without calling
        /// SaveConfigs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoSettingForm));
            this.gpbVideoFormat = new System.Windows.Forms.GroupBox();
            this.cboPerfMode = new System.Windows.Forms.ComboBox();
            this.lblPerfMode = new System.Windows.Forms.Label();
            this.cboVideoFileFormats = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cboAccessibleModeCodecs = new System.Windows.Forms.ComboBox();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.lblKbps = new System.Windows.Forms.Label();
            this.lblBitrate = new System.Windows.Forms.Label();
            this.lblVideoCodec = new System.Windows.Forms.Label();
            this.cboFrameRate = new System.Windows.Forms.ComboBox();
            this.cboBitrate = new System.Windows.Forms.ComboBox();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnOk = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.gpbOptimizeVideo = new System.Windows.Forms.GroupBox();
            this.chkPreventFreeze = new System.Windows.Forms.CheckBox();
            this.chkCaptureBlt = new System.Windows.Forms.CheckBox();
            this.chkHideSysTaskbar = new System.Windows.Forms.CheckBox();
            this.chkHideDesktopIcons = new System.Windows.Forms.CheckBox();
            this.chkDisableScreenSaver = new System.Windows.Forms.CheckBox();
            this.chkHardCoding = new System.Windows.Forms.CheckBox();
            this.chkEnableMoveRegion = new System.Windows.Forms.CheckBox();
            this.chkDxgi = new System.Windows.Forms.CheckBox();
            this.gpbVideoFormat.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.gpbOptimizeVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbVideoFormat
            // 
            this.gpbVideoFormat.Controls.Add(this.cboPerfMode);
            this.gpbVideoFormat.Controls.Add(this.lblPerfMode);
            this.gpbVideoFormat.Controls.Add(this.cboVideoFileFormats);
            this.gpbVideoFormat.Controls.Add(this.lblFormat);
            this.gpbVideoFormat.Controls.Add(this.cboAccessibleModeCodecs);
            this.gpbVideoFormat.Controls.Add(this.lblFrameRate);
            this.gpbVideoFormat.Controls.Add(this.lblKbps);
            this.gpbVideoFormat.Controls.Add(this.lblBitrate);
            this.gpbVideoFormat.Controls.Add(this.lblVideoCodec);
            this.gpbVideoFormat.Controls.Add(this.cboFrameRate);
            this.gpbVideoFormat.Controls.Add(this.cboBitrate);
            this.gpbVideoFormat.Location = new System.Drawing.Point(18, 266);
            this.gpbVideoFormat.Name = "gpbVideoFormat";
            this.gpbVideoFormat.Size = new System.Drawing.Size(472, 204);
            this.gpbVideoFormat.TabIndex = 9;
            this.gpbVideoFormat.TabStop = false;
            this.gpbVideoFormat.Text = "Format";
            // 
            // cboPerfMode
            // 
            this.cboPerfMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPerfMode.FormattingEnabled = true;
            this.cboPerfMode.Location = new System.Drawing.Point(152, 173);
            this.cboPerfMode.Margin = new System.Windows.Forms.Padding(2);
            this.cboPerfMode.Name = "cboPerfMode";
            this.cboPerfMode.Size = new System.Drawing.Size(200, 25);
            this.cboPerfMode.TabIndex = 25;
            // 
            // lblPerfMode
            // 
            this.lblPerfMode.Location = new System.Drawing.Point(6, 170);
            this.lblPerfMode.Name = "lblPerfMode";
            this.lblPerfMode.Size = new System.Drawing.Size(140, 24);
            this.lblPerfMode.TabIndex = 24;
            this.lblPerfMode.Text = "Mode:";
            this.lblPerfMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboVideoFileFormats
            // 
            this.cboVideoFileFormats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVideoFileFormats.FormattingEnabled = true;
            this.cboVideoFileFormats.Location = new System.Drawing.Point(152, 21);
            this.cboVideoFileFormats.Margin = new System.Windows.Forms.Padding(2);
            this.cboVideoFileFormats.Name = "cboVideoFileFormats";
            this.cboVideoFileFormats.Size = new System.Drawing.Size(200, 25);
            this.cboVideoFileFormats.TabIndex = 23;
            this.cboVideoFileFormats.SelectedIndexChanged += new System.EventHandler(this.cboVideoFileFormats_SelectedIndexChanged);
            // 
            // lblFormat
            // 
            this.lblFormat.Location = new System.Drawing.Point(6, 22);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(140, 24);
            this.lblFormat.TabIndex = 19;
            this.lblFormat.Text = "Format:";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAccessibleModeCodecs
            // 
            this.cboAccessibleModeCodecs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccessibleModeCodecs.Enabled = false;
            this.cboAccessibleModeCodecs.FormattingEnabled = true;
            this.cboAccessibleModeCodecs.Location = new System.Drawing.Point(152, 59);
            this.cboAccessibleModeCodecs.Name = "cboAccessibleModeCodecs";
            this.cboAccessibleModeCodecs.Size = new System.Drawing.Size(304, 25);
            this.cboAccessibleModeCodecs.TabIndex = 18;
            this.cboAccessibleModeCodecs.SelectedIndexChanged += new System.EventHandler(this.cboAccessibleModeCodecs_SelectedIndexChanged);
            // 
            // lblFrameRate
            //             
            this.lblFrameRate.Location = new System.Drawing.Point(6, 133);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size(140, 24);
            this.lblFrameRate.TabIndex = 17;
            this.lblFrameRate.Text = "Frame rate:";
            this.lblFrameRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKbps
            // 
            this.lblKbps.Location = new System.Drawing.Point(356, 96);
            this.lblKbps.Name = "lblKbps";
            this.lblKbps.Size = new System.Drawing.Size(60, 24);
            this.lblKbps.TabIndex = 16;
            this.lblKbps.Text = "Kbps";
            this.lblKbps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBitrate
            //             
            this.lblBitrate.Location = new System.Drawing.Point(6, 96);
            this.lblBitrate.Name = "lblBitrate";
            this.lblBitrate.Size = new System.Drawing.Size(140, 24);
            this.lblBitrate.TabIndex = 15;
            this.lblBitrate.Text = "Bitrate:";
            this.lblBitrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVideoCodec
            // 
            this.lblVideoCodec.Location = new System.Drawing.Point(6, 59);
            this.lblVideoCodec.Name = "lblVideoCodec";
            this.lblVideoCodec.Size = new System.Drawing.Size(140, 24);
            this.lblVideoCodec.TabIndex = 14;
            this.lblVideoCodec.Text = "Codec:";
            this.lblVideoCodec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFrameRate
            // 
            this.cboFrameRate.FormattingEnabled = true;
            this.cboFrameRate.Location = new System.Drawing.Point(152, 135);
            this.cboFrameRate.MaxLength = 4;
            this.cboFrameRate.Name = "cboFrameRate";
            this.cboFrameRate.Size = new System.Drawing.Size(200, 25);
            this.cboFrameRate.TabIndex = 13;
            this.cboFrameRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboFrameRate_KeyPress);
            // 
            // cboBitrate
            //             
            this.cboBitrate.FormattingEnabled = true;
            this.cboBitrate.Location = new System.Drawing.Point(152, 97);
            this.cboBitrate.MaxLength = 5;
            this.cboBitrate.Name = "cboBitrate";
            this.cboBitrate.Size = new System.Drawing.Size(200, 25);
            this.cboBitrate.TabIndex = 12;
            this.cboBitrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBitrate_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(406, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 11;            
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(310, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 28);
            this.btnOk.TabIndex = 10;            
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 546);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(506, 50);
            this.pnlBottom.TabIndex = 13;
            // 
            // gpbOptimizeVideo
            // 
            this.gpbOptimizeVideo.Controls.Add(this.chkPreventFreeze);
            this.gpbOptimizeVideo.Controls.Add(this.chkCaptureBlt);
            this.gpbOptimizeVideo.Controls.Add(this.chkHideSysTaskbar);
            this.gpbOptimizeVideo.Controls.Add(this.chkHideDesktopIcons);
            this.gpbOptimizeVideo.Controls.Add(this.chkDisableScreenSaver);
            this.gpbOptimizeVideo.Location = new System.Drawing.Point(18, 72);
            this.gpbOptimizeVideo.Name = "gpbOptimizeVideo";
            this.gpbOptimizeVideo.Size = new System.Drawing.Size(472, 188);
            this.gpbOptimizeVideo.TabIndex = 23;
            this.gpbOptimizeVideo.TabStop = false;
            this.gpbOptimizeVideo.Text = "Optimize video";
            // 
            // chkPreventFreeze
            // 
            this.chkPreventFreeze.AutoSize = true;
            this.chkPreventFreeze.Location = new System.Drawing.Point(15, 154);
            this.chkPreventFreeze.Name = "chkPreventFreeze";
            this.chkPreventFreeze.Size = new System.Drawing.Size(149, 21);
            this.chkPreventFreeze.TabIndex = 12;
            this.chkPreventFreeze.Text = "Prevent from freezen";
            this.chkPreventFreeze.UseVisualStyleBackColor = true;
            // 
            // chkCaptureBlt
            // 
            this.chkCaptureBlt.AutoSize = true;
            this.chkCaptureBlt.Location = new System.Drawing.Point(15, 122);
            this.chkCaptureBlt.Name = "chkCaptureBlt";
            this.chkCaptureBlt.Size = new System.Drawing.Size(218, 21);
            this.chkCaptureBlt.TabIndex = 11;
            this.chkCaptureBlt.Text = "Improve for translucent windows";
            this.chkCaptureBlt.UseVisualStyleBackColor = true;
            // 
            // chkHideSysTaskbar
            // 
            this.chkHideSysTaskbar.AutoSize = true;
            this.chkHideSysTaskbar.Location = new System.Drawing.Point(15, 92);
            this.chkHideSysTaskbar.Name = "chkHideSysTaskbar";
            this.chkHideSysTaskbar.Size = new System.Drawing.Size(153, 21);
            this.chkHideSysTaskbar.TabIndex = 10;
            this.chkHideSysTaskbar.Text = "Auto hide the taskbar";
            this.chkHideSysTaskbar.UseVisualStyleBackColor = true;
            // 
            // chkHideDesktopIcons
            // 
            this.chkHideDesktopIcons.AutoSize = true;
            this.chkHideDesktopIcons.Location = new System.Drawing.Point(15, 60);
            this.chkHideDesktopIcons.Name = "chkHideDesktopIcons";
            this.chkHideDesktopIcons.Size = new System.Drawing.Size(140, 21);
            this.chkHideDesktopIcons.TabIndex = 9;
            this.chkHideDesktopIcons.Text = "Hide desktop icons";
            this.chkHideDesktopIcons.UseVisualStyleBackColor = true;
            // 
            // chkDisableScreenSaver
            // 
            this.chkDisableScreenSaver.AutoSize = true;
            this.chkDisableScreenSaver.Location = new System.Drawing.Point(15, 28);
            this.chkDisableScreenSaver.Name = "chkDisableScreenSaver";
            this.chkDisableScreenSaver.Size = new System.Drawing.Size(147, 21);
            this.chkDisableScreenSaver.TabIndex = 8;
            this.chkDisableScreenSaver.Text = "Disable screen saver";
            this.chkDisableScreenSaver.UseVisualStyleBackColor = true;
            // 
            // chkHardCoding
            // 
            this.chkHardCoding.AutoSize = true;
            this.chkHardCoding.Location = new System.Drawing.Point(18, 482);
            this.chkHardCoding.Name = "chkHardCoding";
            this.chkHardCoding.Size = new System.Drawing.Size(124, 21);
            this.chkHardCoding.TabIndex = 24;
            this.chkHardCoding.Text = "Use hard coding";
            this.chkHardCoding.UseVisualStyleBackColor = true;
            // 
            // chkEnableMoveRegion
            // 
            this.chkEnableMoveRegion.AutoSize = true;
            this.chkEnableMoveRegion.Location = new System.Drawing.Point(18, 41);
            this.chkEnableMoveRegion.Name = "chkEnableMoveRegion";
            this.chkEnableMoveRegion.Size = new System.Drawing.Size(144, 21);
            this.chkEnableMoveRegion.TabIndex = 25;
            this.chkEnableMoveRegion.Text = "Enable move region";
            this.chkEnableMoveRegion.UseVisualStyleBackColor = true;
            // 
            // chkDxgi
            // 
            this.chkDxgi.AutoSize = true;
            this.chkDxgi.Location = new System.Drawing.Point(18, 514);
            this.chkDxgi.Name = "chkDxgi";
            this.chkDxgi.Size = new System.Drawing.Size(320, 21);
            this.chkDxgi.TabIndex = 26;
            this.chkDxgi.Text = "Improve screen capture efficiency (recommended)";
            this.chkDxgi.UseVisualStyleBackColor = true;
            // 
            // VideoSettingForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(506, 596);
            this.Controls.Add(this.chkDxgi);
            this.Controls.Add(this.chkEnableMoveRegion);
            this.Controls.Add(this.chkHardCoding);
            this.Controls.Add(this.gpbOptimizeVideo);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.gpbVideoFormat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "VideoSettingForm";
            this.Padding = new Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VideoSettingForm";            
            this.gpbVideoFormat.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.gpbOptimizeVideo.ResumeLayout(false);
            this.gpbOptimizeVideo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
