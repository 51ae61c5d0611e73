#region using

using System;
using System.Windows.Forms;
using System.Drawing;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.Utils;

#endregion

namespace Zenvitor.ScreenCapture.Forms
{
    public partial class AboutForm : FrameForm
    {
        /// <summary>
        /// Holds the About dialog while it is open, so at most one instance shows at a time.
        /// </summary>
        static AboutForm showingInstance = null;

        public static void ShowForm(Form owner)
        {
            // ShowDialog blocks, so a call that reaches here while the dialog is open only raises
            // the existing dialog.
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            try
            {
                AboutForm af = new AboutForm();
                showingInstance = af;
                // A hidden or minimized owner cannot centre the dialog, so it is shown centred on
                // the screen with no owner.
                if (owner == null || !owner.Visible || owner.WindowState == FormWindowState.Minimized)
                {
                    af.StartPosition = FormStartPosition.CenterScreen;
                    af.ShowDialog();
                }
                else
                {
                    af.StartPosition = FormStartPosition.CenterParent;
                    af.ShowDialog(owner);
                }
            }finally{
                // Cleared even if ShowDialog throws, so a later call can open a new dialog.
                showingInstance = null;
            }
        }

        private AboutForm()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
            lblAppName.Font = Fonts.Font14Bold;
            picLargeLog.Image = App.IsFreeVersion ? Resources.logoPNG128_free : Resources.logoPNG128;
            lblLicenseTip.Visible = !App.IsFreeVersion;
            btnOK.Click += (param0, param1) => Close();
            linklableURL.Click += (param0, param1) => FileManager.OpenURL(linklableURL.Text);

            // Fills the texts and lays out once before listening for later language changes.
            OnLanguageChanged();

            Lang.LanguageChanged += OnLanguageChanged;
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Unsubscribes so a later language change does not update a closed form.
            Lang.LanguageChanged -= OnLanguageChanged;
        }

        private void UpdateRegisterInfo()
        {
            if (RegisterMgr.IsRegistered)
            {
                if (RegisterMgr.RegisterUserShowOnUI)
                {
                    // Swaps the placeholder token in the translated text for the registered
                    // e-mail.
                    lblLicenseTip.Text = Lang.regRegistredFor.Replace("[#email@email.com#]", RegisterMgr.GetRegisteredEmail());
                }
                else
                {
                    lblLicenseTip.Visible = false;
                }
            }
            else
            {
                lblLicenseTip.Text = Lang.regTrialVersion;
            }
        }
        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Stacks the labels downward from a scaled top of 56, each 4 units taller than its
            // preferred height, with an 8-unit gap.
            int verticalMargin = DpiProcessor.GetScaledValue(8, ScaleXY.Y);
            int top = DpiProcessor.GetScaledValue(56, ScaleXY.Y); ;
            int maxWidth = lblAppName.Width;

            Control[] controls = { lblAppName, lblVersion, lblCopyright, linklableURL, lblLicenseTip };
            foreach (var ctl in controls)
            {
                ctl.Top = top;
                ctl.Height = ctl.PreferredSize.Height + DpiProcessor.GetScaledValue(4, ScaleXY.Y);
                top += ctl.Height + verticalMargin;
                if (ctl.PreferredSize.Width > maxWidth)
                {
                    maxWidth = ctl.PreferredSize.Width;
                }
            }

            int formMinWidth = DpiProcessor.GetScaledValue(600, ScaleXY.X);
            int formExtWidth = DpiProcessor.GetScaledValue(430, ScaleXY.X);

            // At 96 DPI, a widest label of 330 gives 600 - (430 - 330) = 500. A width of 430 or
            // more gives 600, so the form never grows past 600.
            if (maxWidth < formExtWidth)
            {
                this.Width = formMinWidth - (formExtWidth - maxWidth);
            }
            else
            {
                this.Width = formMinWidth;
            }

            // Centres the OK button vertically in the bottom strip that is BOTTOM_HEIGHT tall.
            btnOK.Top = this.ClientRectangle.Bottom - BOTTOM_HEIGHT + (BOTTOM_HEIGHT - btnOK.Height) / 2;

            this.ResumeLayout();
        }
        private void OnLanguageChanged()
        {
            lblAppName.Text = App.Name;
            lblVersion.Text = App.Version;
            lblCopyright.Text = App.Copyright;
            linklableURL.Text = Urls.HomePage;
            this.Text = Lang.commAbout;
            btnOK.Text = Lang.btnOK;
            UpdateRegisterInfo();
            // Layout runs after the texts are set because the label sizes depend on them.
            UpdateLayout();
        }
    }
}
