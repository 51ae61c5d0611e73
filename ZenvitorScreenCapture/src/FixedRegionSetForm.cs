using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Sets the size of the fixed-rectangle capture: OK saves it to the settings, Cancel keeps
    /// it, and Esc (Abort) ends the whole capture.
    /// </summary>
    public class FixedRegionSetForm : FrameForm
    {
        private NumericUpDown nudWidth;
        private NumericUpDown nudHeight;
        private CustomButton btnOk;
        private CustomButton btnCancel;

        public FixedRegionSetForm(Form owner, int maxWidth, int maxHeight)
        {
            Owner = owner;
            ClientSize = new Size(300, 170);
            StartPosition = FormStartPosition.Manual;
            Text = LangEx.Get("ScreenshotModeFixedRegion");

            nudWidth = AddSizeRow(LangEx.Get("CommWidth"), 56, maxWidth, AppConfig.CaptureFixedRectWidth);
            nudHeight = AddSizeRow(LangEx.Get("CommHeight"), 90, maxHeight, AppConfig.CaptureFixedRectHeight);

            btnOk = new CustomButton { Text = LangEx.Get("ButtonOK"), Location = new Point(100, 130), Size = new Size(84, 28) };
            btnOk.Click += (s, e) =>
            {
                AppConfig.CaptureFixedRectWidth = (int)nudWidth.Value;
                AppConfig.CaptureFixedRectHeight = (int)nudHeight.Value;
                DialogResult = DialogResult.OK;
            };
            btnCancel = new CustomButton { Text = LangEx.Get("ButtonCancel"), Location = new Point(200, 130), Size = new Size(84, 28) };
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
        }

        private NumericUpDown AddSizeRow(string text, int top, int max, int value)
        {
            Controls.Add(new Label { Text = text, Location = new Point(20, top + 3), AutoSize = true });
            var nud = new NumericUpDown { Location = new Point(120, top), Width = 100, Minimum = 1, Maximum = Math.Max(1, max) };
            nud.Value = Math.Max(1, Math.Min(nud.Maximum, value));
            Controls.Add(nud);
            return nud;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Abort;
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
