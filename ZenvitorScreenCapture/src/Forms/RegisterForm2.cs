/*
 * Dialog for entering a license code and registering, or for showing that the program is already
 * registered. The constructor chooses the starting view from RegisterMgr.IsRegistered(); OnLoad
 * then sets the localized text, applies that view and fills in the registered-user label and
 * layout. The change-code link switches back to code entry. A successful RegisterMgr.Register call
 * shows RegisterSuccessForm and closes this dialog with OK.
 */
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Forms
{
    public partial class RegisterForm2 : FrameForm
    {
        /// <summary>
        /// True shows the code-entry view; false shows the registered view with the award icon.
        /// </summary>
        private bool registering = true;

        public RegisterForm2()
        {
            InitializeComponent();

            this.Font = GloableConfig.Fonts.Font12;
            lblTip.Font = GloableConfig.Fonts.Font13;
            lblRegistered.Font = GloableConfig.Fonts.Font16;

            picAward.Size = DpiProcessor.GetScaledSize(23, 32);
            lblRegistered.MaximumSize = DpiProcessor.GetScaledSize(424, 112);

            // The Register button starts disabled, so it becomes clickable only once some text is
            // typed. Whitespace-only text still enables it, and the click handler then rejects it
            // after trimming.
            txtCode.TextChanged += (param0, param1) =>
            {
                btnRegister.Enabled = !string.IsNullOrEmpty(txtCode.Text);
            };

            registering = !RegisterMgr.IsRegistered();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Order matters: OnLanguageChanged sets btnCancel to the Cancel text, and
            // UpdateRegisteringStatus must run after it so a registered user sees OK instead.
            OnLanguageChanged();
            UpdateRegisteringStatus();
            UpdateRegisterInfo();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            var license = txtCode.Text.Trim();

            if (string.IsNullOrEmpty(license))
            {
                MessageBoxForm.Show(Lang.regInvalidLicense, Lang.commError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (RegisterMgr.Register("ging", license))
            {
                // On success the confirmation dialog is shown first, then setting DialogResult
                // closes this modal form with OK.
                using (var form = new RegisterSuccessForm())
                {
                    form.ShowDialog();
                }
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBoxForm.Show(Lang.regInvalidLicense, Lang.commError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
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
            // Only switches back to entry mode; nothing in this form returns to the registered
            // view.
            registering = true;
            UpdateRegisteringStatus();
        }

        private void UpdateRegisteringStatus()
        {
            // Both views share gpbNote, so each control is shown in exactly one of them.
            lblCode.Visible = txtCode.Visible = registering;
            lnkChangeCode.Visible = !registering;
            lblRegistered.Visible = picAward.Visible = !registering;
            btnRegister.Visible = btnPurchase.Visible = registering;

            // When registered, Cancel is the only visible button, so it is restyled as a blue OK
            // button.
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
            // Swaps the placeholder token in the localized text for the current Windows user name;
            // when unregistered, the label is cleared.
            lblRegistered.Text = RegisterMgr.IsRegistered() ? Lang.regRegistredFor.Replace("[#email@email.com#]", Environment.UserName) : "";

            UpdateLayout();
        }

        private void UpdateLayout()
        {
            SuspendLayout();

            lblTip.Top = picIcon.Top;
            lblTip.Size = DpiProcessor.GetScaledSize(440, 98);

            lblSeperator.Top = DpiProcessor.GetScaledValue(158, ScaleXY.Y);
            // Keeps equal margins on both sides, e.g. width 584 with Left 12 gives 560.
            lblSeperator.Width = ClientSize.Width - lblSeperator.Left * 2;
            lblSeperator.Height = 1;

            lblCode.Size = DpiProcessor.GetScaledSize(514, 24);

            var noteRect = gpbNote.ClientRectangle;
            var noteCentre = new Point(noteRect.Left + gpbNote.ClientRectangle.Width / 2, gpbNote.ClientRectangle.Top + gpbNote.ClientRectangle.Height / 2);
            // Icon and label are centred as one block with a 4 px gap, e.g. 23 + 101 + 4 = 128. In
            // a 552-wide group box this gives picAward.Left = 276 - 64 = 212 and
            // lblRegistered.Left = 212 + 23 + 4 = 239.
            var size = picAward.Width + lblRegistered.Width + 4;
            picAward.Left = noteCentre.X - size / 2;
            lblRegistered.Left = picAward.Right + 4;
            picAward.Top = noteCentre.Y - picAward.Height / 2;
            lblRegistered.Top = noteCentre.Y - lblRegistered.Height / 2;

            // Vertically centres the link against the Cancel button in the bottom row.
            lnkChangeCode.Top = btnCancel.Top + btnCancel.Height / 2 - lnkChangeCode.Height / 2;

            ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            Text = Lang.btnRegister;
            lblTip.Text = Lang.regTips;
            lblCode.Text = Lang.regLicenseCode;
            btnPurchase.Text = Lang.commPurchase;
            btnCancel.Text = Lang.btnCancel;
            lnkChangeCode.Text = Lang.regChangeLicense;
            // Registered users see the change-license text on this button instead of Register.
            btnRegister.Text = RegisterMgr.IsRegistered() ? Lang.regChangeLicense : Lang.btnRegister;

            UpdateLayout();
        }
    }
}
