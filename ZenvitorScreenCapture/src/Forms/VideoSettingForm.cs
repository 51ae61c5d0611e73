/*
 * Dialog for editing screen-recording video options held in GloableConfig. When the form loads,
 * LoadConfigs copies the stored values into the controls, replacing an out-of-range bitrate or
 * frame rate with the RecVideo default, and then OnLanguageChanged applies localized text and
 * re-centers the combo boxes. OK runs SaveConfigs, which writes the controls back to the config
 * with the same range checks; Cancel writes nothing. The constructor subscribes to
 * Lang.LanguageChanged and OnClosed unsubscribes, so text follows language switches only while the
 * form is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.ScreenCapture.Recording;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenCapture.Forms
{
    public partial class VideoSettingForm : FrameForm
    {
        /// <summary>
        /// Inclusive bitrate bounds, shown next to a "Kbps" label; a value such as 30000 is
        /// replaced by the default on both load and save.
        /// </summary>
        readonly int MIN_BITRATE = 512;
        readonly int MAX_BITRATE = 20000;

        /// <summary>
        /// Inclusive frame-rate bounds; 4.5 or 75 falls back to the default.
        /// </summary>
        readonly float MIN_FRAMERATE = 5.0f;
        readonly float MAX_FRAMERATE = 60.0f;

        public VideoSettingForm()
        {
            InitializeComponent();
            Font = GloableConfig.Fonts.Font12;

            // Paired with the removal in OnClosed; without it the static event would keep calling
            // into a closed form.
            Lang.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Controls are filled before text and layout are applied, and OnLanguageChanged ends
            // with UpdateLayout.
            LoadConfigs();
            OnLanguageChanged();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            Lang.LanguageChanged -= OnLanguageChanged;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SaveConfigs();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Allows digits, backspace (8) and '.'; any other typed key is discarded. Text such as
        /// "1.2.3" can still be typed, so its parse in SaveConfigs fails and the stored rate stays
        /// unchanged.
        /// </summary>
        private void cboFrameRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits and backspace only; with the MaxLength of 5 the largest typed value is 99999,
        /// which SaveConfigs then clamps.
        /// </summary>
        private void cboBitrate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void LoadConfigs()
        {
            chkDisableScreenSaver.Checked = GloableConfig.RecDisableScreenSaver;
            chkHideDesktopIcons.Checked = GloableConfig.RecHideDesktopIcons;
            chkHideSysTaskbar.Checked = GloableConfig.RecHideSystemTaskbar;

            // The return value is written back, so merely opening the dialog can change the stored
            // codec.
            GloableConfig.RecVideoCodec = OptionsForm.LoadItemsWithFix(ref cboVideoCodec,
                                        RecordEnv.VideoCodecs,
                                        GloableConfig.RecVideoCodec,
                                        RecVideo.DefaultOptions.VideoCodec,
                                        defaultToEmpty: true);
            // The codec list stays disabled when no codecs are available.
            cboVideoCodec.Enabled = cboVideoCodec.Items.Count > 0;

            // Range-check first so the list load starts from a valid value; a stored 100 becomes
            // the default.
            if (GloableConfig.RecVideoBitrate < MIN_BITRATE || GloableConfig.RecVideoBitrate > MAX_BITRATE)
            {
                GloableConfig.RecVideoBitrate = RecVideo.DefaultOptions.Bitrate;
            }

            GloableConfig.RecVideoBitrate = OptionsForm.LoadItemsWithFix(ref cboBitrate,
                                                      RecordEnv.Bitrates,
                                                      GloableConfig.RecVideoBitrate,
                                                      RecVideo.DefaultOptions.Bitrate);
            // The box is editable, so Text is set explicitly to show the value even if it isn't a
            // list item.
            cboBitrate.Text = GloableConfig.RecVideoBitrate.ToString();

            if (GloableConfig.RecVideoFrameRate < MIN_FRAMERATE || GloableConfig.RecVideoFrameRate > MAX_FRAMERATE)
            {
                GloableConfig.RecVideoFrameRate = RecVideo.DefaultOptions.FrameRate;
            }

            GloableConfig.RecVideoFrameRate = OptionsForm.LoadItemsWithFix(ref cboFrameRate,
                                                        RecordEnv.FrameRates,
                                                        GloableConfig.RecVideoFrameRate,
                                                        RecVideo.DefaultOptions.FrameRate);
            cboFrameRate.Text = GloableConfig.RecVideoFrameRate.ToString();
            chkAccessibleMode.Checked = GloableConfig.RecCompatibleMode;
        }

        private void SaveConfigs()
        {
            GloableConfig.RecDisableScreenSaver = chkDisableScreenSaver.Checked;
            GloableConfig.RecHideDesktopIcons = chkHideDesktopIcons.Checked;
            GloableConfig.RecHideSystemTaskbar = chkHideSysTaskbar.Checked;

            // With no selection the previous codec is kept.
            if (cboVideoCodec.SelectedItem != null)
            {
                GloableConfig.RecVideoCodec = cboVideoCodec.SelectedItem.ToString();
            }

            var bitrate = 0;
            // Unparsable text, such as an empty box, leaves the stored bitrate untouched.
            if (Int32.TryParse(cboBitrate.Text, out bitrate))
            {
                if (bitrate < MIN_BITRATE || bitrate > MAX_BITRATE)
                {
                    bitrate = RecVideo.DefaultOptions.Bitrate;
                }
                GloableConfig.RecVideoBitrate = bitrate;
            }

            var framerate = 0f;
            if (Single.TryParse(cboFrameRate.Text, out framerate))
            {
                if (framerate < MIN_FRAMERATE || framerate > MAX_FRAMERATE)
                {
                    framerate = RecVideo.DefaultOptions.FrameRate;
                }
                GloableConfig.RecVideoFrameRate = framerate;
            }
            
            GloableConfig.RecCompatibleMode = chkAccessibleMode.Checked;
        }

        /// <summary>
        /// Centers each combo on its label: for the bitrate, 58 + 20/2 - 25/2 = 58 + 10 - 12 = 56,
        /// using integer division.
        /// </summary>
        private void UpdateLayout()
        {
            cboVideoCodec.Top = lblVideoCodec.Top + lblVideoCodec.Height / 2 - cboVideoCodec.PreferredHeight / 2;
            cboFrameRate.Top = lblFrameRate.Top + lblFrameRate.Height / 2 - cboFrameRate.PreferredHeight / 2;
            cboBitrate.Top = lblBitrate.Top + lblBitrate.Height / 2 - cboBitrate.PreferredHeight / 2;
        }

        /// <summary>
        /// Runs on load and on every language change, re-reading all localized strings before
        /// re-centering the combos.
        /// </summary>
        private void OnLanguageChanged()
        {
            Text = Lang.OptionsAdvVideoSettings;

            gpboxOptimizeVideo.Text = Lang.OptionsOptimizeVideo;
            chkDisableScreenSaver.Text = Lang.OptionsDisableScreenSaver;
            chkHideDesktopIcons.Text = Lang.OptionsHideDesktopIcons;
            chkHideSysTaskbar.Text = Lang.OptionsHideTaskbar;

            gpboxVideoFormat.Text = Lang.OptionsFormat;
            lblVideoCodec.Text = Lang.OptionsCodec;
            lblBitrate.Text = Lang.OptionsBitrate;
            lblFrameRate.Text = Lang.OptionsFrameRate;
            chkAccessibleMode.Text = Lang.OptionsAccessibleMode;

            btnOk.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;

            UpdateLayout();
        }
    }
}
