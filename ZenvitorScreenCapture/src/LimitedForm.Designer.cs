namespace Zenvitor.ScreenCapture
{
    partial class LimitedForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zenvitor.ScreenCapture.LimitedForm));
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblRemid = new System.Windows.Forms.Label();
            this.limitedTipLabel = new System.Windows.Forms.Label();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.picBenefit1 = new System.Windows.Forms.PictureBox();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.picBenefit2 = new System.Windows.Forms.PictureBox();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.picBenefit3 = new System.Windows.Forms.PictureBox();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.btnRegister = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.btnPurchase = new Zenvitor.ScreenCapture.Controls.ImageButtonEx();
            this.btnEvaluate = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.picLogin = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBenefit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBenefit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBenefit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconWarn;
            this.picIcon.Location = new System.Drawing.Point(50, 70);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(60, 57);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 2;
            this.picIcon.TabStop = false;
            // 
            // lblRemid
            // 
            this.lblRemid.BackColor = System.Drawing.Color.White;
            this.lblRemid.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblRemid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.lblRemid.Location = new System.Drawing.Point(131, 72);
            this.lblRemid.Name = "lblRemid";
            this.lblRemid.Size = new System.Drawing.Size(225, 26);
            this.lblRemid.TabIndex = 3;
            this.lblRemid.Text = "Your trial has expired";
            this.lblRemid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // limitedTipLabel
            // 
            this.limitedTipLabel.AutoSize = true;
            this.limitedTipLabel.Location = new System.Drawing.Point(131, 118);
            this.limitedTipLabel.Name = "limitedTipLabel";
            this.limitedTipLabel.Size = new System.Drawing.Size(43, 17);
            this.limitedTipLabel.TabIndex = 4;
            this.limitedTipLabel.Text = "label1";
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(211)))), ((int)(((byte)(219)))));
            this.lblSeperator.Location = new System.Drawing.Point(51, 167);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(498, 1);
            this.lblSeperator.TabIndex = 5;
            // 
            // lblBenefitTitle
            // 
            this.lblBenefitTitle.AutoSize = true;
            this.lblBenefitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.lblBenefitTitle.Location = new System.Drawing.Point(78, 208);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(41, 17);
            this.lblBenefitTitle.TabIndex = 18;
            this.lblBenefitTitle.Text = "Limits";
            this.lblBenefitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBenefit1
            // 
            this.picBenefit1.Image = global::Zenvitor.ScreenCapture.Properties.Resources.invalid;
            this.picBenefit1.Location = new System.Drawing.Point(57, 244);
            this.picBenefit1.Name = "picBenefit1";
            this.picBenefit1.Size = new System.Drawing.Size(12, 14);
            this.picBenefit1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBenefit1.TabIndex = 21;
            this.picBenefit1.TabStop = false;
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.AutoSize = true;
            this.lblBenefit1.Location = new System.Drawing.Point(79, 241);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(23, 17);
            this.lblBenefit1.TabIndex = 22;
            this.lblBenefit1.Text = "tip";
            this.lblBenefit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBenefit2
            // 
            this.picBenefit2.Image = global::Zenvitor.ScreenCapture.Properties.Resources.invalid;
            this.picBenefit2.Location = new System.Drawing.Point(57, 274);
            this.picBenefit2.Name = "picBenefit2";
            this.picBenefit2.Size = new System.Drawing.Size(12, 14);
            this.picBenefit2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBenefit2.TabIndex = 23;
            this.picBenefit2.TabStop = false;
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.AutoSize = true;
            this.lblBenefit2.Location = new System.Drawing.Point(79, 274);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(23, 17);
            this.lblBenefit2.TabIndex = 24;
            this.lblBenefit2.Text = "tip";
            this.lblBenefit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBenefit3
            // 
            this.picBenefit3.Image = global::Zenvitor.ScreenCapture.Properties.Resources.iconTick;
            this.picBenefit3.Location = new System.Drawing.Point(57, 304);
            this.picBenefit3.Name = "picBenefit3";
            this.picBenefit3.Size = new System.Drawing.Size(12, 14);
            this.picBenefit3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBenefit3.TabIndex = 25;
            this.picBenefit3.TabStop = false;
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.AutoSize = true;
            this.lblBenefit3.Location = new System.Drawing.Point(79, 304);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(23, 17);
            this.lblBenefit3.TabIndex = 26;
            this.lblBenefit3.Text = "tip";
            this.lblBenefit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRegister
            // 
            this.btnRegister.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_blue_normal;
            this.btnRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRegister.BackImage = null;
            this.btnRegister.DisabledBackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.DisabledBackgroundImage")));
            this.btnRegister.DownBackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.DownBackgroundImage")));
            this.btnRegister.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.HasIcon = false;
            this.btnRegister.HoverBackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.HoverBackgroundImage")));
            this.btnRegister.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(101)))), ((int)(((byte)(211)))));
            this.btnRegister.Icon = null;
            this.btnRegister.Location = new System.Drawing.Point(20, 380);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalBackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.NormalBackgroundImage")));
            this.btnRegister.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnRegister.Size = new System.Drawing.Size(123, 28);
            this.btnRegister.TabIndex = 27;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_green_normal;
            this.btnPurchase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPurchase.BackImage = null;
            this.btnPurchase.DisabledBackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPurchase.DisabledBackgroundImage")));
            this.btnPurchase.DownBackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPurchase.DownBackgroundImage")));
            this.btnPurchase.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.HasIcon = false;
            this.btnPurchase.HoverBackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPurchase.HoverBackgroundImage")));
            this.btnPurchase.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(101)))), ((int)(((byte)(211)))));
            this.btnPurchase.Icon = null;
            this.btnPurchase.Location = new System.Drawing.Point(495, 380);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalBackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPurchase.NormalBackgroundImage")));
            this.btnPurchase.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnPurchase.Size = new System.Drawing.Size(85, 28);
            this.btnPurchase.TabIndex = 28;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnEvaluate
            // 
            this.btnEvaluate.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.ctrl_btnex_gray_normal;
            this.btnEvaluate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEvaluate.ForeColor = System.Drawing.Color.White;
            this.btnEvaluate.IsCancel = false;
            this.btnEvaluate.Location = new System.Drawing.Point(396, 380);
            this.btnEvaluate.Name = "btnEvaluate";
            this.btnEvaluate.Size = new System.Drawing.Size(85, 28);
            this.btnEvaluate.TabIndex = 29;
            this.btnEvaluate.Text = "Evaluate";
            this.btnEvaluate.Click += new System.EventHandler(this.btnEvaluate_Click);
            // 
            // picLogin
            // 
            this.picLogin.Location = new System.Drawing.Point(51, 208);
            this.picLogin.Name = "picLogin";
            this.picLogin.Size = new System.Drawing.Size(17, 16);
            this.picLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogin.TabIndex = 0;
            this.picLogin.TabStop = false;
            // 
            // LimitedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(600, 429);
            this.Controls.Add(this.picLogin);
            this.Controls.Add(this.btnEvaluate);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblBenefit3);
            this.Controls.Add(this.picBenefit3);
            this.Controls.Add(this.lblBenefit2);
            this.Controls.Add(this.picBenefit2);
            this.Controls.Add(this.lblBenefit1);
            this.Controls.Add(this.picBenefit1);
            this.Controls.Add(this.lblBenefitTitle);
            this.Controls.Add(this.lblSeperator);
            this.Controls.Add(this.limitedTipLabel);
            this.Controls.Add(this.lblRemid);
            this.Controls.Add(this.picIcon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "LimitedForm";
            this.ShowInTaskbar = false;
            this.Text = "LimitedForm";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBenefit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBenefit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBenefit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblRemid;
        private System.Windows.Forms.Label limitedTipLabel;
        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.Label lblBenefitTitle;
        private System.Windows.Forms.PictureBox picBenefit1;
        private System.Windows.Forms.Label lblBenefit1;
        private System.Windows.Forms.PictureBox picBenefit2;
        private System.Windows.Forms.Label lblBenefit2;
        private System.Windows.Forms.PictureBox picBenefit3;
        private System.Windows.Forms.Label lblBenefit3;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnRegister;
        private Zenvitor.ScreenCapture.Controls.ImageButtonEx btnPurchase;
        private Controls.CustomButton btnEvaluate;
        private System.Windows.Forms.PictureBox picLogin;
    }
}
