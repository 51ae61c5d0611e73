namespace Zenvitor.ScreenCapture.Forms
{
    partial class VideoSettingForm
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
            this.gpboxVideoFormat = new System.Windows.Forms.GroupBox();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.lblKbps = new System.Windows.Forms.Label();
            this.lblBitrate = new System.Windows.Forms.Label();
            this.lblVideoCodec = new System.Windows.Forms.Label();
            this.cboFrameRate = new System.Windows.Forms.ComboBox();
            this.cboBitrate = new System.Windows.Forms.ComboBox();
            this.cboVideoCodec = new System.Windows.Forms.ComboBox();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnOk = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.gpboxOptimizeVideo = new System.Windows.Forms.GroupBox();
            this.chkHideSysTaskbar = new System.Windows.Forms.CheckBox();
            this.chkHideDesktopIcons = new System.Windows.Forms.CheckBox();
            this.chkDisableScreenSaver = new System.Windows.Forms.CheckBox();
            this.chkAccessibleMode = new System.Windows.Forms.CheckBox();
            this.gpboxVideoFormat.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.gpboxOptimizeVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpboxVideoFormat
            // 
            this.gpboxVideoFormat.Controls.Add(this.lblFrameRate);
            this.gpboxVideoFormat.Controls.Add(this.lblKbps);
            this.gpboxVideoFormat.Controls.Add(this.lblBitrate);
            this.gpboxVideoFormat.Controls.Add(this.lblVideoCodec);
            this.gpboxVideoFormat.Controls.Add(this.cboFrameRate);
            this.gpboxVideoFormat.Controls.Add(this.cboBitrate);
            this.gpboxVideoFormat.Controls.Add(this.cboVideoCodec);
            this.gpboxVideoFormat.Location = new System.Drawing.Point(18, 180);
            this.gpboxVideoFormat.Name = "gpboxVideoFormat";
            this.gpboxVideoFormat.Size = new System.Drawing.Size(472, 134);
            this.gpboxVideoFormat.TabIndex = 9;
            this.gpboxVideoFormat.TabStop = false;
            this.gpboxVideoFormat.Text = "Format";
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblFrameRate.Location = new System.Drawing.Point(6, 97);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size(140, 20);
            this.lblFrameRate.TabIndex = 17;
            this.lblFrameRate.Text = "Frame rate:";
            this.lblFrameRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKbps
            // 
            this.lblKbps.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblKbps.Location = new System.Drawing.Point(228, 58);
            this.lblKbps.Name = "lblKbps";
            this.lblKbps.Size = new System.Drawing.Size(41, 20);
            this.lblKbps.TabIndex = 16;
            this.lblKbps.Text = "Kbps";
            this.lblKbps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBitrate
            // 
            this.lblBitrate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblBitrate.Location = new System.Drawing.Point(6, 58);
            this.lblBitrate.Name = "lblBitrate";
            this.lblBitrate.Size = new System.Drawing.Size(140, 20);
            this.lblBitrate.TabIndex = 15;
            this.lblBitrate.Text = "Bitrate:";
            this.lblBitrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVideoCodec
            // 
            this.lblVideoCodec.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblVideoCodec.Location = new System.Drawing.Point(6, 19);
            this.lblVideoCodec.Name = "lblVideoCodec";
            this.lblVideoCodec.Size = new System.Drawing.Size(140, 20);
            this.lblVideoCodec.TabIndex = 14;
            this.lblVideoCodec.Text = "Codec:";
            this.lblVideoCodec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFrameRate
            // 
            this.cboFrameRate.FormattingEnabled = true;
            this.cboFrameRate.Location = new System.Drawing.Point(152, 97);
            this.cboFrameRate.MaxLength = 4;
            this.cboFrameRate.Name = "cboFrameRate";
            this.cboFrameRate.Size = new System.Drawing.Size(70, 25);
            this.cboFrameRate.TabIndex = 13;
            this.cboFrameRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboFrameRate_KeyPress);
            // 
            // cboBitrate
            // 
            this.cboBitrate.FormattingEnabled = true;
            this.cboBitrate.Location = new System.Drawing.Point(152, 58);
            this.cboBitrate.MaxLength = 5;
            this.cboBitrate.Name = "cboBitrate";
            this.cboBitrate.Size = new System.Drawing.Size(70, 25);
            this.cboBitrate.TabIndex = 12;
            this.cboBitrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBitrate_KeyPress);
            // 
            // cboVideoCodec
            // 
            this.cboVideoCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVideoCodec.Enabled = false;
            this.cboVideoCodec.FormattingEnabled = true;
            this.cboVideoCodec.Location = new System.Drawing.Point(152, 20);
            this.cboVideoCodec.Name = "cboVideoCodec";
            this.cboVideoCodec.Size = new System.Drawing.Size(304, 25);
            this.cboVideoCodec.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(406, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(310, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 28);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 365);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(506, 50);
            this.pnlBottom.TabIndex = 13;
            // 
            // gpboxOptimizeVideo
            // 
            this.gpboxOptimizeVideo.Controls.Add(this.chkHideSysTaskbar);
            this.gpboxOptimizeVideo.Controls.Add(this.chkHideDesktopIcons);
            this.gpboxOptimizeVideo.Controls.Add(this.chkDisableScreenSaver);
            this.gpboxOptimizeVideo.Location = new System.Drawing.Point(18, 44);
            this.gpboxOptimizeVideo.Name = "gpboxOptimizeVideo";
            this.gpboxOptimizeVideo.Size = new System.Drawing.Size(467, 123);
            this.gpboxOptimizeVideo.TabIndex = 23;
            this.gpboxOptimizeVideo.TabStop = false;
            this.gpboxOptimizeVideo.Text = "Optimize video";
            // 
            // chkHideSysTaskbar
            // 
            this.chkHideSysTaskbar.Location = new System.Drawing.Point(15, 86);
            this.chkHideSysTaskbar.Name = "chkHideSysTaskbar";
            this.chkHideSysTaskbar.Size = new System.Drawing.Size(430, 22);
            this.chkHideSysTaskbar.TabIndex = 10;
            this.chkHideSysTaskbar.Text = "Auto hide the taskbar";
            this.chkHideSysTaskbar.UseVisualStyleBackColor = true;
            // 
            // chkHideDesktopIcons
            // 
            this.chkHideDesktopIcons.Location = new System.Drawing.Point(15, 54);
            this.chkHideDesktopIcons.Name = "chkHideDesktopIcons";
            this.chkHideDesktopIcons.Size = new System.Drawing.Size(430, 22);
            this.chkHideDesktopIcons.TabIndex = 9;
            this.chkHideDesktopIcons.Text = "Hide desktop icons";
            this.chkHideDesktopIcons.UseVisualStyleBackColor = true;
            // 
            // chkDisableScreenSaver
            // 
            this.chkDisableScreenSaver.Location = new System.Drawing.Point(15, 22);
            this.chkDisableScreenSaver.Name = "chkDisableScreenSaver";
            this.chkDisableScreenSaver.Size = new System.Drawing.Size(430, 22);
            this.chkDisableScreenSaver.TabIndex = 8;
            this.chkDisableScreenSaver.Text = "Disable screen saver";
            this.chkDisableScreenSaver.UseVisualStyleBackColor = true;
            // 
            // chkAccessibleMode
            // 
            this.chkAccessibleMode.Location = new System.Drawing.Point(18, 326);
            this.chkAccessibleMode.Name = "chkAccessibleMode";
            this.chkAccessibleMode.Size = new System.Drawing.Size(430, 22);
            this.chkAccessibleMode.TabIndex = 24;
            this.chkAccessibleMode.Text = "Enable Accessible Mode";
            this.chkAccessibleMode.UseVisualStyleBackColor = true;
            // 
            // VideoSettingForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(506, 415);
            this.Controls.Add(this.chkAccessibleMode);
            this.Controls.Add(this.gpboxOptimizeVideo);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.gpboxVideoFormat);
            this.Name = "VideoSettingForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VideoSettingForm";
            this.gpboxVideoFormat.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.gpboxOptimizeVideo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gpboxVideoFormat;
        private System.Windows.Forms.Label lblFrameRate;
        private System.Windows.Forms.Label lblKbps;
        private System.Windows.Forms.Label lblBitrate;
        private System.Windows.Forms.Label lblVideoCodec;
        private System.Windows.Forms.ComboBox cboFrameRate;
        private System.Windows.Forms.ComboBox cboBitrate;
        private System.Windows.Forms.ComboBox cboVideoCodec;
        private Controls.CustomButton btnCancel;
        private Controls.CustomButton btnOk;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.GroupBox gpboxOptimizeVideo;
        private System.Windows.Forms.CheckBox chkHideSysTaskbar;
        private System.Windows.Forms.CheckBox chkHideDesktopIcons;
        private System.Windows.Forms.CheckBox chkDisableScreenSaver;
        private System.Windows.Forms.CheckBox chkAccessibleMode;
    }
}
