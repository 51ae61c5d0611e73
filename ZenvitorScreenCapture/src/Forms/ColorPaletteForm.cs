using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCaptureLanguage;
using log4net;

namespace Zenvitor.ScreenCapture.Forms
{
    /// <summary>
    /// Color selecting form.
    /// </summary>
    public class ColorPaletteForm : FrameForm
    {
        /// <summary>
        /// Static so the "#" choice carries over to later dialogs. It is written by
        /// chkPound_CheckedChanged and restored in OnLoad.
        /// </summary>
        private static bool pounded = false;
        /// <summary>
        /// Shared by every instance. It starts as white and is updated on every wheel change, not
        /// only on OK.
        /// </summary>
        private static Color lastColor = Color.White;

        private ILog log = LogManager.GetLogger(typeof(ColorPaletteForm));

        private string formatting = "";
        /// <summary>
        /// Guards the number fields against feedback. UpdateNumberValue writes all six fields one
        /// at a time, and each write raises ValueChanged. Without this flag, the first write would
        /// push a half-updated colour back into the wheel, for example a new R with the old G and
        /// B.
        /// </summary>
        private bool updatingColorNum;
        /// <summary>
        /// Set only while ShowDialog is running. The finally block clears it even if construction
        /// or showing throws.
        /// </summary>
        private static ColorPaletteForm instance = null;
        private Color color = lastColor;

        private IContainer components;
        private ColorWheel colorWheel;
        private Label lblR;
        private NumericUpDown nudR;
        private Label lblG;
        private Label lblB;
        private NumericUpDown nudG;
        private NumericUpDown nudB;
        private RadioButton rbtnH;
        private RadioButton rbtnS;
        private RadioButton rbtnV;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private NumericUpDown nudH;
        private Label lblH;
        private Label lblS;
        private Label lblV;
        private NumericUpDown nudS;
        private NumericUpDown nudV;
        private BasicColorBox basicColorBox;
        private Button btnPickColor;
        private Button btnCopy;
        private ComboBox cboFormat;
        private TextBox txtFormated;
        private CustomButton btnCancel;
        private CheckBox chkPound;
        private ColorGradient gradientH;
        private ColorGradient gradientV;
        private ColorGradient gradientS;
        private Label lblIndicator;
        private CustomButton btnOk;
        private ToolTip toolTip;

        /// <summary>
        /// Gets or sets the color value.
        /// </summary>
        public Color Color
        {
            get { return color; }
            set
            {
                // The check ends the loop with colorWheel_ColorChanged, which assigns this
                // property back from the wheel.
                if (color != value)
                {
                    // Also updates the shared lastColor, so the next dialog opens with this
                    // colour.
                    lastColor = color = value;
                    colorWheel.Color = color;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether activating color picker is allowed.
        /// </summary>
        public bool EnablePicker
        {
            get { return btnPickColor.Enabled; }
            set { btnPickColor.Enabled = value; }
        }

        /// <summary>
        /// Show color palette form, and wait for user to quit.
        /// </summary>
        public static void ShowForm()
        {
            ShowForm(null);
        }

        /// <summary>
        /// Show color palette form with owner, and wait for user to quit.
        /// </summary>
        /// <param name="owner">The owner form.</param>
        public static void ShowForm(Form owner)
        {
            // Only one dialog exists at a time. A second call brings it forward and returns at
            // once, without waiting.
            if (instance != null)
            {
                instance.BringToFront();
                return;
            }

            try
            {
                instance = new ColorPaletteForm();
                instance.Owner = owner;
                // This is normally a no-op: the field was initialised from lastColor, so the
                // setter sees no change. The wheel still shows the designer's white until OnLoad
                // syncs it.
                instance.Color = lastColor;

                // CenterParent is used only when the owner is visible and not minimized. Otherwise
                // the dialog is centred on the screen.
                if (instance.Owner == null || !instance.Owner.Visible ||
                    instance.Owner.WindowState == FormWindowState.Minimized)
                {
                    instance.StartPosition = FormStartPosition.CenterScreen;
                    // The dialog result is not read. The chosen colour survives only in lastColor,
                    // which is also written on Cancel.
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
                // in case of exceptions, reset it to null
                if (instance != null)
                    instance.Dispose();
                instance = null;
            }
        }

        /// <summary>
        /// Show color palette form with owner and specified color, and wait for user to quit.
        /// </summary>
        /// <param name="showingColor">The color to show in the color form.</param>
        /// <param name="owner">The owner form.</param>
        public static void ShowForm(Color showingColor, Form owner)
        {
            // Unlike the other overload, an open dialog is moved to the requested colour.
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
                if (instance.Owner == null || !instance.Owner.Visible ||
                    instance.Owner.WindowState == FormWindowState.Minimized)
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
                // in case of exceptions, reset it to null
                if (instance != null)
                    instance.Dispose();
                instance = null;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPaletteForm"/> class.
        /// </summary>
        public ColorPaletteForm()
        {
            InitializeComponent();
            // Lang.LanguageChanged is static and keeps this form referenced until OnClosed
            // unsubscribes.
            Lang.LanguageChanged += OnLanguageChanged;
            // Applies the current texts and DPI layout before the form is shown.
            OnLanguageChanged();
        }

        #region Events

        /// <summary>
        /// Called when form is loaded.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // initialize UI elements
            chkPound.Checked = pounded;
            // Fills the number fields before their handlers are bound, so these writes cannot push
            // values back into the wheel.
            UpdateNumberValue();
            BindColorNumEvents();
            UpdateGradientGradience();
            UpdateGradientValue();
            UpdateIndicator();

            // add all supported format to the combo box
            cboFormat.Items.Clear();
            // Selecting an index raises cboFormat_SelectedIndexChanged, which sets the text
            // format. Until then, formatting is empty.
            foreach (string fmt in ColorValueProcessor.SupportedFormats)
            {
                int index = cboFormat.Items.Add(fmt);
                if (fmt == ColorValueProcessor.PreferredFormat)
                    cboFormat.SelectedIndex = index;
            }
            // Falls back to the first format when the preferred one is not in the list. With an
            // empty list, no format is ever set.
            if (cboFormat.SelectedIndex == -1 &&
                cboFormat.Items.Count > 0)
                cboFormat.SelectedIndex = 0; // select the first as default

            // Needed because ShowForm's assignment may not reach the wheel. The setter skips
            // values equal to the field, and the field already holds lastColor.
            colorWheel.Color = this.Color;
            // Fires rbtnV_CheckedChanged, which shows only the V gradient. All three gradients
            // share one location.
            rbtnV.Checked = true;
        }

        /// <summary>
        /// Called when form is being closed.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnClosed(EventArgs e)
        {
            // Runs on OK and on Cancel alike, so Cancel does not revert the colour.
            lastColor = this.Color;

            base.OnClosed(e);
            Lang.LanguageChanged -= OnLanguageChanged;
        }

        /// <summary>
        /// Called when form is being shown.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.Focus();
        }

        /// <summary>
        /// Called when H S V value is changed.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnHsvNumValueChanged(object sender, EventArgs e)
        {
            if (!updatingColorNum)
            {
                int hue = (int)nudH.Value;
                int sat = (int)nudS.Value;
                int val = (int)nudV.Value;
                // Clamps to the HsvColor ranges: hue 0 to 360, saturation and value 0 to 100.
                int value = hue < 0 ? 0 : (hue > 360 ? 360 : hue);
                int sation = sat < 0 ? 0 : (sat > 100 ? 100 : sat);
                int vvalue = val < 0 ? 0 : (val > 100 ? 100 : val);
                colorWheel.HsvColor = new HsvColor(value, sation, vvalue);
            }
        }

        /// <summary>
        /// Called when R G B value is changed.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnRgbNumValueChanged(object sender, EventArgs e)
        {
            if (!updatingColorNum)
            {
                int R = (int)nudR.Value;
                int G = (int)nudG.Value;
                int B = (int)nudB.Value;
                // Color.FromArgb throws ArgumentException for components outside 0 to 255.
                int r = R < 0 ? 0 : (R > 255 ? 255 : R);
                int g = G < 0 ? 0 : (G > 255 ? 255 : G);
                int b = B < 0 ? 0 : (B > 255 ? 255 : B);
                colorWheel.Color = Color.FromArgb(r, g, b);
            }
        }

        /// <summary>
        /// Called when basic color is selected by user.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void basicColorBox_ColorSelected(object sender, EventArgs e)
        {
            colorWheel.Color = basicColorBox.SelectedColor;
        }

        /// <summary>
        /// Called when color is changed.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void colorWheel_ColorChanged(object sender, EventArgs e)
        {
            lastColor = colorWheel.Color;
            this.Color = colorWheel.Color;
            // Writing the text box raises txtFormated_TextChanged, which parses the text back into
            // the wheel. The round trip has to reproduce the same colour.
            UpdateNumberValue();
            UpdateGradientGradience();
            UpdateGradientValue();
            ShowFormattedColorValue();
            UpdateIndicator();
        }

        /// <summary>
        /// Called when H checker is (un)checked.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rbtnH_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnH.Checked)
            {
                gradientS.Visible = false;
                gradientV.Visible = false;
                gradientH.Visible = true;
            }
        }

        /// <summary>
        /// Called when S checker is (un)checked.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rbtnS_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnS.Checked)
            {
                gradientH.Visible = false;
                gradientV.Visible = false;
                gradientS.Visible = true;
            }
        }

        /// <summary>
        /// Called when V checker is (un)checked.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rbtnV_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnV.Checked)
            {
                gradientH.Visible = false;
                gradientS.Visible = false;
                gradientV.Visible = true;
            }
        }

        /// <summary>
        /// Called when Hue value is changed manually by user.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void gradientH_ValueChanged(object sender, EventArgs e)
        {
            // Skips when the gradient already matches the wheel. This happens when
            // UpdateGradientValue sets it, so a sync does not set the wheel again. Saturation and
            // value are taken from the wheel unchanged.
            if (gradientH.Value != colorWheel.HsvColor.Hue)
            {
                colorWheel.HsvColor = new HsvColor(
                    gradientH.Value,
                    colorWheel.HsvColor.Saturation,
                    colorWheel.HsvColor.Value);
            }
        }

        /// <summary>
        /// Called when Saturation value is changed manually by user.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void gradientS_ValueChanged(object sender, EventArgs e)
        {
            if (gradientS.Value != colorWheel.HsvColor.Saturation)
            {
                colorWheel.HsvColor = new HsvColor(
                    colorWheel.HsvColor.Hue,
                    gradientS.Value,
                    colorWheel.HsvColor.Value);
            }
        }

        /// <summary>
        /// Called when Value value (a.k.a. brightness) is changed manually by user.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void gradientV_ValueChanged(object sender, EventArgs e)
        {
            if (gradientV.Value != colorWheel.HsvColor.Value)
            {
                colorWheel.HsvColor = new HsvColor(
                    colorWheel.HsvColor.Hue,
                    colorWheel.HsvColor.Saturation,
                    gradientV.Value);
            }
        }

        /// <summary>
        /// Called when format of formatting text changed.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null after Items.Clear or when nothing is selected.
            if (cboFormat.SelectedItem == null)
                return;

            string fmt = cboFormat.SelectedItem.ToString();

            if (ColorValueProcessor.IsSupportedFormat(fmt))
            {
                // Stored in the processor so OnLoad selects this format in the next dialog.
                ColorValueProcessor.PreferredFormat = fmt;
                SetFormatting(fmt); // before this, showing formatted color value
            }
            else
            {
                log.ErrorFormat("Wrong color text format on UI, {0}.", fmt);
            }
        }

        /// <summary>
        /// Called when formatted text is changed.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtFormated_TextChanged(object sender, EventArgs e)
        {
            Color value;
            // Text that does not parse in the current format, such as a half-typed value, leaves
            // the wheel unchanged.
            if (ColorValueProcessor.ColorFromFormattedText(formatting, txtFormated.Text, out value))
                colorWheel.Color = value;
        }

        /// <summary>
        /// Called when pound value is changed.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkPound_CheckedChanged(object sender, EventArgs e)
        {
            pounded = chkPound.Checked;

        }

        /// <summary>
        /// Called when paint event is fired on the color indicator.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void lblIndicator_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, lblIndicator.ClientRectangle,
                Color.FromArgb(170, 170, 170), ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Called when copy button is clicled.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The '#' is added only while the checkbox is visible, which SetFormatting allows
                // just for HTML. A box left checked from HTML adds nothing in RGB.
                string str = chkPound.Visible && chkPound.Checked ?
                    "#" + txtFormated.Text : txtFormated.Text;
                // Clipboard access can throw while another process holds the clipboard. The
                // failure is logged and the copy is dropped.
                Clipboard.SetDataObject(str);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to copy color text to clipboard, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Called when color picker icon is clicked.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnPickColor_Click(object sender, EventArgs e)
        {
            // Hidden so the dialog does not cover the screen the picker samples.
            Hide();

            Color showingColor = Color.Empty;
            var result = ColorPickerForm.ShowForm(ref showingColor);

            // The colour changes only when the picker reports true. Otherwise the current colour
            // is kept.
            if (result == true)
                this.Color = showingColor;

            Show();
        }

        /// <summary>
        /// Called when OK button is clicled.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Called when close button is cliced.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        /// <summary>
        /// Updates the value shown by gradients.
        /// </summary>
        private void UpdateGradientGradience()
        {
            HsvColor hsv = colorWheel.HsvColor;

            // Value gradience, and it is not dependent on colorPalette.Value
            gradientV.SetMinMaxColor(
                new HsvColor(hsv.Hue, hsv.Saturation, 0).ToColor(),
                new HsvColor(hsv.Hue, hsv.Saturation, 100).ToColor());

            // Hue gradience, shown with full saturation and value.
            Color[] hueValues = new Color[361];
            for (int hue = 0; hue <= 360; hue++)
            {
                HsvColor hsvHue = new HsvColor(hue, 100, 100);
                hueValues[hue] = hsvHue.ToColor();
            }
            gradientH.SetCustomGradient(hueValues);

            // saturation gradience, it depends on colorPalette.Hue and
            // colorPalette.Value.
            Color[] saturations = new Color[101];
            for (int sat = 0; sat <= 100; sat++)
            {
                HsvColor hsvSat = new HsvColor(hsv.Hue, sat, hsv.Value);
                saturations[sat] = hsvSat.ToColor();
            }
            gradientS.SetCustomGradient(saturations);
        }

        /// <summary>
        /// Updates RGB and HSV values shown by NumericUpDown
        /// </summary>
        private void UpdateNumberValue()
        {
            updatingColorNum = true;

            // NumericUpDown.Value throws when outside Minimum to Maximum. nudH allows 0 to 360,
            // nudS and nudV use the default 0 to 100, and nudR, nudG and nudB allow 0 to 255.
            nudR.Value = colorWheel.Color.R;
            nudG.Value = colorWheel.Color.G;
            nudB.Value = colorWheel.Color.B;
            nudH.Value = colorWheel.HsvColor.Hue;
            nudS.Value = colorWheel.HsvColor.Saturation;
            nudV.Value = colorWheel.HsvColor.Value;

            updatingColorNum = false;
        }

        /// <summary>
        /// Updates the value shown by gradient progress bar.
        /// </summary>
        private void UpdateGradientValue()
        {
            // The gradients' ValueChanged handlers see values equal to the wheel and do nothing.
            gradientH.Value = colorWheel.HsvColor.Hue;
            gradientS.Value = colorWheel.HsvColor.Saturation;
            gradientV.Value = colorWheel.HsvColor.Value;
        }

        /// <summary>
        /// Binds events to the number controls.
        /// </summary>
        private void BindColorNumEvents()
        {
            // Call only once. A second call would subscribe every handler twice.
            nudR.ValueChanged += OnRgbNumValueChanged;
            nudG.ValueChanged += OnRgbNumValueChanged;
            nudB.ValueChanged += OnRgbNumValueChanged;
            nudH.ValueChanged += OnHsvNumValueChanged;
            nudS.ValueChanged += OnHsvNumValueChanged;
            nudV.ValueChanged += OnHsvNumValueChanged;
        }

        /// <summary>
        /// Sets output text format.
        /// </summary>
        /// <param name="fmt">The formatting string.</param>
        private void SetFormatting(string fmt)
        {
            // The first real format always passes, because formatting starts empty.
            if (formatting == fmt) return;

            formatting = fmt;
            switch (formatting)
            {
                case "HTML":
                case "html":
                    chkPound.Visible = true;
                    // Six characters is three two-digit hex components. The '#' is not counted.
                    txtFormated.MaxLength = 6;
                    break;
                case "RGB":
                    chkPound.Visible = false;
                    // Eleven characters is 3 × 3 digits plus two one-character separators.
                    txtFormated.MaxLength = 11;
                    break;
                // Other formats keep the checkbox visibility and MaxLength left by the previous
                // format.
                default:
                    break;
            }
            ShowFormattedColorValue();
        }

        /// <summary>
        /// Shows formatted color value.
        /// </summary>
        private void ShowFormattedColorValue()
        {
            txtFormated.Text = ColorValueProcessor.ColorToFormattedText(
                formatting, colorWheel.Color, false);
        }

        /// <summary>
        /// Updates color indicator.
        /// </summary>
        private void UpdateIndicator()
        {
            lblIndicator.BackColor = colorWheel.Color;
        }

        /// <summary>
        /// Updates the size and position of the controls.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();
            lblR.Size = lblG.Size = lblB.Size = lblH.Size = lblS.Size = lblV.Size
                = DpiProcessor.GetScaledSize(40, 20);
            lblIndicator.Size = DpiProcessor.GetScaledSize(160, 42);
            // The row is centred on the text box's middle line, using integer division. With Top
            // 394 and PreferredHeight 23, _y = 405, and a combo box with PreferredHeight 25 gets
            // Top 393.
            int _y = txtFormated.Top + txtFormated.PreferredHeight / 2;
            cboFormat.Top = _y - cboFormat.PreferredHeight / 2;
            chkPound.Top = _y - chkPound.Height / 2;
            // Placed 1 pixel to the left of the text box.
            chkPound.Left = txtFormated.Left - chkPound.Width - 1;
            btnCopy.Top = _y - btnCopy.Height / 2;
            btnPickColor.Top = _y - btnPickColor.Height / 2;
            this.ResumeLayout();
        }

        /// <summary>
        /// Called when language changed.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = Lang.AdvancedCaptureColorPalette;
            toolTip.SetToolTip(btnCopy, Lang.btnCopyToClipboard);
            toolTip.SetToolTip(btnPickColor, Lang.AdvancedCaptureColorPicker);
            btnOk.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
            UpdateLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The number fields' ValueChanged handlers are not wired here. BindColorNumEvents wires
        /// them in OnLoad, after the first values are written.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorPaletteForm));
            this.lblR = new Label();
            this.nudR = new NumericUpDown();
            this.lblG = new Label();
            this.lblB = new Label();
            this.nudG = new NumericUpDown();
            this.nudB = new NumericUpDown();
            this.rbtnH = new RadioButton();
            this.rbtnS = new RadioButton();
            this.rbtnV = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.nudH = new NumericUpDown();
            this.lblH = new Label();
            this.lblS = new Label();
            this.lblV = new Label();
            this.nudS = new NumericUpDown();
            this.nudV = new NumericUpDown();
            this.btnPickColor = new Button();
            this.btnCopy = new Button();
            this.btnCancel = new CustomButton();
            this.cboFormat = new ComboBox();
            this.txtFormated = new TextBox();
            this.chkPound = new CheckBox();
            this.lblIndicator = new Label();
            this.gradientS = new ColorGradient();
            this.gradientV = new ColorGradient();
            this.gradientH = new ColorGradient();
            this.basicColorBox = new BasicColorBox();
            this.colorWheel = new ColorWheel();
            this.btnOk = new CustomButton();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)this.nudR).BeginInit();
            ((ISupportInitialize)this.nudG).BeginInit();
            ((ISupportInitialize)this.nudB).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.nudH).BeginInit();
            ((ISupportInitialize)this.nudS).BeginInit();
            ((ISupportInitialize)this.nudV).BeginInit();
            this.SuspendLayout();
            // 
            // lblR
            // 
            this.lblR.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblR.Location = new Point(20, 20);
            this.lblR.Name = "lblR";
            this.lblR.Size = new Size(40, 20);
            this.lblR.TabIndex = 2;
            this.lblR.Text = "R";
            this.lblR.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nudR
            // 
            this.nudR.Location = new Point(72, 20);
            this.nudR.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudR.Name = "nudR";
            this.nudR.Size = new Size(44, 23);
            this.nudR.TabIndex = 3;
            this.nudR.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // lblG
            // 
            this.lblG.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblG.Location = new Point(20, 48);
            this.lblG.Name = "lblG";
            this.lblG.Size = new Size(40, 20);
            this.lblG.TabIndex = 5;
            this.lblG.Text = "G";
            this.lblG.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblB
            // 
            this.lblB.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblB.Location = new Point(20, 76);
            this.lblB.Name = "lblB";
            this.lblB.Size = new Size(40, 20);
            this.lblB.TabIndex = 6;
            this.lblB.Text = "B";
            this.lblB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nudG
            // 
            this.nudG.Location = new Point(72, 48);
            this.nudG.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudG.Name = "nudG";
            this.nudG.Size = new Size(44, 23);
            this.nudG.TabIndex = 9;
            // 
            // nudB
            // 
            this.nudB.Location = new Point(72, 76);
            this.nudB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudB.Name = "nudB";
            this.nudB.Size = new Size(44, 23);
            this.nudB.TabIndex = 10;
            // 
            // rbtnH
            // 
            this.rbtnH.AutoSize = true;
            this.rbtnH.Location = new Point(122, 24);
            this.rbtnH.Name = "rbtnH";
            this.rbtnH.Size = new Size(14, 13);
            this.rbtnH.TabIndex = 14;
            this.rbtnH.UseVisualStyleBackColor = true;
            this.rbtnH.CheckedChanged += new EventHandler(this.rbtnH_CheckedChanged);
            // 
            // rbtnS
            // 
            this.rbtnS.AutoSize = true;
            this.rbtnS.Location = new Point(122, 52);
            this.rbtnS.Name = "rbtnS";
            this.rbtnS.Size = new Size(14, 13);
            this.rbtnS.TabIndex = 15;
            this.rbtnS.UseVisualStyleBackColor = true;
            this.rbtnS.CheckedChanged += new EventHandler(this.rbtnS_CheckedChanged);
            // 
            // rbtnV
            // 
            this.rbtnV.AutoSize = true;
            this.rbtnV.Location = new Point(122, 80);
            this.rbtnV.Name = "rbtnV";
            this.rbtnV.Size = new Size(14, 13);
            this.rbtnV.TabIndex = 16;
            this.rbtnV.UseVisualStyleBackColor = true;
            this.rbtnV.CheckedChanged += new EventHandler(this.rbtnV_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudR);
            this.groupBox1.Controls.Add(this.lblR);
            this.groupBox1.Controls.Add(this.lblG);
            this.groupBox1.Controls.Add(this.lblB);
            this.groupBox1.Controls.Add(this.nudG);
            this.groupBox1.Controls.Add(this.nudB);
            this.groupBox1.Location = new Point(298, 204);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(160, 108);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "RGB";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudH);
            this.groupBox2.Controls.Add(this.lblH);
            this.groupBox2.Controls.Add(this.lblS);
            this.groupBox2.Controls.Add(this.rbtnV);
            this.groupBox2.Controls.Add(this.lblV);
            this.groupBox2.Controls.Add(this.rbtnS);
            this.groupBox2.Controls.Add(this.nudS);
            this.groupBox2.Controls.Add(this.rbtnH);
            this.groupBox2.Controls.Add(this.nudV);
            this.groupBox2.Location = new Point(298, 84);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(160, 108);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "HSV";
            // 
            // nudH
            // 
            this.nudH.Location = new Point(72, 20);
            this.nudH.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.nudH.Name = "nudH";
            this.nudH.Size = new Size(44, 23);
            this.nudH.TabIndex = 3;
            this.nudH.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // lblH
            // 
            this.lblH.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblH.Location = new Point(20, 20);
            this.lblH.Name = "lblH";
            this.lblH.Size = new Size(40, 20);
            this.lblH.TabIndex = 2;
            this.lblH.Text = "H";
            this.lblH.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblS
            // 
            this.lblS.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblS.Location = new Point(20, 48);
            this.lblS.Name = "lblS";
            this.lblS.Size = new Size(40, 20);
            this.lblS.TabIndex = 5;
            this.lblS.Text = "S";
            this.lblS.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblV
            // 
            this.lblV.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblV.Location = new Point(20, 76);
            this.lblV.Name = "lblV";
            this.lblV.Size = new Size(40, 20);
            this.lblV.TabIndex = 6;
            this.lblV.Text = "V";
            this.lblV.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nudS
            // 
            this.nudS.Location = new Point(72, 48);
            this.nudS.Name = "nudS";
            this.nudS.Size = new Size(44, 23);
            this.nudS.TabIndex = 9;
            // 
            // nudV
            // 
            this.nudV.Location = new Point(72, 76);
            this.nudV.Name = "nudV";
            this.nudV.Size = new Size(44, 23);
            this.nudV.TabIndex = 10;
            // 
            // btnPickColor
            // 
            this.btnPickColor.Cursor = Cursors.Hand;
            this.btnPickColor.Image = Properties.Resources.editor_color_picker;
            this.btnPickColor.Location = new Point(434, 393);
            this.btnPickColor.Name = "btnPickColor";
            this.btnPickColor.Size = new Size(24, 24);
            this.btnPickColor.TabIndex = 13;
            this.btnPickColor.Click += new EventHandler(this.btnPickColor_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.BackgroundImageLayout = ImageLayout.Center;
            this.btnCopy.Cursor = Cursors.Hand;
            this.btnCopy.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 192, 255);
            this.btnCopy.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.btnCopy.ForeColor = Color.White;
            this.btnCopy.Image = Properties.Resources.editor_copy;
            this.btnCopy.Location = new Point(298, 393);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(24, 24);
            this.btnCopy.TabIndex = 14;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new Point(370, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 28);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnClose_Click);
            // 
            // cboFormat
            // 
            this.cboFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFormat.FormattingEnabled = true;
            this.cboFormat.Location = new Point(16, 394);
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new Size(116, 25);
            this.cboFormat.TabIndex = 18;
            this.cboFormat.SelectedIndexChanged += new EventHandler(this.cboFormat_SelectedIndexChanged);
            // 
            // txtFormated
            // 
            this.txtFormated.Location = new Point(180, 394);
            this.txtFormated.Name = "txtFormated";
            this.txtFormated.Size = new Size(100, 23);
            this.txtFormated.TabIndex = 17;
            this.txtFormated.TextChanged += new EventHandler(this.txtFormated_TextChanged);
            // 
            // chkPound
            // 
            this.chkPound.BackColor = Color.Transparent;
            this.chkPound.Location = new Point(139, 396);
            this.chkPound.Name = "chkPound";
            this.chkPound.Size = new Size(34, 22);
            this.chkPound.TabIndex = 15;
            this.chkPound.Text = "#";
            this.chkPound.TextAlign = ContentAlignment.BottomLeft;
            this.chkPound.UseVisualStyleBackColor = false;
            this.chkPound.CheckedChanged += new EventHandler(this.chkPound_CheckedChanged);
            // 
            // lblIndicator
            // 
            this.lblIndicator.BackColor = SystemColors.ActiveCaption;
            this.lblIndicator.Location = new Point(298, 329);
            this.lblIndicator.Name = "lblIndicator";
            this.lblIndicator.Size = new Size(160, 42);
            this.lblIndicator.TabIndex = 22;
            this.lblIndicator.Paint += new PaintEventHandler(this.lblIndicator_Paint);
            // 
            // gradientS
            // 
            this.gradientS.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.gradientS.Location = new Point(298, 48);
            this.gradientS.Name = "gradientS";
            this.gradientS.Size = new Size(160, 20);
            this.gradientS.TabIndex = 21;
            this.gradientS.Value = 0;
            this.gradientS.Visible = false;
            this.gradientS.ValueChanged += new EventHandler(this.gradientS_ValueChanged);
            // 
            // gradientV
            // 
            this.gradientV.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.gradientV.Location = new Point(298, 48);
            this.gradientV.Name = "gradientV";
            this.gradientV.Size = new Size(160, 20);
            this.gradientV.TabIndex = 20;
            this.gradientV.Value = 0;
            this.gradientV.Visible = false;
            this.gradientV.ValueChanged += new EventHandler(this.gradientV_ValueChanged);
            // 
            // gradientH
            // 
            this.gradientH.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.gradientH.Location = new Point(298, 48);
            this.gradientH.MaxValue = 360;
            this.gradientH.Name = "gradientH";
            this.gradientH.Size = new Size(160, 20);
            this.gradientH.TabIndex = 19;
            this.gradientH.Value = 0;
            this.gradientH.ValueChanged += new EventHandler(this.gradientH_ValueChanged);
            // 
            // basicColorBox
            // 
            this.basicColorBox.BackColor = SystemColors.Control;
            this.basicColorBox.Location = new Point(16, 322);
            this.basicColorBox.Margin = new Padding(3, 4, 3, 4);
            this.basicColorBox.Name = "basicColorBox";
            this.basicColorBox.SelectedColor = Color.White;
            this.basicColorBox.Size = new Size(264, 56);
            this.basicColorBox.TabIndex = 12;
            this.basicColorBox.ColorSelected += new EventHandler(this.basicColorBox_ColorSelected);
            // 
            // colorWheel
            // 
            this.colorWheel.BackColor = Color.White;
            this.colorWheel.Color = Color.FromArgb(255, 255, 255);
            this.colorWheel.Location = new Point(16, 48);
            this.colorWheel.Margin = new Padding(3, 6, 3, 6);
            this.colorWheel.Name = "colorWheel";
            this.colorWheel.Size = new Size(264, 264);
            this.colorWheel.TabIndex = 0;
            this.colorWheel.ColorChanged += new EventHandler(this.colorWheel_ColorChanged);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.Cancel;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new Point(270, 444);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(88, 28);
            this.btnOk.TabIndex = 23;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // ColorPaletteForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(476, 480);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblIndicator);
            this.Controls.Add(this.cboFormat);
            this.Controls.Add(this.txtFormated);
            this.Controls.Add(this.gradientS);
            this.Controls.Add(this.chkPound);
            this.Controls.Add(this.gradientV);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.gradientH);
            this.Controls.Add(this.btnPickColor);
            this.Controls.Add(this.basicColorBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.colorWheel);
            this.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ColorPaletteForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Color palette";
            ((ISupportInitialize)this.nudR).EndInit();
            ((ISupportInitialize)this.nudG).EndInit();
            ((ISupportInitialize)this.nudB).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.nudH).EndInit();
            ((ISupportInitialize)this.nudS).EndInit();
            ((ISupportInitialize)this.nudV).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
