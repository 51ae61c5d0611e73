/*
 * Shows a modal license dialog that either takes a license code or, once registered, shows who the
 * product is registered to. The registering flag picks which of these two views is visible. The
 * constructor sets it from RegisterMgr.IsRegistered, and the change-license link sets it back to
 * true. OnLoad applies the localized text, then the view, then the registration text, and each of
 * these steps ends in UpdateLayout, which recomputes DPI-scaled positions. The Register and Cancel
 * buttons close the dialog by setting DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture
{
    public class RegisterForm2 : FrameForm
    {
        private IContainer components;
        private Label lblSeperator;
        private PictureBox picIcon;
        private Label lblTip;
        private Label lblCode;
        private TextBox txtCode;
        private ImageButtonEx btnCancel;
        private ImageButtonEx btnPurchase;
        private ImageButtonEx btnRegister;
        private LinkLabel lnkChangeCode;
        private GroupBox gpbNote;
        private Label lblRegistered;
        private PictureBox picAward;

        /// <summary>
        /// True shows the code entry view; false shows the registered-for view, where the Cancel
        /// button reads OK.
        /// </summary>
        private bool registering = true;

        public RegisterForm2()
        {
            InitializeComponent();

            Font = Fonts.Font12;
            lblTip.Font = Fonts.Font13;
            lblRegistered.Font = Fonts.Font16;
            picAward.Size = DpiProcessor.GetScaledSize(23, 32);
            // Caps how far the auto-sized registered label can grow when its text is set.
            lblRegistered.MaximumSize = DpiProcessor.GetScaledSize(424, 112);

            // Enables Register for any non-empty text, including whitespace only; the click
            // handler trims the code and checks it again.
            txtCode.TextChanged += (a, b) => { btnRegister.Enabled = !string.IsNullOrEmpty(txtCode.Text); };

            registering = !RegisterMgr.IsRegistered;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Order matters: OnLanguageChanged labels btnCancel Cancel, so UpdateRegisteringStatus
            // must run after it for the registered view to relabel that button OK.
            OnLanguageChanged();
            UpdateRegisteringStatus();
            UpdateRegisterInfo();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            var code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                MessageBoxForm.Show(LangEx.Get("RegisterInvalidLicense"), LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // On failure the dialog stays open for another try; on success a confirmation dialog
            // is shown, and setting DialogResult to OK then closes this one.
            var success = RegisterMgr.Register("ging", code);
            if (!success)
            {
                MessageBoxForm.Show(LangEx.Get("RegisterInvalidLicense"), LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (var setTip = new RegisterSuccessForm())
            {
                setTip.ShowDialog(this);
            }
            DialogResult = DialogResult.OK;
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
            registering = true;
            UpdateRegisteringStatus();
        }

        private void UpdateRegisteringStatus()
        {
            lblCode.Visible = txtCode.Visible = registering;
            lnkChangeCode.Visible = !registering;
            lblRegistered.Visible = picAward.Visible = !registering;
            btnRegister.Visible = btnPurchase.Visible = registering;
            if (registering)
            {
                btnCancel.Text = LangEx.Get("ButtonCancel");
                btnCancel.BackgroundImage = Properties.Resources.ctrl_btnex_gray_normal;
                btnCancel.DownBackgroundImage = Properties.Resources.ctrl_btnex_gray_hover;
                btnCancel.HoverBackgroundImage = Properties.Resources.ctrl_btnex_gray_hover;
                btnCancel.NormalBackgroundImage = Properties.Resources.ctrl_btnex_gray_normal;
            }
            else
            {
                btnCancel.Text = LangEx.Get("ButtonOK");
                btnCancel.BackgroundImage = Properties.Resources.ctrl_btnex_blue_normal;
                btnCancel.DownBackgroundImage = Properties.Resources.ctrl_btnex_blue_hover;
                btnCancel.HoverBackgroundImage = Properties.Resources.ctrl_btnex_blue_hover;
                btnCancel.NormalBackgroundImage = Properties.Resources.ctrl_btnex_blue_normal;
            }
        }

        private void UpdateRegisterInfo()
        {
            // Puts the Windows user name in place of the placeholder token. lblRegistered
            // auto-sizes, so the layout must run afterwards to re-center the label at its new
            // width.
            lblRegistered.Text = !RegisterMgr.IsRegistered ? "" : LangEx.Get("RegisterRegistredFor").Replace("[#email@email.com#]", Environment.UserName);
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            SuspendLayout();

            //tips
            lblTip.Top = picIcon.Top;
            lblTip.Size = DpiProcessor.GetScaledSize(440, 98);

            //seperator
            lblSeperator.Top = DpiProcessor.GetScaledValue(158, ScaleXY.Y);
            // Keeps equal margins on both sides, e.g. 584 - 2*12 = 560 at 96 DPI.
            lblSeperator.Width = ClientSize.Width - lblSeperator.Left * 2;
            lblSeperator.Height = 1;

            //license edit
            lblCode.Size = DpiProcessor.GetScaledSize(514, 24);

            //will be centered in its parent
            Point center = new Point(gpbNote.ClientRectangle.Left + gpbNote.ClientRectangle.Width / 2, gpbNote.ClientRectangle.Top + gpbNote.ClientRectangle.Height / 2);

            //registered for info
            var awardRegsteredWidth = picAward.Width + lblRegistered.Width + 4;
            // Centers the award icon, a 4-pixel gap and the label as one block in gpbNote. For
            // example, 23 + 89 + 4 = 116 wide around center.X 276 puts the icon at 218 and the
            // label at 241.
            picAward.Left = center.X - awardRegsteredWidth / 2;
            lblRegistered.Left = picAward.Right + 4;
            picAward.Top = center.Y - picAward.Height / 2;
            lblRegistered.Top = center.Y - lblRegistered.Height / 2;

            //buttons
            btnRegister.UpdateWidth();
            // After btnRegister sizes to its text, keeps it at least as wide as Cancel.
            if (btnRegister.Width < btnCancel.Width)
            {
                btnRegister.Width = btnCancel.Width;
            }
            var spaceBetweenButtons = DpiProcessor.GetScaledValue(20, ScaleXY.X);
            // Lays the buttons out right to left from Cancel: 478 - 20 - 90 = 368 for Purchase,
            // then 368 - 20 - 90 = 258 for Register.
            btnPurchase.Left = btnCancel.Left - spaceBetweenButtons - btnPurchase.Width;
            btnRegister.Left = btnPurchase.Left - spaceBetweenButtons - btnRegister.Width;

            //change license link
            lnkChangeCode.Top = btnCancel.Top + btnCancel.Height / 2 - lnkChangeCode.Height / 2;

            ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            Text = LangEx.Get("ButtonRegister");
            lblTip.Text = LangEx.Get("RegisterTips");
            lblCode.Text = LangEx.Get("RegisterLicenseCode");
            btnPurchase.Text = LangEx.Get("CommPurchase");
            btnCancel.Text = LangEx.Get("ButtonCancel");
            lnkChangeCode.Text = LangEx.Get("RegisterChangeLicense");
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
        /// Builds the controls at 96-DPI base positions, which UpdateLayout later rescales.
        /// btnRegister starts disabled until the text box has text, and gpbNote holds both the code
        /// entry controls and the registered-for controls in the same space.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterForm2));
            this.lnkChangeCode = new System.Windows.Forms.LinkLabel();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.gpbNote = new System.Windows.Forms.GroupBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblRegistered = new System.Windows.Forms.Label();
            this.picAward = new System.Windows.Forms.PictureBox();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.btnPurchase = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.btnRegister = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.gpbNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).BeginInit();
            this.SuspendLayout();
            // 
            // lnkChangeCode
            // 
            this.lnkChangeCode.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.AutoSize = true;
            this.lnkChangeCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkChangeCode.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.Location = new System.Drawing.Point(16, 284);
            this.lnkChangeCode.Name = "lnkChangeCode";
            this.lnkChangeCode.Size = new System.Drawing.Size(119, 15);
            this.lnkChangeCode.TabIndex = 11;
            this.lnkChangeCode.TabStop = true;
            this.lnkChangeCode.Text = "Change register code";
            this.lnkChangeCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkChangeCode.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeCode_LinkClicked);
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
            this.picIcon.Image = Properties.Resources.iconRegister;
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
            // gpbNote
            // 
            this.gpbNote.Controls.Add(this.txtCode);
            this.gpbNote.Controls.Add(this.lblCode);
            this.gpbNote.Controls.Add(this.lblRegistered);
            this.gpbNote.Controls.Add(this.picAward);
            this.gpbNote.Location = new System.Drawing.Point(16, 166);
            this.gpbNote.Name = "gpbNote";
            this.gpbNote.Size = new System.Drawing.Size(552, 96);
            this.gpbNote.TabIndex = 12;
            this.gpbNote.TabStop = false;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(21, 57);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(514, 23);
            this.txtCode.TabIndex = 1;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(21, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(514, 24);
            this.lblCode.TabIndex = 8;
            this.lblCode.Text = "Register code:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRegistered
            // 
            this.lblRegistered.AutoSize = true;
            this.lblRegistered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRegistered.Location = new System.Drawing.Point(110, 42);
            this.lblRegistered.Name = "lblRegistered";
            this.lblRegistered.Size = new System.Drawing.Size(89, 15);
            this.lblRegistered.TabIndex = 13;
            this.lblRegistered.Text = "Registered for...";
            this.lblRegistered.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAward
            // 
            this.picAward.Image = Properties.Resources.award;
            this.picAward.Location = new System.Drawing.Point(75, 32);
            this.picAward.Name = "picAward";
            this.picAward.Size = new System.Drawing.Size(23, 32);
            this.picAward.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAward.TabIndex = 14;
            this.picAward.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = Properties.Resources.ctrl_btnex_gray_normal;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.DisabledBackgroundImage = null;
            this.btnCancel.DownBackgroundImage = Properties.Resources.ctrl_btnex_gray_hover;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HasIcon = false;
            this.btnCancel.HoverBackgroundImage = Properties.Resources.ctrl_btnex_gray_hover;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(478, 284);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalBackgroundImage = Properties.Resources.ctrl_btnex_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackgroundImage = Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPurchase.DisabledBackgroundImage = null;
            this.btnPurchase.DownBackgroundImage = Properties.Resources.ctrl_btnex_green_hover;
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.HasIcon = false;
            this.btnPurchase.HoverBackgroundImage = Properties.Resources.ctrl_btnex_green_hover;
            this.btnPurchase.Icon = null;
            this.btnPurchase.Location = new System.Drawing.Point(366, 284);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalBackgroundImage = Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.Size = new System.Drawing.Size(90, 28);
            this.btnPurchase.TabIndex = 3;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackgroundImage = Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRegister.DisabledBackgroundImage = Properties.Resources.ctrl_btnex_blue_disabled;
            this.btnRegister.DownBackgroundImage = Properties.Resources.ctrl_btnex_blue_hover;
            this.btnRegister.Enabled = false;
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.HasIcon = false;
            this.btnRegister.HoverBackgroundImage = Properties.Resources.ctrl_btnex_blue_hover;
            this.btnRegister.Icon = null;
            this.btnRegister.Location = new System.Drawing.Point(256, 284);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalBackgroundImage = Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.Size = new System.Drawing.Size(90, 28);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // RegisterForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(584, 328);
            this.Controls.Add(this.lnkChangeCode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblSeperator);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.gpbNote);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "RegisterForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegisterForm2";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.gpbNote.ResumeLayout(false);
            this.gpbNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
