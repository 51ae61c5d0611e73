using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Asks for the FTP server, port, account and remote folder of an upload, kept in the
    /// AppConfig.UploadFtp* settings.
    /// </summary>
    public class FTPUploadForm : PopupFrameForm
    {
        private readonly Label lblServer = new Label(), lblPort = new Label(), lblUserName = new Label(), lblPassword = new Label(), lblRemoteDir = new Label();
        private readonly TextBox txtServer = new TextBox(), txtUserName = new TextBox(), txtPassword = new TextBox { UseSystemPasswordChar = true }, txtRemoteDir = new TextBox();
        private readonly NumericUpDown numPort = new NumericUpDown { Minimum = 1, Maximum = 65535 };
        private readonly CustomButton btnOK = new CustomButton(), btnCancel = new CustomButton { IsCancel = true };

        /// <summary>
        /// Returns true when the user confirms with OK; the settings are saved then.
        /// </summary>
        public static bool Show(Form callerForm)
        {
            using (var form = new FTPUploadForm() { Owner = callerForm })
            {
                form.StartPosition = callerForm != null && callerForm.Visible && callerForm.WindowState != FormWindowState.Minimized ?
                    FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

                return form.ShowDialog() == DialogResult.OK;
            }
        }

        FTPUploadForm()
        {
            Font = Fonts.Font12;
            BackColor = Color.White;
            ClientSize = DpiProcessor.GetScaledSize(400, 260);

            Label[] labels = { lblServer, lblPort, lblUserName, lblPassword, lblRemoteDir };
            Control[] inputs = { txtServer, numPort, txtUserName, txtPassword, txtRemoteDir };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = DpiProcessor.GetScaledPoint(16, 48 + i * 34);
                labels[i].Size = DpiProcessor.GetScaledSize(110, 22);
                inputs[i].Location = DpiProcessor.GetScaledPoint(130, 48 + i * 34);
                inputs[i].Size = DpiProcessor.GetScaledSize(i == 1 ? 80 : 250, 22);
                Controls.Add(labels[i]);
                Controls.Add(inputs[i]);
            }
            btnOK.ForeColor = Color.White;
            btnCancel.ForeColor = Color.FromArgb(153, 153, 153);
            btnOK.Bounds = new Rectangle(DpiProcessor.GetScaledPoint(204, 222), DpiProcessor.GetScaledSize(80, 26));
            btnCancel.Bounds = new Rectangle(DpiProcessor.GetScaledPoint(300, 222), DpiProcessor.GetScaledSize(80, 26));
            btnOK.Click += btnOK_Click;
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;

            txtServer.Text = AppConfig.UploadFtpUrl;
            numPort.Value = Math.Max(numPort.Minimum, Math.Min(numPort.Maximum, AppConfig.UploadFtpPort));
            txtUserName.Text = AppConfig.UploadFtpUserName;
            txtPassword.Text = AppConfig.UploadFtpPassword;
            txtRemoteDir.Text = AppConfig.UploadFtpRemoteDir;

            OnLanguageChanged();
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // A server is needed; the other fields may stay empty (anonymous login, root folder).
            if (string.IsNullOrWhiteSpace(txtServer.Text))
            {
                txtServer.Focus();
                return;
            }

            AppConfig.UploadFtpUrl = txtServer.Text.Trim();
            AppConfig.UploadFtpPort = (int)numPort.Value;
            AppConfig.UploadFtpUserName = txtUserName.Text;
            AppConfig.UploadFtpPassword = txtPassword.Text;
            AppConfig.UploadFtpRemoteDir = txtRemoteDir.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        void OnLanguageChanged()
        {
            Text = LangEx.Get("UploadTitle").Replace("[#Website#]", "FTP");
            lblServer.Text = LangEx.Get("UploadFtpServer");
            lblPort.Text = LangEx.Get("UploadFtpPort");
            lblUserName.Text = LangEx.Get("UploadFtpUserName");
            lblPassword.Text = LangEx.Get("UploadFtpPassword");
            lblRemoteDir.Text = LangEx.Get("UploadFtpRemoteDir");
            btnOK.Text = LangEx.Get("ButtonOK");
            btnCancel.Text = LangEx.Get("ButtonCancel");
        }
    }
}
