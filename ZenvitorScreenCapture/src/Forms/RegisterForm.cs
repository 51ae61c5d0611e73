/*
 * Lets the user enter an email and register code, or shows whom the copy is registered to. The
 * registering flag picks the mode, and UpdateRegisteringStatus shows or hides controls to match
 * it. The constructor sets the flag to the inverse of RegisterMgr.IsRegistered, and the
 * change-code link can only set it back to true. OnLoad applies language texts, then the mode,
 * then the registered-for text, and each text update ends in UpdateLayout so positions follow the
 * new text sizes. A successful register shows a success dialog and closes this form with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture.Forms
{
    /// <summary>
    /// 注册码输入界面
    /// </summary>
    public partial class RegisterForm : FrameForm
    {
        /// <summary>
        /// True shows the email and code inputs; false shows the award and registered-for line,
        /// with the Cancel button restyled as OK.
        /// </summary>
        private bool registering = true;

        public RegisterForm()
        {
            InitializeComponent();
            Font = GloableConfig.Fonts.Font12;
            lblTip.Font = GloableConfig.Fonts.Font13;
            lblRegisteredFor.Font = GloableConfig.Fonts.Font16;
            picAward.Size = DpiProcessor.GetScaledSize(23, 32);
            lblRegisteredFor.MaximumSize = DpiProcessor.GetScaledSize(424, 112);
            // Register stays disabled until both boxes are non-empty; whitespace-only input still
            // enables it and is rejected after trimming in btnRegister_Click.
            txtEmail.TextChanged += (param0, param1) => { btnRegister.Enabled = !string.IsNullOrEmpty(txtEmail.Text) && !string.IsNullOrEmpty(txtCode.Text); };
            txtCode.TextChanged +=
                (param0, param1) =>
                {
                    btnRegister.Enabled = !string.IsNullOrEmpty(txtEmail.Text) &&
                                          !string.IsNullOrEmpty(txtCode.Text);
                };
            registering = !RegisterMgr.IsRegistered();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Order matters: OnLanguageChanged resets lblNote and btnCancel to their entry-mode
            // texts, and UpdateRegisteringStatus must run after it to overwrite them in registered
            // mode.
            OnLanguageChanged();
            UpdateRegisteringStatus();
            UpdateRegisterInfo();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            var email = txtEmail.Text.Trim();
            // Loose shape test: "@" and "." may appear anywhere, so "a.b@c" passes.
            if (string.IsNullOrEmpty(email) || !email.Contains("@") || !email.Contains("."))
            {
                MessageBoxForm.Show(Lang.regInvalidEmail.Replace("[#NewLine#]", "\n"), Lang.commError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An address with the reserved prefix gets the license error, not the email error.
            if (IsSecretEmail(email))
            {
                MessageBoxForm.Show(Lang.regInvalidLicense, Lang.commError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                MessageBoxForm.Show(Lang.regInvalidLicense, Lang.commError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A rejected code shows the same message as an empty code.
            if (!RegisterMgr.Register(email, code))
            {
                MessageBoxForm.Show(Lang.regInvalidLicense, Lang.commError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (var succeed = new RegisterSuccessForm())
            {
                succeed.ShowDialog();
            }
            // Assigning DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            FileManager.OpenURL(App.URL.Purchase);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void lnkChangeCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            registering = true;
            UpdateRegisteringStatus();
        }

        private void UpdateRegisteringStatus()
        {
            lblNote.Text = registering ? Lang.regNote : Lang.regThankYou;
            // Chained assignment gives all four input controls the same visibility.
            lblEmail.Visible = lblCode.Visible = txtEmail.Visible = txtCode.Visible = registering;
            lnkChangeCode.Visible = !registering;
            picAward.Visible = lblRegisteredFor.Visible = !registering;
            btnRegister.Visible = btnPurchase.Visible = registering;
            if (registering)
            {
                btnCancel.Text = Lang.btnCancel;
                btnCancel.BackgroundImage = Resources.ctrl_btnex_gray_normal;
                btnCancel.DownBackgroundImage = Resources.ctrl_btnex_gray_hover;
                btnCancel.HoverBackgroundImage = Resources.ctrl_btnex_gray_hover;
                btnCancel.NormalBackgroundImage = Resources.ctrl_btnex_gray_normal;
            }
            else
            {
                btnCancel.Text = Lang.btnOK;
                btnCancel.BackgroundImage = Resources.ctrl_btnex_blue_normal;
                btnCancel.DownBackgroundImage = Resources.ctrl_btnex_blue_hover;
                btnCancel.HoverBackgroundImage = Resources.ctrl_btnex_blue_hover;
                btnCancel.NormalBackgroundImage = Resources.ctrl_btnex_blue_normal;
            }
        }

        private void UpdateRegisterInfo()
        {
            if (!RegisterMgr.IsRegistered())
            {
                // With empty text, PreferredWidth is small, so UpdateLayout centers little more
                // than the award image.
                lblRegisteredFor.Text = "";
            }
            else
            {
                string email = RegisterMgr.GetRegisteredEmail();
                // An email with the reserved prefix is replaced by the Windows user name for
                // display.
                if (IsSecretEmail(email))
                {
                    email = Environment.UserName;
                }
                lblRegisteredFor.Text = Lang.regRegistredFor.Replace("[#email@email.com#]", email);
            }
            UpdateLayout();
        }

        private bool IsSecretEmail(string email)
        {
            return !string.IsNullOrEmpty(email) && email.StartsWith("publicScreenCapture");
        }

        private void UpdateLayout()
        {
            SuspendLayout();
            lblTip.Top = picIcon.Top;
            lblTip.Size = DpiProcessor.GetScaledSize(440, 98);
            lblSeperator.Top = DpiProcessor.GetScaledValue(158, ScaleXY.Y);
            // Keeps equal margins on both sides: client width 584 with Left 12 gives width 560.
            lblSeperator.Width = ClientSize.Width - lblSeperator.Left * 2;
            lblSeperator.Height = 1;
            lblEmail.Size = lblCode.Size = lblNote.Size = DpiProcessor.GetScaledSize(514, 24);
            // Centers the link vertically on the Cancel button: heights 28 and 17 give an offset
            // of (28 - 17) / 2 = 5 with integer division.
            lnkChangeCode.Top = btnCancel.Top + (btnCancel.Height - lnkChangeCode.Height) / 2;

            var centerpoint = gpbNote.ClientRectangle;
            var centerpoint2 = new Point(centerpoint.Left + gpbNote.ClientRectangle.Width / 2,
                gpbNote.ClientRectangle.Top + gpbNote.ClientRectangle.Height / 2);
            // The award image and the label are centered as one block with a 4-pixel gap between
            // them. For example, widths 23 and 101 give a block of 128; in a client width of 556
            // the center is 278, so the award goes at x 214 and the label at 214 + 23 + 4 = 241.
            var width = picAward.Width + lblRegisteredFor.PreferredWidth + 4;
            picAward.Left = centerpoint2.X - width / 2;
            lblRegisteredFor.Left = picAward.Right + 4;
            picAward.Top = centerpoint2.Y - picAward.Height / 2;
            lblRegisteredFor.Top = centerpoint2.Y - lblRegisteredFor.PreferredHeight / 2;
            lnkChangeCode.Top = btnCancel.Top + (btnCancel.Height - lnkChangeCode.Height) / 2;
            ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            Text = Lang.btnRegister;
            lblTip.Text = Lang.regTips;
            lblNote.Text = Lang.regNote;
            lblEmail.Text = Lang.regEmailAddress;
            lblCode.Text = Lang.regLicenseCode;
            btnPurchase.Text = Lang.commPurchase;
            lnkChangeCode.Text = Lang.regChangeLicense;
            btnCancel.Text = Lang.btnCancel;
            // When already registered, the Register button is labeled as a license change.
            btnRegister.Text = RegisterMgr.IsRegistered() ? Lang.regChangeLicense : Lang.btnRegister;
            UpdateLayout();
        }
    }
}
