/*
 * A modal Windows Forms dialog that collects an email and license code, checks them locally, and
 * passes them to RegisterMgr.Register on a worker thread while the UI thread animates a progress
 * bar. The registering flag switches between two modes: the entry fields with Register and
 * Purchase buttons, or a "registered for" summary with an award picture and a change-code link.
 * OnLoad applies localized texts, then the mode, then the registered-email text, and sizes are
 * recomputed through UpdateLayout using DPI-scaled values. On success a success dialog is shown
 * and this form closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Zenvitor.ScreenCapture
{
    public class RegisterForm : FrameForm
    {
        /// <summary>
        /// True shows the entry fields; false shows the registered summary. The constructor derives
        /// it from RegisterMgr.IsRegistered, and the change-code link sets it back to true.
        /// </summary>
        private bool registering = true;

        public RegisterForm()
        {
            InitializeComponent();

            this.Font = Fonts.Font12;
            lblTip.Font = Fonts.Font13;
            lblRegisteredFor.Font = Fonts.Font16;

            // Sizes are given at 96 DPI and scaled, so the award icon keeps its 23x32 proportion
            // on high-DPI screens. MaximumSize makes the auto-sized label wrap instead of growing
            // past the group box.
            picAward.Size = DpiProcessor.GetScaledSize(23, 32);

            lblRegisteredFor.MaximumSize = DpiProcessor.GetScaledSize(424, 112);

            // Register is enabled only while both boxes are non-empty. Both handlers run the same
            // test, so the order of typing doesn't matter; the designer starts the button
            // disabled.
            txtEmail.TextChanged += (a, b) =>
            {
                btnRegister.Enabled = !(string.IsNullOrEmpty(txtEmail.Text) || string.IsNullOrEmpty(txtCode.Text));
            };

            txtCode.TextChanged += (a, b) =>
            {
                btnRegister.Enabled = !(string.IsNullOrEmpty(txtEmail.Text) || string.IsNullOrEmpty(txtCode.Text));
            };

            // Only the flag is set here; the controls reflect it once OnLoad calls
            // UpdateRegisteringStatus.
            this.registering = !RegisterMgr.IsRegistered;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This must run before UpdateRegisteringStatus, which overwrites lblNote and the
            // cancel button text to match the mode.
            OnLanguageChanged();

            UpdateRegisteringStatus();
            UpdateRegisterInfo();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim();

            if (string.IsNullOrEmpty(email) || !email.Contains("@") || !email.Contains(".")) // simple check
            {
                MessageBoxForm.Show(LangEx.Get("RegisterInvalidEmail").Replace("[#NewLine#]", "\n"), LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (RegisterMgr.IsSecretEmail(email))
            {
                MessageBoxForm.Show(LangEx.Get("RegisterInvalidLicense"), LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                MessageBoxForm.Show(LangEx.Get("RegisterInvalidLicense"), LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Disabling Register before the loop keeps a second registration from starting while
            // DoEvents is pumping messages.
            progressBar.Visible = true;
            btnRegister.Enabled = false;
            progressBar.Value = 0;

            bool ret = false;
            bool finished = false;

            // The worker writes ret and finished, and the loop below polls finished every 50 ms.
            Thread thread = new Thread(() =>
            {
                ret = RegisterMgr.Register(email, code);
                finished = true;
            });

            thread.Start();

            // DoEvents keeps the form repainting during the wait. The bar gains 1 per pass and
            // stops at 90, so after about 90 passes (roughly 4.5 s) it holds at 90 until Register
            // returns.
            while(!finished)
            {
                Thread.Sleep(50);
                this.SafeInvokeCallback(() =>
                {
                    if (progressBar.Value < 90)
                    {
                        progressBar.Value++;
                    }
                });

                Application.DoEvents();
            }

            // Runs on both outcomes, so a failed attempt can be retried at once.
            progressBar.Visible = false;
            btnRegister.Enabled = true;

            if (ret)
            {
                using (var rsf = new RegisterSuccessForm())
                {
                    rsf.ShowDialog(this);
                }
                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBoxForm.Show(LangEx.Get("RegisterInvalidLicense"), LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            Account.DisplayPurchase();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void lnkChangeCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the mode changes; RegisterMgr state is untouched until a new Register call
            // succeeds.
            this.registering = true;
            UpdateRegisteringStatus();
        }

        private void UpdateRegisteringStatus()
        {
            // The two control sets are shown or hidden together. In summary mode btnCancel acts as
            // the OK button, so its text and images switch to the blue style.
            lblNote.Text = registering ? LangEx.Get("RegisterNote") : LangEx.Get("RegisterThankYou");

            lblEmail.Visible = lblCode.Visible = txtEmail.Visible = txtCode.Visible = registering;

            lnkChangeCode.Visible = !registering;

            lblRegisteredFor.Visible = picAward.Visible = !registering;

            btnRegister.Visible = btnPurchase.Visible = registering;

            if (registering)
            {
                this.btnCancel.Text = LangEx.Get("ButtonCancel");
                this.btnCancel.BackgroundImage = Properties.Resources.ctrl_btnex_gray_normal;
                this.btnCancel.DownBackgroundImage = Properties.Resources.ctrl_btnex_gray_hover;
                this.btnCancel.HoverBackgroundImage = Properties.Resources.ctrl_btnex_gray_hover;
                this.btnCancel.NormalBackgroundImage = Properties.Resources.ctrl_btnex_gray_normal;
            }
            else
            {
                this.btnCancel.Text = LangEx.Get("ButtonOK");
                this.btnCancel.BackgroundImage = Properties.Resources.ctrl_btnex_blue_normal;
                this.btnCancel.DownBackgroundImage = Properties.Resources.ctrl_btnex_blue_hover;
                this.btnCancel.HoverBackgroundImage = Properties.Resources.ctrl_btnex_blue_hover;
                this.btnCancel.NormalBackgroundImage = Properties.Resources.ctrl_btnex_blue_normal;
            }
        }

        private void UpdateRegisterInfo()
        {
            // With no registration the label is emptied, so UpdateLayout centers only the award
            // icon's width.
            if (!RegisterMgr.IsRegistered)
            {
                lblRegisteredFor.Text = "";
            }
            else
            {
                string email = RegisterMgr.GetRegisteredEmail();
                // An email flagged by IsSecretEmail is replaced by the Windows user name before it
                // is shown.
                if (RegisterMgr.IsSecretEmail(email))
                {
                    email = Environment.UserName;
                }

                lblRegisteredFor.Text = LangEx.Get("RegisterRegistredFor").Replace("[#email@email.com#]", email);
            }

            // Re-runs layout because the label's preferred width changed with its text.
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();


            lblTip.Top = picIcon.Top;
            lblTip.Size = DpiProcessor.GetScaledSize(440, 98);

            lblSeperator.Top = DpiProcessor.GetScaledValue(158, ScaleXY.Y);
            // Leaves equal margins on both sides: a left of 12 in a 584-wide client gives a width
            // of 560.
            lblSeperator.Width = this.ClientSize.Width - lblSeperator.Left * 2;
            lblSeperator.Height = 1;

            lblEmail.Size = lblCode.Size = lblNote.Size = DpiProcessor.GetScaledSize(514, 24);

            // Centers the link vertically on btnCancel, which shares its row.
            lnkChangeCode.Top = btnCancel.Top + (btnCancel.Height - lnkChangeCode.Height) / 2;

            // gpbNote
            var q = new System.Drawing.Point(gpbNote.ClientRectangle.Left + gpbNote.ClientRectangle.Width / 2, gpbNote.ClientRectangle.Top + gpbNote.ClientRectangle.Height / 2);

            // The icon, a 4-pixel gap and the label are centered as one block on the group box's
            // center q. For example, 23 + 200 + 4 = 227, so the icon's left edge is q.X - 113.
            int maxwidth = picAward.Width + lblRegisteredFor.PreferredWidth + 4;

            picAward.Left = q.X - maxwidth / 2;
            lblRegisteredFor.Left = picAward.Right + 4;

            picAward.Top = q.Y - picAward.Height / 2;
            lblRegisteredFor.Top = q.Y - lblRegisteredFor.PreferredHeight / 2;



            // Register is fitted to its text but kept at least as wide as Cancel. The buttons are
            // then placed right to left from Cancel with a scaled 20-pixel gap.
            this.btnRegister.UpdateWidth();
            if (this.btnRegister.Width < this.btnCancel.Width)
            {
                this.btnRegister.Width = this.btnCancel.Width;
            }

            int px20 = DpiProcessor.GetScaledValue(20, ScaleXY.X);
            this.btnPurchase.Left = this.btnCancel.Left - px20 - this.btnPurchase.Width;
            this.btnRegister.Left = this.btnPurchase.Left - px20 - this.btnRegister.Width;

            lnkChangeCode.Top = this.btnCancel.Top + (this.btnCancel.Height - lnkChangeCode.Height) / 2;

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("ButtonRegister");
            lblTip.Text = LangEx.Get("RegisterTips");

            lblNote.Text = LangEx.Get("RegisterNote");
            lblEmail.Text = LangEx.Get("RegisterEmailAddress");
            lblCode.Text = LangEx.Get("RegisterLicenseCode");

            btnPurchase.Text = LangEx.Get("CommPurchase");
            lnkChangeCode.Text = LangEx.Get("RegisterChangeLicense");
            btnCancel.Text = LangEx.Get("ButtonCancel");

            // Once registered, the button offers changing the license rather than registering.
            btnRegister.Text = RegisterMgr.IsRegistered ? LangEx.Get("RegisterChangeLicense") : LangEx.Get("ButtonRegister");

            UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls at 96-DPI design positions. gpbNote holds both the entry fields and
        /// the summary pair, whose visibility UpdateRegisteringStatus toggles.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterForm));
            this.lblSeperator = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.btnPurchase = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.btnRegister = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.gpbNote = new System.Windows.Forms.GroupBox();
            this.lblRegisteredFor = new System.Windows.Forms.Label();
            this.picAward = new System.Windows.Forms.PictureBox();
            this.lnkChangeCode = new System.Windows.Forms.LinkLabel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.gpbNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(211)))), ((int)(((byte)(219)))));
            this.lblSeperator.Location = new System.Drawing.Point(12, 158);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(560, 1);
            this.lblSeperator.TabIndex = 5;
            // 
            // picIcon
            // 
            this.picIcon.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconRegister;
            this.picIcon.Location = new System.Drawing.Point(16, 44);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(98, 98);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 4;
            this.picIcon.TabStop = false;
            // 
            // lblTip
            // 
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.lblTip.Location = new System.Drawing.Point(126, 44);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(440, 98);
            this.lblTip.TabIndex = 3;
            this.lblTip.Text = "Tips";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.lblNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(119)))), ((int)(((byte)(204)))));
            this.lblNote.Location = new System.Drawing.Point(12, -1);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(36, 15);
            this.lblNote.TabIndex = 6;
            this.lblNote.Text = "Note:";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(22, 23);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(514, 24);
            this.lblEmail.TabIndex = 7;
            this.lblEmail.Text = "Email address:";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(22, 82);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(514, 24);
            this.lblCode.TabIndex = 8;
            this.lblCode.Text = "Register code:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(22, 112);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(514, 23);
            this.txtCode.TabIndex = 1;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(22, 53);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(514, 23);
            this.txtEmail.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_normal;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.DisabledBackgroundImage = null;
            this.btnCancel.DownBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_hover;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HasIcon = false;
            this.btnCancel.HoverBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_hover;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(481, 341);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(91, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPurchase.DisabledBackgroundImage = null;
            this.btnPurchase.DownBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_hover;
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.HasIcon = false;
            this.btnPurchase.HoverBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_hover;
            this.btnPurchase.Icon = null;
            this.btnPurchase.Location = new System.Drawing.Point(351, 341);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.Size = new System.Drawing.Size(91, 28);
            this.btnPurchase.TabIndex = 3;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRegister.DisabledBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_disabled;
            this.btnRegister.DownBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_hover;
            this.btnRegister.Enabled = false;
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.HasIcon = false;
            this.btnRegister.HoverBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_hover;
            this.btnRegister.Icon = null;
            this.btnRegister.Location = new System.Drawing.Point(241, 341);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalBackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.Size = new System.Drawing.Size(91, 28);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // gpbNote
            // 
            this.gpbNote.Controls.Add(this.lblCode);
            this.gpbNote.Controls.Add(this.lblEmail);
            this.gpbNote.Controls.Add(this.txtCode);
            this.gpbNote.Controls.Add(this.txtEmail);
            this.gpbNote.Controls.Add(this.lblNote);
            this.gpbNote.Controls.Add(this.lblRegisteredFor);
            this.gpbNote.Controls.Add(this.picAward);
            this.gpbNote.Location = new System.Drawing.Point(16, 175);
            this.gpbNote.Name = "gpbNote";
            this.gpbNote.Size = new System.Drawing.Size(556, 153);
            this.gpbNote.TabIndex = 9;
            this.gpbNote.TabStop = false;
            // 
            // lblRegisteredFor
            // 
            this.lblRegisteredFor.AutoSize = true;
            this.lblRegisteredFor.BackColor = System.Drawing.Color.Transparent;
            this.lblRegisteredFor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRegisteredFor.Location = new System.Drawing.Point(111, 72);
            this.lblRegisteredFor.Name = "lblRegisteredFor";
            this.lblRegisteredFor.Size = new System.Drawing.Size(89, 15);
            this.lblRegisteredFor.TabIndex = 9;
            this.lblRegisteredFor.Text = "Registered for...";
            this.lblRegisteredFor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAward
            // 
            this.picAward.Image = global::Zenvitor.ScreenCapture.Properties.Resources.award;
            this.picAward.Location = new System.Drawing.Point(75, 66);
            this.picAward.Name = "picAward";
            this.picAward.Size = new System.Drawing.Size(23, 32);
            this.picAward.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAward.TabIndex = 10;
            this.picAward.TabStop = false;
            // 
            // lnkChangeCode
            // 
            this.lnkChangeCode.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.AutoSize = true;
            this.lnkChangeCode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkChangeCode.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.Location = new System.Drawing.Point(16, 341);
            this.lnkChangeCode.Name = "lnkChangeCode";
            this.lnkChangeCode.Size = new System.Drawing.Size(119, 15);
            this.lnkChangeCode.TabIndex = 10;
            this.lnkChangeCode.TabStop = true;
            this.lnkChangeCode.Text = "Change register code";
            this.lnkChangeCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkChangeCode.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeCode_LinkClicked);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 340);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(188, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 11;
            this.progressBar.Value = 1;
            this.progressBar.Visible = false;
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(584, 380);
            this.Controls.Add(this.lnkChangeCode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblSeperator);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.gpbNote);
            this.Controls.Add(this.progressBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "RegisterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegisterForm";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.gpbNote.ResumeLayout(false);
            this.gpbNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtEmail;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnCancel;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnPurchase;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnRegister;
        private System.Windows.Forms.GroupBox gpbNote;
        private System.Windows.Forms.Label lblRegisteredFor;
        private System.Windows.Forms.LinkLabel lnkChangeCode;
        private System.Windows.Forms.PictureBox picAward;
        private ProgressBar progressBar;
    }
}
