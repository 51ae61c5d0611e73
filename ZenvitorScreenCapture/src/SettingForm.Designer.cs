namespace Zenvitor.ScreenCapture
{
    partial class SettingForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Initializes the control and other elements of the form.
        /// Required method of the designer; do not modify it
        /// with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.btnLang = new Zenvitor.ScreenCapture.Controls.TabIndexButton();
            this.btnMainPanel = new Zenvitor.ScreenCapture.Controls.TabIndexButton();
            this.btnStart = new Zenvitor.ScreenCapture.Controls.TabIndexButton();
            this.btnUpload = new Zenvitor.ScreenCapture.Controls.TabIndexButton();
            this.btnHotkeys = new Zenvitor.ScreenCapture.Controls.TabIndexButton();
            this.btnRecording = new Zenvitor.ScreenCapture.Controls.TabIndexButton();
            this.btnVideo = new Zenvitor.ScreenCapture.Controls.TabIndexButton();
            this.btnScreenshot = new Zenvitor.ScreenCapture.Controls.TabIndexButton();
            this.btnOutput = new Zenvitor.ScreenCapture.Controls.TabIndexButton();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.btnOptOk = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnResetDialog = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.scLang = new Zenvitor.ScreenCapture.Controls.SettingCtrlLang();
            this.scMainPanel = new Zenvitor.ScreenCapture.Controls.SettingCtrlMainPanel();
            this.scStart = new Zenvitor.ScreenCapture.Controls.SettingCtrlStart();
            this.scUpload = new Zenvitor.ScreenCapture.Controls.SettingCtrlUpload();
            this.scHotkeys = new Zenvitor.ScreenCapture.Controls.SettingCtrlHotkeys();
            this.scRecording = new Zenvitor.ScreenCapture.Controls.SettingCtrlRecording();
            this.scVideo = new Zenvitor.ScreenCapture.Controls.SettingCtrlVideo();
            this.scScreenshot = new Zenvitor.ScreenCapture.Controls.SettingCtrlScreenshot();
            this.scOutput = new Zenvitor.ScreenCapture.Controls.SettingCtrlOutput();
            this.pnlLeft.SuspendLayout();
            this.pnlDown.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // pnlLeft
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.pnlLeft.Controls.Add(this.btnLang);
            this.pnlLeft.Controls.Add(this.btnMainPanel);
            this.pnlLeft.Controls.Add(this.btnStart);
            this.pnlLeft.Controls.Add(this.btnUpload);
            this.pnlLeft.Controls.Add(this.btnHotkeys);
            this.pnlLeft.Controls.Add(this.btnRecording);
            this.pnlLeft.Controls.Add(this.btnVideo);
            this.pnlLeft.Controls.Add(this.btnScreenshot);
            this.pnlLeft.Controls.Add(this.btnOutput);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 30);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(140, 609);
            this.pnlLeft.TabIndex = 1;
            // btnLang
            this.btnLang.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnLang.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnLang.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnLang.Location = new System.Drawing.Point(0, 416);
            this.btnLang.Name = "btnLang";
            this.btnLang.NormalBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnLang.NormalForeColor = System.Drawing.Color.Black;
            this.btnLang.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnLang.Selected = false;
            this.btnLang.SelectedBackColor = System.Drawing.Color.White;
            this.btnLang.SelectedForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnLang.Size = new System.Drawing.Size(140, 52);
            this.btnLang.TabIndex = 9;
            this.btnLang.Text = "Language";
            this.btnLang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnMainPanel
            this.btnMainPanel.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnMainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMainPanel.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnMainPanel.Location = new System.Drawing.Point(0, 364);
            this.btnMainPanel.Name = "btnMainPanel";
            this.btnMainPanel.NormalBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnMainPanel.NormalForeColor = System.Drawing.Color.Black;
            this.btnMainPanel.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMainPanel.Selected = false;
            this.btnMainPanel.SelectedBackColor = System.Drawing.Color.White;
            this.btnMainPanel.SelectedForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnMainPanel.Size = new System.Drawing.Size(140, 52);
            this.btnMainPanel.TabIndex = 8;
            this.btnMainPanel.Text = "Main Panel";
            this.btnMainPanel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnStart
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnStart.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnStart.Location = new System.Drawing.Point(0, 312);
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnStart.NormalForeColor = System.Drawing.Color.Black;
            this.btnStart.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnStart.Selected = false;
            this.btnStart.SelectedBackColor = System.Drawing.Color.White;
            this.btnStart.SelectedForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnStart.Size = new System.Drawing.Size(140, 52);
            this.btnStart.TabIndex = 7;
            this.btnStart.Text = "Start";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnUpload
            this.btnUpload.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnUpload.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnUpload.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnUpload.Location = new System.Drawing.Point(0, 260);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.NormalBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnUpload.NormalForeColor = System.Drawing.Color.Black;
            this.btnUpload.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnUpload.Selected = false;
            this.btnUpload.SelectedBackColor = System.Drawing.Color.White;
            this.btnUpload.SelectedForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnUpload.Size = new System.Drawing.Size(140, 52);
            this.btnUpload.TabIndex = 6;
            this.btnUpload.Text = "Upload";
            this.btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnHotkeys
            this.btnHotkeys.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnHotkeys.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnHotkeys.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnHotkeys.Location = new System.Drawing.Point(0, 208);
            this.btnHotkeys.Name = "btnHotkeys";
            this.btnHotkeys.NormalBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnHotkeys.NormalForeColor = System.Drawing.Color.Black;
            this.btnHotkeys.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnHotkeys.Selected = false;
            this.btnHotkeys.SelectedBackColor = System.Drawing.Color.White;
            this.btnHotkeys.SelectedForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnHotkeys.Size = new System.Drawing.Size(140, 52);
            this.btnHotkeys.TabIndex = 5;
            this.btnHotkeys.Text = "Hotkeys";
            this.btnHotkeys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnRecording
            this.btnRecording.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnRecording.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRecording.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnRecording.Location = new System.Drawing.Point(0, 156);
            this.btnRecording.Name = "btnRecording";
            this.btnRecording.NormalBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnRecording.NormalForeColor = System.Drawing.Color.Black;
            this.btnRecording.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnRecording.Selected = false;
            this.btnRecording.SelectedBackColor = System.Drawing.Color.White;
            this.btnRecording.SelectedForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnRecording.Size = new System.Drawing.Size(140, 52);
            this.btnRecording.TabIndex = 4;
            this.btnRecording.Text = "Recording";
            this.btnRecording.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnVideo
            this.btnVideo.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnVideo.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnVideo.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnVideo.Location = new System.Drawing.Point(0, 104);
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.NormalBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnVideo.NormalForeColor = System.Drawing.Color.Black;
            this.btnVideo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnVideo.Selected = false;
            this.btnVideo.SelectedBackColor = System.Drawing.Color.White;
            this.btnVideo.SelectedForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnVideo.Size = new System.Drawing.Size(140, 52);
            this.btnVideo.TabIndex = 2;
            this.btnVideo.Text = "Video";
            this.btnVideo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnScreenshot
            this.btnScreenshot.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnScreenshot.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnScreenshot.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnScreenshot.Location = new System.Drawing.Point(0, 52);
            this.btnScreenshot.Name = "btnScreenshot";
            this.btnScreenshot.NormalBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnScreenshot.NormalForeColor = System.Drawing.Color.Black;
            this.btnScreenshot.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnScreenshot.Selected = false;
            this.btnScreenshot.SelectedBackColor = System.Drawing.Color.White;
            this.btnScreenshot.SelectedForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnScreenshot.Size = new System.Drawing.Size(140, 52);
            this.btnScreenshot.TabIndex = 1;
            this.btnScreenshot.Text = "Screenshot";
            this.btnScreenshot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnOutput
            this.btnOutput.BackColor = System.Drawing.Color.White;
            this.btnOutput.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnOutput.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnOutput.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnOutput.Location = new System.Drawing.Point(0, 0);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.NormalBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
            this.btnOutput.NormalForeColor = System.Drawing.Color.Black;
            this.btnOutput.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnOutput.Selected = true;
            this.btnOutput.SelectedBackColor = System.Drawing.Color.White;
            this.btnOutput.SelectedForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnOutput.Size = new System.Drawing.Size(140, 52);
            this.btnOutput.TabIndex = 0;
            this.btnOutput.Text = "Output directory";
            this.btnOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // pnlDown
            this.pnlDown.Controls.Add(this.btnOptOk);
            this.pnlDown.Controls.Add(this.btnResetDialog);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 639);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(700, 69);
            this.pnlDown.TabIndex = 0;
            // btnOptOk
            this.btnOptOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOptOk.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (51)))), ((int) (((byte) (153)))), ((int) (((byte) (255)))));
            this.btnOptOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptOk.ForeColor = System.Drawing.Color.White;
            this.btnOptOk.IsCancel = false;
            this.btnOptOk.Location = new System.Drawing.Point(595, 20);
            this.btnOptOk.Name = "btnOptOk";
            this.btnOptOk.Size = new System.Drawing.Size(85, 28);
            this.btnOptOk.TabIndex = 12;
            this.btnOptOk.Text = "OK";
            this.btnOptOk.UseVisualStyleBackColor = false;
            this.btnOptOk.Click += new System.EventHandler(this.btnOptOk_Click);
            // btnResetDialog
            this.btnResetDialog.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetDialog.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (123)))), ((int) (((byte) (244)))));
            this.btnResetDialog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetDialog.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (153)))), ((int) (((byte) (153)))), ((int) (((byte) (153)))));
            this.btnResetDialog.IsCancel = true;
            this.btnResetDialog.Location = new System.Drawing.Point(20, 20);
            this.btnResetDialog.Name = "btnResetDialog";
            this.btnResetDialog.Size = new System.Drawing.Size(122, 28);
            this.btnResetDialog.TabIndex = 11;
            this.btnResetDialog.Text = "Reset dialog warnings";
            this.btnResetDialog.UseMnemonic = false;
            this.btnResetDialog.UseVisualStyleBackColor = false;
            this.btnResetDialog.Click += new System.EventHandler(this.btnResetDialog_Click);
            // pnlMain
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.scLang);
            this.pnlMain.Controls.Add(this.scMainPanel);
            this.pnlMain.Controls.Add(this.scStart);
            this.pnlMain.Controls.Add(this.scUpload);
            this.pnlMain.Controls.Add(this.scHotkeys);
            this.pnlMain.Controls.Add(this.scRecording);
            this.pnlMain.Controls.Add(this.scVideo);
            this.pnlMain.Controls.Add(this.scScreenshot);
            this.pnlMain.Controls.Add(this.scOutput);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(140, 30);
            this.pnlMain.MaximumSize = new System.Drawing.Size(560, 2400);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(560, 609);
            this.pnlMain.TabIndex = 2;
            this.pnlMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlMain_Scroll);
            this.pnlMain.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseWheel);
            // scLang
            this.scLang.BackColor = System.Drawing.Color.White;
            this.scLang.Location = new System.Drawing.Point(3, 492);
            this.scLang.Name = "scLang";
            this.scLang.Size = new System.Drawing.Size(525, 94);
            this.scLang.TabIndex = 9;
            // scMainPanel
            this.scMainPanel.BackColor = System.Drawing.Color.White;
            this.scMainPanel.Location = new System.Drawing.Point(24, 422);
            this.scMainPanel.Name = "scMainPanel";
            this.scMainPanel.Size = new System.Drawing.Size(469, 136);
            this.scMainPanel.TabIndex = 8;
            // scStart
            this.scStart.BackColor = System.Drawing.Color.White;
            this.scStart.Location = new System.Drawing.Point(24, 388);
            this.scStart.Name = "scStart";
            this.scStart.Size = new System.Drawing.Size(480, 75);
            this.scStart.TabIndex = 7;
            // scUpload
            this.scUpload.BackColor = System.Drawing.Color.White;
            this.scUpload.Location = new System.Drawing.Point(24, 332);
            this.scUpload.Name = "scUpload";
            this.scUpload.Size = new System.Drawing.Size(480, 75);
            this.scUpload.TabIndex = 6;
            // scHotkeys
            this.scHotkeys.BackColor = System.Drawing.Color.White;
            this.scHotkeys.Location = new System.Drawing.Point(42, 260);
            this.scHotkeys.Name = "scHotkeys";
            this.scHotkeys.Size = new System.Drawing.Size(498, 220);
            this.scHotkeys.TabIndex = 5;
            // scRecording
            this.scRecording.BackColor = System.Drawing.Color.White;
            this.scRecording.Location = new System.Drawing.Point(24, 198);
            this.scRecording.Margin = new System.Windows.Forms.Padding(6);
            this.scRecording.Name = "scRecording";
            this.scRecording.Size = new System.Drawing.Size(480, 521);
            this.scRecording.TabIndex = 4;
            // scVideo
            this.scVideo.BackColor = System.Drawing.Color.White;
            this.scVideo.Location = new System.Drawing.Point(24, 104);
            this.scVideo.Name = "scVideo";
            this.scVideo.Size = new System.Drawing.Size(462, 302);
            this.scVideo.TabIndex = 2;
            // scScreenshot
            this.scScreenshot.BackColor = System.Drawing.Color.White;
            this.scScreenshot.Location = new System.Drawing.Point(83, 73);
            this.scScreenshot.Name = "scScreenshot";
            this.scScreenshot.Size = new System.Drawing.Size(403, 295);
            this.scScreenshot.TabIndex = 1;
            // scOutput
            this.scOutput.BackColor = System.Drawing.Color.White;
            this.scOutput.Location = new System.Drawing.Point(6, 6);
            this.scOutput.Name = "scOutput";
            this.scOutput.Size = new System.Drawing.Size(466, 75);
            this.scOutput.TabIndex = 0;
            // SettingForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(700, 708);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlDown);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SettingForm";
            this.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.Text = "SettingForm";
            this.pnlLeft.ResumeLayout(false);
            this.pnlDown.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlDown;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlMain;
        private Controls.TabIndexButton btnScreenshot;
        private Controls.TabIndexButton btnOutput;
        private Controls.CustomButton btnResetDialog;
        private Controls.TabIndexButton btnLang;
        private Controls.TabIndexButton btnMainPanel;
        private Controls.TabIndexButton btnStart;
        private Controls.TabIndexButton btnUpload;
        private Controls.TabIndexButton btnHotkeys;
        private Controls.TabIndexButton btnRecording;
        private Controls.TabIndexButton btnVideo;
        private Controls.CustomButton btnOptOk;
        private Controls.SettingCtrlOutput scOutput;
        private Controls.SettingCtrlVideo scVideo;
        private Controls.SettingCtrlScreenshot scScreenshot;
        private Controls.SettingCtrlHotkeys scHotkeys;
        private Controls.SettingCtrlRecording scRecording;
        private Controls.SettingCtrlLang scLang;
        private Controls.SettingCtrlMainPanel scMainPanel;
        private Controls.SettingCtrlStart scStart;
        private Controls.SettingCtrlUpload scUpload;
    }
}
