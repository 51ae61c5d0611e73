using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Asks for a new width and height, starting from the current ones; used for the image and canvas size.
    /// </summary>
    public class ResizeSettingForm : FrameForm
    {
        private Label lblWidth;
        private Label lblHeight;
        private NumericUpDown nudWidth;
        private NumericUpDown nudHeight;
        private CustomButton btnOk;
        private CustomButton btnCancel;

        public int ResultWidht { get; private set; }

        public int ResultHeight { get; private set; }

        public ResizeSettingForm(int width, int height)
        {
            InitializeComponent();
            nudWidth.Value = ResultWidht = Math.Max(1, Math.Min(width, (int)nudWidth.Maximum));
            nudHeight.Value = ResultHeight = Math.Max(1, Math.Min(height, (int)nudHeight.Maximum));
            Text = LangEx.Get("ImageEditorRibbonResize");
            lblWidth.Text = LangEx.Get("CommWidth");
            lblHeight.Text = LangEx.Get("CommHeight");
            btnOk.Text = LangEx.Get("ButtonOK");
            btnCancel.Text = LangEx.Get("ButtonCancel");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ResultWidht = (int)nudWidth.Value;
            ResultHeight = (int)nudHeight.Value;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblWidth = new Label { Location = new Point(24, 56), Size = new Size(90, 24), TextAlign = ContentAlignment.MiddleLeft };
            this.lblHeight = new Label { Location = new Point(24, 92), Size = new Size(90, 24), TextAlign = ContentAlignment.MiddleLeft };
            this.nudWidth = new NumericUpDown { Location = new Point(120, 56), Size = new Size(120, 24), Minimum = 1, Maximum = 20000 };
            this.nudHeight = new NumericUpDown { Location = new Point(120, 92), Size = new Size(120, 24), Minimum = 1, Maximum = 20000 };
            this.btnOk = new CustomButton
            {
                BackColor = Color.FromArgb(51, 153, 255), FlatStyle = FlatStyle.Flat, ForeColor = Color.White,
                Location = new Point(68, 144), Size = new Size(84, 28), Text = "OK"
            };
            this.btnCancel = new CustomButton
            {
                BackColor = Color.FromArgb(162, 162, 162), FlatStyle = FlatStyle.Flat, ForeColor = Color.White, IsCancel = true,
                DialogResult = DialogResult.Cancel, Location = new Point(166, 144), Size = new Size(84, 28), Text = "Cancel"
            };
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.SuspendLayout();
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.ClientSize = new Size(274, 184);
            this.Controls.AddRange(new Control[] { this.lblWidth, this.lblHeight, this.nudWidth, this.nudHeight, this.btnOk, this.btnCancel });
            this.Name = "ResizeSettingForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
