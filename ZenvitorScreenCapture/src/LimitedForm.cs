/*
 * A top-most modal dialog that tells the user which limits apply and offers Register, Purchase and
 * Evaluate buttons, with its wording chosen from the login and trial state in Account. WarnTrial
 * is the only way to create it. It picks screen or owner centering, then shows the dialog modally.
 * OnLoad fills the localized text, which then triggers UpdateLayout, so control positions are
 * computed only after the text is known. Each button click sets DialogResult, which closes the
 * dialog and becomes WarnTrial's return value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture
{
    public partial class LimitedForm : FrameForm
    {
        /// <summary>
        /// Returns Abort after Purchase or Register and Cancel after Evaluate.
        /// </summary>
        public static DialogResult WarnTrial(Form caller)
        {
            var limitedForm = new LimitedForm();
            limitedForm.Owner = caller;
            // Centering on a null, hidden or minimized owner gives no useful position, so the
            // dialog centers on the screen instead while Owner stays set.
            if (limitedForm.Owner == null || !limitedForm.Owner.Visible ||
                limitedForm.Owner.WindowState == FormWindowState.Minimized)
            {
                limitedForm.StartPosition = FormStartPosition.CenterScreen;
                return limitedForm.ShowDialog();
            }

            limitedForm.StartPosition = FormStartPosition.CenterParent;
            return limitedForm.ShowDialog(caller);
        }

        private LimitedForm()
        {
            InitializeComponent();

            TopMost = true;
            Font = Fonts.Font12;
            lblRemid.Font = Fonts.Font16Bold;
            lblBenefitTitle.Font = Fonts.Font16;
            HeaderHeight = DpiProcessor.GetScaledValue(30, ScaleXY.Y);

            picIcon.Image = ResMgr.Table.LoginLogo;
            picLogin.Image = ResMgr.Table.LoginIcon;
            picLogin.Size = DpiProcessor.GetScaledSize(17, 16);

            // All three benefit rows share one icon, replacing the differing designer images.
            picBenefit1.Image = picBenefit2.Image = picBenefit3.Image = ResMgr.Table.OkBalck;
            
            btnEvaluate.IsCancel = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The designer cannot supply Account or language data, so text and layout are filled
            // only at run time.
            if (!DesignMode)
            {
                OnLanguageChanged();
            }

            SizeChanged += (a, b) =>
            {
                // Keeps the separator symmetric, for example 600 - 51*2 = 498 at the designer
                // size.
                lblSeperator.Size = new Size(ClientSize.Width - lblSeperator.Left*2, 1);
            };
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            Account.DisplayPurchase();
            DialogResult = DialogResult.Abort;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The dialog is TopMost, so it is hidden first to keep it from covering whatever
            // Account.Display opens.
            Hide();
            Account.Display();
            DialogResult = DialogResult.Abort;
        }

        private void btnEvaluate_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            lblRemid.Size = DpiProcessor.GetScaledSize(225, 26);
            limitedTipLabel.Top = lblRemid.Bottom + DpiProcessor.GetScaledValue(10, ScaleXY.Y);
            limitedTipLabel.MaximumSize = new Size(DpiProcessor.GetScaledValue(455, ScaleXY.X),
                DpiProcessor.GetScaledValue(100, ScaleXY.Y));

            var spacing = DpiProcessor.GetScaledValue(30, ScaleXY.Y);
            // Centers the title on the login icon's midline; the benefit rows then follow at equal
            // spacing, with the first row pushed 7 scaled units lower.
            lblBenefitTitle.Top = picLogin.Top + (picLogin.Height - lblBenefitTitle.Height)/2;
            lblBenefit1.Top = lblBenefitTitle.Top + spacing + DpiProcessor.GetScaledValue(7, ScaleXY.Y);
            lblBenefit2.Top = lblBenefit1.Top + spacing;
            lblBenefit3.Top = lblBenefit2.Top + spacing;
            // Centers each icon on its label, for example (17 - 14) / 2 = 1 pixel down.
            picBenefit1.Top = lblBenefit1.Top + (lblBenefit1.Height - picBenefit1.Height)/2;
            picBenefit2.Top = lblBenefit2.Top + (lblBenefit2.Height - picBenefit2.Height)/2;
            picBenefit3.Top = lblBenefit3.Top + (lblBenefit3.Height - picBenefit3.Height)/2;


            // Evaluate's width sets the minimum for the other two buttons before they recompute
            // their widths from their new text.
            btnRegister.MinWidth = btnPurchase.MinWidth = btnEvaluate.Width;
            btnRegister.UpdateWidth();
            btnPurchase.UpdateWidth();
            btnRegister.Visible = !Account.IsLogged;
            btnPurchase.NormalColor = Color.FromArgb(34, 190, 30);
            btnPurchase.HoverColor = Color.FromArgb(22, 156, 19);
            btnPurchase.DownColor = Color.FromArgb(11, 110, 9);

            var hs = DpiProcessor.GetScaledValue(20, ScaleXY.X);
            var hs2 = DpiProcessor.GetScaledValue(14, ScaleXY.X);

            // Positions use the whole form Width; when logged in, Register is hidden and Evaluate
            // takes its left slot, otherwise Evaluate sits left of Purchase with a smaller gap.
            if (Account.IsLogged)
            {
                btnEvaluate.Left = hs;
                btnPurchase.Left = Width - hs - btnPurchase.Width; 
            }
            else
            {
                btnPurchase.Left = Width - hs - btnPurchase.Width;
                btnEvaluate.Left = btnPurchase.Left - hs2 - btnEvaluate.Width;
                btnRegister.Left = hs;
            }
            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            Text = App.Name;

            // The headline is one of three texts: not logged in, logged in on trial, or logged in
            // with an expired license.
            lblRemid.Text = !Account.IsLogged ? LangEx.Get("SoftNotLogined") : (Account.IsTrial ? LangEx.Get("VIPNotPurchase") : LangEx.Get("LicenseExpired"));
            limitedTipLabel.Text = !Account.IsLogged ? LangEx.Get("LimitedTip") : LangEx.Get("TrialHasLimitions");
            lblBenefitTitle.Text = Account.IsLogged && !Account.IsTrial ? LangEx.Get("RenewBenefits") : LangEx.Get("GetVIPBenefits");
            lblBenefit1.Text = LangEx.Get("Benefits1");
            lblBenefit2.Text = LangEx.Get("Benefits3");
            lblBenefit3.Text = LangEx.Get("Benefits4");

            btnRegister.Text = LangEx.Get("LoginRegister");
            btnPurchase.Text = Account.IsLogged && !Account.IsTrial ? LangEx.Get("Renew") :LangEx.Get("CommPurchase");
            btnEvaluate.Text = LangEx.Get("ButtonEvaluate");

            // Runs after the text is set, because the AutoSize label heights and the button widths
            // depend on it.
            UpdateLayout();
        }
    }
}
