namespace Zenvitor.ScreenCapture.Forms
{
    partial class RegisterForm2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterForm2));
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
            this.lnkChangeCode.ActiveLinkColor = System.Drawing.Color.FromArgb(52, 153, 219);
            this.lnkChangeCode.AutoSize = true;
            this.lnkChangeCode.ForeColor = System.Drawing.Color.FromArgb(52, 153, 219);
            this.lnkChangeCode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkChangeCode.LinkColor = System.Drawing.Color.FromArgb(52, 153, 219);
            this.lnkChangeCode.Location = new System.Drawing.Point(16, 284);
            this.lnkChangeCode.Name = "lnkChangeCode";
            this.lnkChangeCode.Size = new System.Drawing.Size(134, 17);
            this.lnkChangeCode.TabIndex = 11;
            this.lnkChangeCode.TabStop = true;
            this.lnkChangeCode.Text = "Change register code";
            this.lnkChangeCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkChangeCode.VisitedLinkColor = System.Drawing.Color.FromArgb(52, 153, 219);
            this.lnkChangeCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeCode_LinkClicked);
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(200, 211, 219);
            this.lblSeperator.Location = new System.Drawing.Point(12, 158);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(560, 1);
            this.lblSeperator.TabIndex = 5;
            // 
            // picIcon
            // 
            this.picIcon.Image = Zenvitor.ScreenCapture.Properties.Resources.iconRegister;
            this.picIcon.Location = new System.Drawing.Point(16, 44);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(98, 98);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 4;
            this.picIcon.TabStop = false;
            // 
            // lblTip
            // 
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(255, 108, 0);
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
            this.lblRegistered.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRegistered.Location = new System.Drawing.Point(110, 42);
            this.lblRegistered.Name = "lblRegistered";
            this.lblRegistered.Size = new System.Drawing.Size(101, 17);
            this.lblRegistered.TabIndex = 13;
            this.lblRegistered.Text = "Registered for...";
            this.lblRegistered.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAward
            // 
            this.picAward.Image = Zenvitor.ScreenCapture.Properties.Resources.award;
            this.picAward.Location = new System.Drawing.Point(75, 32);
            this.picAward.Name = "picAward";
            this.picAward.Size = new System.Drawing.Size(23, 32);
            this.picAward.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAward.TabIndex = 14;
            this.picAward.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_normal;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.DisabledBackgroundImage = null;
            this.btnCancel.DownBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_hover;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HasIcon = false;
            this.btnCancel.HoverBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_hover;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(476, 284);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPurchase.DisabledBackgroundImage = null;
            this.btnPurchase.DownBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_hover;
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.HasIcon = false;
            this.btnPurchase.HoverBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_hover;
            this.btnPurchase.Icon = null;
            this.btnPurchase.Location = new System.Drawing.Point(364, 284);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.Size = new System.Drawing.Size(90, 28);
            this.btnPurchase.TabIndex = 3;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRegister.DisabledBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_disabled;
            this.btnRegister.DownBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_hover;
            this.btnRegister.Enabled = false;
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.HasIcon = false;
            this.btnRegister.HoverBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_hover;
            this.btnRegister.Icon = null;
            this.btnRegister.Location = new System.Drawing.Point(252, 284);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalBackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.Size = new System.Drawing.Size(90, 28);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // RegisterForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(236, 240, 241);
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

        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnCancel;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnPurchase;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnRegister;
        private System.Windows.Forms.LinkLabel lnkChangeCode;
        private System.Windows.Forms.GroupBox gpbNote;
        private System.Windows.Forms.Label lblRegistered;
        private System.Windows.Forms.PictureBox picAward;
    }
}
