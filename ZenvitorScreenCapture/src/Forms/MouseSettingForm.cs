/*
 * Edits mouse animation and hot-spot settings by copying them from GloableConfig into the
 * controls, letting the user change them, and writing them back only when OK is pressed. The
 * hot-spot track bar, the hot-spot color swatch and the preview label are linked: changing either
 * input repaints a circle in the preview. Each checkbox enables or disables the controls that
 * belong to it. Texts come from ScreenCaptureLanguage, and the label-and-swatch rows are laid out
 * again whenever those texts change, because their widths follow the text.
 */
using Zenvitor.ScreenCapture.Processors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Forms
{
    public partial class MouseSettingForm : FrameForm
    {
        public MouseSettingForm()
        {
            InitializeComponent();
            Font = GloableConfig.Fonts.Font12;
            // DPI scaling must run before LoadConfigData, so that the stored size is clamped
            // against the scaled track bar Maximum.
            AdjustDpiSettings();
            LoadConfigData();
            // This subscription is removed in OnClosed.
            ScreenCaptureLanguage.Lang.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Sets the localized texts and then lays out the label rows.
            OnLanguageChanged();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            ScreenCaptureLanguage.Lang.LanguageChanged -= OnLanguageChanged;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Settings are saved before DialogResult is set, because setting DialogResult closes
            // the modal dialog; Cancel skips the save, so GloableConfig is left unchanged.
            SaveConfigData();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void tkbHotSpotSize_ValueChanged(object sender, EventArgs e)
        {
            lblHotSpotSizeShow.Text = tkbHotSpotSize.Value.ToString();
            lblHotSpotShow.Invalidate();
        }

        private void lblHotSpotShow_Paint(object sender, PaintEventArgs e)
        {
            int hotSpotSize = tkbHotSpotSize.Value;
            Rectangle rect = lblHotSpotShow.ClientRectangle;
            // This guard skips drawing when the size is not positive.
            if (hotSpotSize > 0)
            {
                var smoothing = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (var brush = new System.Drawing.SolidBrush(lblChoseHotSpotColor.BackColor))
                {
                    // Centers the circle using integer halves: in a 100-pixel-wide client area
                    // with size 30, the left edge is 0 + 50 - 15 = 35.
                    e.Graphics.FillEllipse(brush, rect.Left + rect.Width / 2 - hotSpotSize / 2, rect.Top + rect.Height / 2 - hotSpotSize / 2, hotSpotSize, hotSpotSize);
                }
                // Restores the caller's smoothing mode so the anti-alias setting does not carry
                // over to other drawing.
                e.Graphics.SmoothingMode = smoothing;
            }
        }

        private void chkAnimateClicks_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts this box checked, so the handler runs only when LoadConfigData
            // sets it to false; when it stays true, the dependent controls stay enabled.
            lblLeftColor.Enabled =
                lblRightColor.Enabled =
                lblChoseLColor.Enabled =
                lblChoseRColor.Enabled = chkAnimateClicks.Checked;
        }

        private void chkMouseHotSpot_CheckedChanged(object sender, EventArgs e)
        {
            lblHotSpotColor.Enabled =
                lblHotSpotSize.Enabled =
                lblChoseHotSpotColor.Enabled =
                lblHotSpotSizeShow.Enabled =
                tkbHotSpotSize.Enabled = chkMouseHotSpot.Checked;
        }

        private void lblChoseLColor_Click(object sender, EventArgs e)
        {
            ChooseColorForLabel(ref lblChoseLColor);
        }

        private void lblChoseRColor_Click(object sender, EventArgs e)
        {
            ChooseColorForLabel(ref lblChoseRColor);
        }

        private void lblChoseHotSpotColor_Click(object sender, EventArgs e)
        {
            ChooseColorForLabel(ref lblChoseHotSpotColor);
        }

        private void lblChoseHotSpotColor_BackColorChanged(object sender, EventArgs e)
        {
            lblHotSpotShow.Invalidate();
        }

        private void ChooseColorForLabel(ref Label lbl)
        {
            // The swatch's BackColor is the stored color and changes only on OK; for the hot-spot
            // swatch, the BackColorChanged handler then repaints the preview.
            using (var colorWin = new ColorPaletteForm())
            {
                if (colorWin.ShowDialog(this) == DialogResult.OK)
                {
                    lbl.BackColor = colorWin.Color;
                }
            }
        }

        private void AdjustDpiSettings()
        {
            // Only the track bar Maximum is scaled; Minimum stays at 10.
            tkbHotSpotSize.Maximum = DpiProcessor.GetScaledValue(100, ScaleXY.X);
            lblChoseHotSpotColor.Size =
                lblChoseLColor.Size =
                lblChoseRColor.Size =
                lblHotSpotSizeShow.Size = DpiProcessor.GetScaledSize(40, 18);

            lblHotSpotShow.Size = DpiProcessor.GetScaledSize(104, 104);
        }

        private void LoadConfigData()
        {
            chkAnimateBtns.Checked = GloableConfig.RecAnimateButtonEnabled;
            chkAnimateClicks.Checked = GloableConfig.RecAnimateClickEnabled;
            lblChoseLColor.BackColor = GloableConfig.RecAnimateLeftColor;
            lblChoseRColor.BackColor = GloableConfig.RecAnimateRightColor;

            chkMouseHotSpot.Checked = GloableConfig.RecHotspotEnabled;
            lblChoseHotSpotColor.BackColor = GloableConfig.RecHotspotColor;
            // Clamps the stored size into the track bar range, since assigning an out-of-range
            // Value throws: 5 becomes 10, and 500 becomes Maximum.
            tkbHotSpotSize.Value = Math.Min(tkbHotSpotSize.Maximum, Math.Max(tkbHotSpotSize.Minimum, GloableConfig.RecHotspotSize));
            // Set directly because ValueChanged does not fire when the value equals the designer's
            // default of 10.
            lblHotSpotSizeShow.Text = tkbHotSpotSize.Value.ToString();
        }

        private void SaveConfigData()
        {
            GloableConfig.RecAnimateButtonEnabled = chkAnimateBtns.Checked;
            GloableConfig.RecAnimateClickEnabled = chkAnimateClicks.Checked;
            GloableConfig.RecAnimateLeftColor = lblChoseLColor.BackColor;
            GloableConfig.RecAnimateRightColor = lblChoseRColor.BackColor;

            GloableConfig.RecHotspotEnabled = chkMouseHotSpot.Checked;
            GloableConfig.RecHotspotColor = lblChoseHotSpotColor.BackColor;
            GloableConfig.RecHotspotSize = tkbHotSpotSize.Value;
        }

        private void UpdateLayout()
        {
            SuspendLayout();
            lblLeftColor.Height =
                lblRightColor.Height =
                lblHotSpotColor.Height =
                lblHotSpotSize.Height = DpiProcessor.GetScaledValue(24, ScaleXY.Y);

            // Each label is sized to its text plus 4 pixels, and its swatch is placed 1 pixel to
            // its right.
            lblLeftColor.Width = lblLeftColor.PreferredWidth + 4;
            lblChoseLColor.Left = lblLeftColor.Right + 1;

            lblRightColor.Width = lblRightColor.PreferredWidth + 4;
            lblChoseRColor.Left = lblRightColor.Right + 1;

            lblHotSpotColor.Width = lblHotSpotColor.PreferredWidth + 4;
            lblChoseHotSpotColor.Left = lblHotSpotColor.Right + 1;

            lblHotSpotSize.Width = lblHotSpotSize.PreferredWidth + 4;
            lblHotSpotSizeShow.Left = lblHotSpotSize.Right + 1;

            // Centers each swatch vertically on its label: with a height of 24 and a swatch of 18,
            // Top = label.Top + 12 - 9 = label.Top + 3.
            lblChoseLColor.Top = lblLeftColor.Top + lblLeftColor.Height / 2 - lblChoseLColor.Height / 2;
            lblChoseRColor.Top = lblRightColor.Top + lblRightColor.Height / 2 - lblChoseRColor.Height / 2;
            lblChoseHotSpotColor.Top = lblHotSpotColor.Top + lblHotSpotColor.Height / 2 - lblChoseHotSpotColor.Height / 2;
            lblHotSpotSizeShow.Top = lblHotSpotSize.Top + lblHotSpotSize.Height / 2 - lblHotSpotSizeShow.Height / 2;
            ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            Text = ScreenCaptureLanguage.Lang.OptionsMouseStyleSettings;
            chkAnimateBtns.Text = ScreenCaptureLanguage.Lang.OptionsAnimateMouseButtons;
            chkAnimateClicks.Text = ScreenCaptureLanguage.Lang.OptionsAnimateMouseClicks;
            lblLeftColor.Text = ScreenCaptureLanguage.Lang.OptionsLeftMouseClickColor;
            lblRightColor.Text = ScreenCaptureLanguage.Lang.OptionsRightMouseClickColor;
            chkMouseHotSpot.Text = ScreenCaptureLanguage.Lang.OptionsShowMouseHotspot;
            lblHotSpotColor.Text = ScreenCaptureLanguage.Lang.OptionsMouseHotspotColor;
            lblHotSpotSize.Text = ScreenCaptureLanguage.Lang.OptionsMouseHotspotSize;

            btnOk.Text = ScreenCaptureLanguage.Lang.btnOK;
            btnCancel.Text = ScreenCaptureLanguage.Lang.btnCancel;
            // Layout runs after the texts change, because each label's PreferredWidth depends on
            // its text.
            UpdateLayout();
        }
    }
}
