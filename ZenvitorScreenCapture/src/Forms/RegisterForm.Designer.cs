namespace Zenvitor.ScreenCapture.Forms
{
    partial class RegisterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.lblNote.Size = new System.Drawing.Size(40, 17);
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
            this.btnCancel.Location = new System.Drawing.Point(461, 341);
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
            this.lblRegisteredFor.Size = new System.Drawing.Size(101, 17);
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
            this.lnkChangeCode.Size = new System.Drawing.Size(134, 17);
            this.lnkChangeCode.TabIndex = 10;
            this.lnkChangeCode.TabStop = true;
            this.lnkChangeCode.Text = "Change register code";
            this.lnkChangeCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkChangeCode.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkChangeCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeCode_LinkClicked);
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
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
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

        #endregion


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
    }
}
