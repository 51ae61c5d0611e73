/*
 * Collects the width, height and background color for a new canvas, and whether it should be
 * created from the clipboard. OnLoad matches the background radio buttons to ResultBackColor,
 * fills the preset list and selects its first entry; that selection's SelectedIndexChanged handler
 * copies the preset's size into the width and height boxes. The swatch click, the color picker
 * button and both radio buttons all go through UpdateResultBackColor, so ResultBackColor follows
 * the current choice as it changes. Width, height and the clipboard flag are read only when OK is
 * pressed, so callers should read the Result properties after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture
{
    public partial class NewImageSettingForm : FrameForm
    {
        #region properties

        public int ResultWidth { get; private set; }

        public int ResultHeight { get; private set; }

        public Color ResultBackColor { get; private set; }

        public bool CreateFromClipboard { get; private set; }

        #endregion

        #region members

        /// <summary>
        /// Index of the preset entry flagged IsFromClipboard, or -1 when none exists; if several
        /// entries are flagged, the last one added wins.
        /// </summary>
        int clipboardItemIndex = -1;        

        #endregion

        #region constructors

        public NewImageSettingForm()
        {
            InitializeComponent();

            this.Font = Fonts.Font12;

            // These defaults stand until OK is pressed; OnLoad also reads ResultBackColor to
            // choose the initial radio button.
            this.ResultWidth = 600;
            this.ResultHeight = 400;
            this.ResultBackColor = Color.White;

            this.CreateFromClipboard = false;
        }

        #endregion

        #region overrides
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Checking rbtnTransparent raises CheckedChanged on both radio buttons, which
            // recomputes ResultBackColor; rbtnSolidColor is already checked by the designer, so
            // checking it again raises nothing.
            if (ResultBackColor == Color.Transparent)
            {
                rbtnTransparent.Checked = true;
            }
            else
            {
                picColor.BackColor = ResultBackColor;
                rbtnSolidColor.Checked = true;
            }

            foreach (ImageSizeInfo info in PresetImageSize.PresetSizes)
            {
                var itemIndex = cboPresets.Items.Add(info);

                if (info.IsFromClipboard)
                {
                    clipboardItemIndex = itemIndex;
                }
            }

            if (cboPresets.Items.Count > 0)
            {
                // Selecting index 0 fires cboPresets_SelectedIndexChanged, so the boxes start at
                // the first preset's size instead of the designer's value of 1.
                cboPresets.SelectedIndex = 0;
            }

            // Runs after the list is filled; it sets the localized captions and then repositions
            // the labels.
            this.OnLanguageChanged();
        }

        #endregion

        #region event handlers

        void btnOK_Click(object sender, System.EventArgs e)
        {
            this.ResultWidth = (int)nudWidth.Value;
            this.ResultHeight = (int)nudHeight.Value;

            // Save last width and height
            AppConfig.EditorLastCanvasWidth = this.ResultWidth;
            AppConfig.EditorLastCanvasHeight = this.ResultHeight;

            // True only when a clipboard preset exists and is the selected entry; when
            // clipboardItemIndex is -1 the flag stays false even if SelectedIndex is also -1.
            this.CreateFromClipboard = clipboardItemIndex != -1 && cboPresets.SelectedIndex == clipboardItemIndex;

            // Assigning DialogResult closes the modal dialog and makes ShowDialog return OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        void picColor_Click(object sender, System.EventArgs e)
        {
            using (ColorPaletteForm form = new ColorPaletteForm())
            {
                form.Owner = this;

                // The palette opens on the current swatch color; if it is cancelled, the swatch
                // and ResultBackColor stay as they were.
                form.Color = picColor.BackColor;

                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    picColor.BackColor = form.Color;

                    UpdateResultBackColor();
                }
            }
        }

        private void btnPickColor_Click(object sender, EventArgs e)
        {
            // The dialog is hidden while ColorPickerForm runs and is shown again afterwards,
            // whether or not a color was picked.
            this.Hide();

            Color pickedColor = Color.Empty;

            // pickedColor starts as Color.Empty and is applied only when ShowForm returns true.
            if (ColorPickerForm.ShowForm(ref pickedColor))
            {
                picColor.BackColor = pickedColor;

                UpdateResultBackColor();
            }

            this.Show();

            picColor.Focus();
        }

        private void rbtnTransparent_CheckedChanged(object sender, EventArgs e)
        {
            UpdateResultBackColor();
        }

        private void rbtnSolidColor_CheckedChanged(object sender, EventArgs e)
        {
            UpdateResultBackColor();
        }

        private void UpdateResultBackColor()
        {
            // Transparent takes priority: with rbtnTransparent checked the result is
            // Color.Transparent whatever the swatch shows; otherwise it is the swatch color.
            this.ResultBackColor = rbtnTransparent.Checked ? Color.Transparent : picColor.BackColor;
        }

        private void cboPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPresets.SelectedIndex != -1)
            {
                // Items that are not ImageSizeInfo are ignored, so the boxes keep their current
                // values.
                ImageSizeInfo info = cboPresets.SelectedItem as ImageSizeInfo;

                if (info != null)
                {
                    nudWidth.Value = info.Width;
                    nudHeight.Value = info.Height;
                }
            }
        }

        #endregion

        #region private methods

        void UpdateLayout()
        {
            this.SuspendLayout();

            // All three labels get the same size from DpiProcessor.GetScaledSize(124, 22).
            lblWidth.Size = lblHeight.Size = lblPresets.Size = DpiProcessor.GetScaledSize(124, 22);

            // Centers each label vertically on its input. For example, an input at Top 20 with
            // PreferredHeight 26 and a 22-high label gives 20 + (26 - 22) / 2 = 22.
            this.lblWidth.Top = this.nudWidth.Top + (this.nudWidth.PreferredHeight - this.lblWidth.Height) / 2;
            this.lblHeight.Top = this.nudHeight.Top + (this.nudHeight.PreferredHeight - this.lblHeight.Height) / 2;
            this.lblPresets.Top = this.cboPresets.Top + (this.cboPresets.PreferredHeight - this.lblPresets.Height) / 2;

            this.ResumeLayout();
        }

        void OnLanguageChanged()
        {
            this.Text = LangEx.Get("NewImageSettingTitle");

            this.gbxSize.Text = LangEx.Get("NewImageSettingSize");
            this.gbxBackground.Text = LangEx.Get("NewImageSettingBackground");
            this.lblWidth.Text = LangEx.Get("NewImageSettingWidth");
            this.lblHeight.Text = LangEx.Get("NewImageSettingHeight");
            this.lblPresets.Text = LangEx.Get("NewImageSettingPresets");

            this.btnOK.Text = LangEx.Get("ButtonOK");
            this.btnCancel.Text = LangEx.Get("ButtonCancel");

            // Layout is redone only after the captions have changed.
            UpdateLayout();
        }

        #endregion
    }
}
