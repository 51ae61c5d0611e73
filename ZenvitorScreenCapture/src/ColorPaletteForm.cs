/*
 * Runs a single modal color palette dialog in which the color wheel is the one source of truth:
 * every input (numeric boxes, gradient bars, basic color swatches, formatted text, the screen
 * picker) writes to the wheel, and the wheel's ColorChanged handler pushes the new color back out
 * to all the other views. Static fields keep the last color and the "#" checkbox state between
 * openings, and a static instance makes a second ShowForm call bring the open dialog forward
 * instead of opening another. OnLoad fills the views, attaches the numeric-box handlers and fills
 * the format list. OnClosed stores the color and detaches from language-change notifications.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using log4net;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    public partial class ColorPaletteForm : FrameForm
    {
        #region - Fields & Constance -

    #region---------------- Singleton

        /// <summary>
        /// Remembered across dialog openings; restored into chkPound in OnLoad and updated whenever
        /// the checkbox changes.
        /// </summary>
        private static bool pounded = false;
        /// <summary>
        /// Color to start from on the next opening; updated by the Color setter, by
        /// colorWheel_ColorChanged and in OnClosed.
        /// </summary>
        private static Color lastColor = Color.White;
        /// <summary>
        /// Non-null only while a dialog opened by ShowForm is showing; the finally blocks dispose
        /// it and reset it to null.
        /// </summary>
        private static ColorPaletteForm instance = null;
        /// <summary>
        /// Current text format name; starts empty so the first SetFormatting call never takes its
        /// early return.
        /// </summary>
        private string formatting = "";

    #endregion

        #endregion -

        #region - Public Interface -

    #region---------------- Show

        /// <summary>
        /// Opens the dialog centered on the screen, since there is no owner.
        /// </summary>
        public static void ShowForm()
        {
            ShowForm(null);
        }
        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the finally block runs only after the user
        /// is done, then disposes the form and clears the instance so the next call builds a new
        /// one.
        /// </summary>
        public static void ShowForm(Form owner)
        {
            // A dialog is already up: raise it and return without changing its color.
            if (instance != null)
            {
                instance.BringToFront();
                return;
            }

            try
            {
                instance = new ColorPaletteForm();
                instance.Owner = owner;
                // The color field already starts as lastColor, so this setter usually makes no
                // change; OnLoad copies Color to the wheel afterwards.
                instance.Color = lastColor;

                // A missing, hidden or minimized owner is no good to center on, so the screen is
                // used instead.
                if (instance.Owner == null || !instance.Owner.Visible || instance.Owner.WindowState == FormWindowState.Minimized)
                {
                    instance.StartPosition = FormStartPosition.CenterScreen;
                    instance.ShowDialog();
                }
                else
                {
                    instance.StartPosition = FormStartPosition.CenterParent;
                    instance.ShowDialog();
                }
            }
            finally
            {
                if (instance != null)
                    instance.Dispose();
                instance = null;
            }
        }
        /// <summary>
        /// Same as ShowForm(owner), but starts from the given color, and when a dialog is already
        /// open it moves that dialog to the given color before raising it.
        /// </summary>
        public static void ShowForm(Color showingColor, Form owner)
        {
            if (instance != null)
            {
                instance.Color = showingColor;
                instance.BringToFront();
                return;
            }

            try
            {
                instance = new ColorPaletteForm();
                instance.Owner = owner;

                if (instance.Owner == null || !instance.Owner.Visible || instance.Owner.WindowState == FormWindowState.Minimized)
                {
                    instance.Color = showingColor;
                    instance.StartPosition = FormStartPosition.CenterScreen;
                    instance.ShowDialog();
                }
                else
                {
                    instance.Color = showingColor;
                    instance.StartPosition = FormStartPosition.CenterParent;
                    instance.ShowDialog();
                }
            }
            finally
            {
                if (instance != null)
                    instance.Dispose();
                instance = null;
            }
        }

    #endregion

    #region---------------- Properties

        /// <summary>
        /// The setter acts only on a real change; it moves the wheel (which then updates the other
        /// views) and records the color as lastColor in one chained assignment.
        /// </summary>
        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                if (color != value)
                    this.colorWheel.Color = lastColor = color = value;
            }
        }

        /// <summary>
        /// Lets callers turn off the screen color picker button.
        /// </summary>
        public bool EnablePicker
        {
            get { return btnPickColor.Enabled; }
            set { btnPickColor.Enabled = value; }
        }

    #endregion

        #endregion -

        #region - Implement -

        #region ---------------- Fields

        private ILog log = LogManager.GetLogger(typeof(ColorPaletteForm));
        /// <summary>
        /// Set when the form is constructed, so each new dialog starts from the last color of the
        /// previous one.
        /// </summary>
        private Color color = lastColor;

        #endregion

        public ColorPaletteForm()
        {
            InitializeComponent();

            // Detached again in OnClosed; the handler must run once now so titles, tooltips and
            // layout are set before the form shows.
            LanguageProcessor.LanguageChanged += new LanguageProcessor.LangChangedEventHandler(OnLanguageChanged);
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setting Checked fires chkPound_CheckedChanged, which writes the same value back to
            // pounded.
            chkPound.Checked = pounded;

            // The numeric boxes get their values before their handlers are attached, so this first
            // fill cannot push values back into the wheel.
            UpdateNumberValue();
            BindColorNumEvents();
            UpdateGradientGradience();
            UpdateGradientValue();
            UpdateIndicator();

            cboFormat.Items.Clear();

            // Adding items and setting SelectedIndex fires cboFormat_SelectedIndexChanged, which
            // sets the text format and shows the formatted value.
            foreach (string fmt in ColorValueProcessor.SupportedFormats)
            {
                int index = cboFormat.Items.Add(fmt);

                if (fmt == ColorValueProcessor.PreferredFormat)
                    cboFormat.SelectedIndex = index;
            }

            // Falls back to the first format when the stored preferred one is not in the list; an
            // empty list leaves no selection.
            if (cboFormat.SelectedIndex == -1 && cboFormat.Items.Count > 0)
                cboFormat.SelectedIndex = 0;

            this.colorWheel.Color = this.Color;
            // Fires rbtnV_CheckedChanged, so the value gradient bar is shown first.
            this.rbtnV.Checked = true;
        }
        protected override void OnClosed(EventArgs e)
        {
            // Saved before closing so the next opening starts from this color.
            lastColor = this.Color;
            base.OnClosed(e);

            LanguageProcessor.LanguageChanged -= new LanguageProcessor.LangChangedEventHandler(OnLanguageChanged);
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.Focus();
        }

        #region ---------------- Hsv/Rgb Num Item

        /// <summary>
        /// True while UpdateNumberValue writes the boxes, so the ValueChanged handlers skip;
        /// without it, setting nudR alone would rebuild the wheel color from a new R and the old G
        /// and B.
        /// </summary>
        bool updatingColorNum = false;

        /// <summary>
        /// Shared by the H, S and V boxes; reads all three and clamps them to 0–360 and 0–100
        /// before building the HSV color for the wheel.
        /// </summary>
        private void OnHsvNumValueChanged(object sender, EventArgs e)
        {
            if (!updatingColorNum)
            {
                int h = (int)this.nudH.Value;
                int s = (int)this.nudS.Value;
                int v = (int)this.nudV.Value;

                this.colorWheel.HsvColor = new HsvColor(
                    h < 0 ? 0 : (h > 360 ? 360 : h),
                    s < 0 ? 0 : (s > 100 ? 100 : s),
                    v < 0 ? 0 : (v > 100 ? 100 : v));
            }
        }
        /// <summary>
        /// Shared by the R, G and B boxes; each component is clamped to 0–255 before the color is
        /// built.
        /// </summary>
        private void OnRgbNumValueChanged(object sender, EventArgs e)
        {
            if (!updatingColorNum)
            {
                int r = (int)this.nudR.Value;
                int g = (int)this.nudG.Value;
                int b = (int)this.nudB.Value;

                this.colorWheel.Color = Color.FromArgb(
                    r < 0 ? 0 : (r > 255 ? 255 : r),
                    g < 0 ? 0 : (g > 255 ? 255 : g),
                    b < 0 ? 0 : (b > 255 ? 255 : b));
            }
        }

        #endregion

        #region ---------------- Basic Color

        /// <summary>
        /// Only moves the wheel; the wheel's ColorChanged handler updates everything else.
        /// </summary>
        private void basicColorBox_ColorSelected(object sender, EventArgs e)
        {
            this.colorWheel.Color = this.basicColorBox.SelectedColor;
        }

        #endregion

        #region ---------------- Color Wheel

        /// <summary>
        /// Hub of the update loop: it sets Color, then refreshes the numeric boxes, gradient
        /// colors, gradient positions, formatted text and preview swatch in turn.
        /// </summary>
        private void colorWheel_ColorChanged(object sender, EventArgs e)
        {
            lastColor = this.colorWheel.Color;
            this.Color = this.colorWheel.Color;
            UpdateNumberValue();
            UpdateGradientGradience();
            UpdateGradientValue();
            ShowFormattedColorValue();
            UpdateIndicator();
        }

        #endregion

        #region ---------------- Gradient Bars

        /// <summary>
        /// The three gradient bars share one position; the checked radio button decides which one
        /// is visible.
        /// </summary>
        private void rbtnH_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnH.Checked)
            {
                gradientS.Visible = gradientV.Visible = false;
                gradientH.Visible = true;
            }
        }
        private void rbtnS_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnS.Checked)
            {
                this.gradientH.Visible = this.gradientV.Visible = false;
                gradientS.Visible = true;
            }
        }
        private void rbtnV_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnV.Checked)
            {
                this.gradientH.Visible = this.gradientS.Visible = false;
                this.gradientV.Visible = true;
            }
        }

        /// <summary>
        /// Skips when the bar already matches the wheel's hue; UpdateGradientValue sets the bars
        /// from the wheel, and this check stops that from being written back. The S and V handlers
        /// below do the same for their own component.
        /// </summary>
        private void gradientH_ValueChanged(object sender, EventArgs e)
        {
            if (this.gradientH.Value != this.colorWheel.HsvColor.Hue)
                this.colorWheel.HsvColor = new HsvColor(
                    this.gradientH.Value,
                    this.colorWheel.HsvColor.Saturation,
                    this.colorWheel.HsvColor.Value);
        }
        private void gradientS_ValueChanged(object sender, EventArgs e)
        {
            if (this.gradientS.Value != this.colorWheel.HsvColor.Saturation)
                this.colorWheel.HsvColor = new HsvColor(
                    this.colorWheel.HsvColor.Hue,
                    this.gradientS.Value,
                    this.colorWheel.HsvColor.Value);
        }
        private void gradientV_ValueChanged(object sender, EventArgs e)
        {
            if (this.gradientV.Value != this.colorWheel.HsvColor.Value)
                this.colorWheel.HsvColor = new HsvColor(
                    this.colorWheel.HsvColor.Hue,
                    this.colorWheel.HsvColor.Saturation,
                    this.gradientV.Value);
        }

        #endregion

        #region ---------------- Formatted Color Value

        /// <summary>
        /// Stores a valid selection as the preferred format for later openings; any other text is
        /// only logged.
        /// </summary>
        private void cboFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboFormat.SelectedItem == null)
                return;

            string fmt = this.cboFormat.SelectedItem.ToString();

            if (ColorValueProcessor.IsSupportedFormat(fmt))
            {
                ColorValueProcessor.PreferredFormat = fmt;
                SetFormatting(fmt);
            }
            else
                log.ErrorFormat("Wrong color text format on UI, {0}.",
                    fmt);
        }

        /// <summary>
        /// Parses the text with the current format and moves the wheel only when parsing succeeds,
        /// so partly typed or invalid text leaves the color alone.
        /// </summary>
        private void txtFormated_TextChanged(object sender, EventArgs e)
        {
            Color color;
            if (ColorValueProcessor.ColorFromFormattedText(
                formatting, txtFormated.Text, out color))
                this.colorWheel.Color = color;
        }
        private void chkPound_CheckedChanged(object sender, EventArgs e)
        {
            pounded = chkPound.Checked;
        }

        #region not user

        /// <summary>
        /// Repeat calls with the current format return at once. Formats other than the cases below
        /// keep the previous checkbox visibility and length limit.
        /// </summary>
        private void SetFormatting(string fmt)
        {
            if (formatting == fmt)
                return;

            formatting = fmt;

            switch (formatting)
            {
                case "HTML":
                case "html":
                    // 6 hex digits
                    this.chkPound.Visible = true;
                    // Six hex digits, e.g. FF8000; the "#" is added only when copying.
                    this.txtFormated.MaxLength = 6;
                    break;
                case "RGB":
                    // 0~999 x3
                    this.chkPound.Visible = false;
                    // Three values of up to three digits plus two separators, e.g. 255,128,0, is
                    // 11 characters.
                    this.txtFormated.MaxLength = 11;
                    break;
            }

            ShowFormattedColorValue();
        }
        /// <summary>
        /// Writing the text also fires txtFormated_TextChanged, which parses it back into the
        /// wheel.
        /// </summary>
        private void ShowFormattedColorValue()
        {
            this.txtFormated.Text = ColorValueProcessor.ColorToFormattedText(
                formatting, this.colorWheel.Color, false);
        }

        #endregion

        #endregion

        #region ---------------- Buttons

        /// <summary>
        /// Draws a solid gray border around the preview swatch.
        /// </summary>
        private void lblIndicator_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, lblIndicator.ClientRectangle,
                Color.FromArgb(170, 170, 170), ButtonBorderStyle.Solid);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The "#" prefix is added only when the checkbox is both visible (HTML format) and
                // checked.
                Clipboard.SetDataObject(
                    (chkPound.Visible && chkPound.Checked) ? "#" + txtFormated.Text : txtFormated.Text);
            }
            catch (Exception ex)
            {
                // Clipboard failures are logged and not rethrown, so the dialog stays open.
                log.ErrorFormat("Failed to copy color text to clipboard, {0}.",
                    ex.Message);
            }
        }
        private void btnPickColor_Click(object sender, EventArgs e)
        {
            // The palette is hidden so it does not cover the screen while the user picks a pixel,
            // and shown again afterwards.
            this.Hide();

            Color color = Color.Empty;
            // The Color setter, and through it the wheel, changes only when the picker returns
            // true.
            if (ColorPickerForm.ShowForm(ref color))
                this.Color = color;

            this.Show();
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region ---------------- Setup

        /// <summary>
        /// The V bar runs from black to full brightness at the current hue and saturation; the H
        /// bar is a fixed 361-step rainbow at full saturation and value; the S bar has 101 steps at
        /// the current hue and value, e.g. hue 120, value 50 runs from mid gray to a half-bright
        /// green.
        /// </summary>
        private void UpdateGradientGradience()
        {
            HsvColor hsv = colorWheel.HsvColor;

            gradientV.SetMinMaxColor(
                new HsvColor(hsv.Hue, hsv.Saturation, 0).ToColor(),
                new HsvColor(hsv.Hue, hsv.Saturation, 100).ToColor());

            Color[] colors = new Color[361];
            for (int i = 0; i <= 360; i++)
            {
                HsvColor newHsv = new HsvColor(i, 100, 100);
                colors[i] = newHsv.ToColor();
            }
            gradientH.SetCustomGradient(colors);

            colors = new Color[101];
            for (int i = 0; i <= 100; i++)
            {
                HsvColor newHsv = new HsvColor(hsv.Hue, i, hsv.Value);
                colors[i] = newHsv.ToColor();
            }
            gradientS.SetCustomGradient(colors);
        }
        /// <summary>
        /// Guarded by updatingColorNum so these programmatic writes are not handled as user edits.
        /// </summary>
        private void UpdateNumberValue()
        {
            updatingColorNum = true;

            nudR.Value = colorWheel.Color.R;
            nudG.Value = colorWheel.Color.G;
            nudB.Value = colorWheel.Color.B;

            nudH.Value = colorWheel.HsvColor.Hue;
            nudS.Value = colorWheel.HsvColor.Saturation;
            nudV.Value = colorWheel.HsvColor.Value;

            updatingColorNum = false;
        }
        private void UpdateGradientValue()
        {
            gradientH.Value = colorWheel.HsvColor.Hue;
            gradientS.Value = colorWheel.HsvColor.Saturation;
            gradientV.Value = colorWheel.HsvColor.Value;
        }
        /// <summary>
        /// Called once from OnLoad after the first UpdateNumberValue; calling it again would attach
        /// each handler a second time.
        /// </summary>
        private void BindColorNumEvents()
        {
            nudR.ValueChanged += new EventHandler(OnRgbNumValueChanged);
            nudG.ValueChanged += new EventHandler(OnRgbNumValueChanged);
            nudB.ValueChanged += new EventHandler(OnRgbNumValueChanged);

            nudH.ValueChanged += new EventHandler(OnHsvNumValueChanged);
            nudS.ValueChanged += new EventHandler(OnHsvNumValueChanged);
            nudV.ValueChanged += new EventHandler(OnHsvNumValueChanged);
        }

        private void UpdateIndicator()
        {
            this.lblIndicator.BackColor = this.colorWheel.Color;
        }

        /// <summary>
        /// Resizes the labels for the DPI scale, then centers the format row on the text box's
        /// middle line: with Top 394 and PreferredHeight 23 the midline is 405, so the 24-pixel
        /// copy button gets Top 393; the "#" box is placed just left of the text box, at 180 - 34 -
        /// 1 = 145.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            Label[] labels = new Label[] {
                this.lblR, this.lblG, this.lblB,
                this.lblH, this.lblS, this.lblV,
            };
            foreach (Label label in labels)
            {
                label.Size = DpiProcessor.GetScaledSize(40, 20);
            }

            this.lblIndicator.Size = DpiProcessor.GetScaledSize(160, 42);

            int ctlY = this.txtFormated.Top + this.txtFormated.PreferredHeight / 2;

            this.cboFormat.Top = ctlY - this.cboFormat.PreferredHeight / 2;
            this.chkPound.Top = ctlY - this.chkPound.Height / 2;
            this.chkPound.Left = this.txtFormated.Left - this.chkPound.Width - 1;
            this.btnCopy.Top = ctlY - this.btnCopy.Height / 2;
            this.btnPickColor.Top = ctlY - this.btnPickColor.Height / 2;

            this.ResumeLayout();
        }

        #endregion

        #region ---------------- UI

        /// <summary>
        /// Runs on every language change; new texts can change sizes, so the layout is redone last.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("AdvancedCaptureColorPalette");
            toolTip.SetToolTip(btnCopy, LangEx.Get("ButtonCopyToClipboard"));
            toolTip.SetToolTip(btnPickColor, LangEx.Get("AdvancedCaptureColorPicker"));
            this.btnOk.Text = LangEx.Get("ButtonOK");
            this.btnCancel.Text = LangEx.Get("ButtonCancel");

            UpdateLayout();
        }

        #endregion

        #endregion -

    }
}
