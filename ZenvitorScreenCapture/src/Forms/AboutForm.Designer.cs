namespace Zenvitor.ScreenCapture.Forms
{
    partial class AboutForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.linklableURL = new System.Windows.Forms.LinkLabel();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAppName = new System.Windows.Forms.Label();
            this.picLargeLog = new System.Windows.Forms.PictureBox();
            this.btnOK = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.lblLicenseTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLargeLog)).BeginInit();
            this.SuspendLayout();
            // 
            // linklableURL
            // 
            this.linklableURL.ActiveLinkColor = System.Drawing.Color.FromArgb(0, 118, 177);
            this.linklableURL.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linklableURL.LinkColor = System.Drawing.Color.FromArgb(0, 118, 177);
            this.linklableURL.Location = new System.Drawing.Point(163, 158);
            this.linklableURL.Name = "linklableURL";
            this.linklableURL.Size = new System.Drawing.Size(430, 20);
            this.linklableURL.TabIndex = 5;
            this.linklableURL.TabStop = true;
            this.linklableURL.Text = "http://www.vendor.example/free-screen-capture";
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new System.Drawing.Point(163, 125);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(430, 20);
            this.lblCopyright.TabIndex = 4;
            this.lblCopyright.Text = "Copyright ©  2012 - 2014 vendor.example All rights reserved.";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(163, 92);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(365, 20);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "v1.0.0(Build 04/30/2014)";
            // 
            // lblAppName
            // 
            this.lblAppName.AutoEllipsis = true;
            this.lblAppName.Location = new System.Drawing.Point(163, 59);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(338, 28);
            this.lblAppName.TabIndex = 2;
            this.lblAppName.Text = "Zenvitor Free Screen Capture";
            // 
            // picLargeLog
            // 
            this.picLargeLog.Image = global::Zenvitor.ScreenCapture.Properties.Resources.logoPNG128;
            this.picLargeLog.Location = new System.Drawing.Point(12, 59);
            this.picLargeLog.Name = "picLargeLog";
            this.picLargeLog.Size = new System.Drawing.Size(128, 128);
            this.picLargeLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLargeLog.TabIndex = 1;
            this.picLargeLog.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new System.Drawing.Point(500, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // lblLicenseTip
            // 
            this.lblLicenseTip.Location = new System.Drawing.Point(163, 191);
            this.lblLicenseTip.Name = "lblLicenseTip";
            this.lblLicenseTip.Size = new System.Drawing.Size(365, 20);
            this.lblLicenseTip.TabIndex = 6;
            this.lblLicenseTip.Text = "This is trial version";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(600, 276);
            this.Controls.Add(this.lblLicenseTip);
            this.Controls.Add(this.linklableURL);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.picLargeLog);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(0, 0);
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.picLargeLog)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Zenvitor.ScreenCapture.Controls.CustomButton btnOK;
        private System.Windows.Forms.PictureBox picLargeLog;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.LinkLabel linklableURL;
        private System.Windows.Forms.Label lblLicenseTip;
    }
}
