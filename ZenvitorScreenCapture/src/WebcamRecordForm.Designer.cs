namespace Zenvitor.ScreenCapture
{
    partial class WebcamRecordForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebcamRecordForm));
            this.picCamShow = new Zenvitor.ScreenCapture.Controls.CameraShowBox();
            this.lblConnectCam = new System.Windows.Forms.Label();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.pnlCtrlBottom = new System.Windows.Forms.Panel();
            this.tsOperToolbar = new Zenvitor.ScreenCapture.Controls.ToolStripEx();
            this.tsbtnStop = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStart = new System.Windows.Forms.ToolStripButton();
            this.cboOutputReso = new System.Windows.Forms.ComboBox();
            this.lblOutputReso = new System.Windows.Forms.Label();
            this.pnlCtrlTop = new System.Windows.Forms.Panel();
            this.picAudioShow = new Zenvitor.ScreenCapture.Controls.AudioWavePainter();
            this.ibtnOptions = new Zenvitor.ScreenCapture.Controls.ImageButton();
            this.cboCameras = new System.Windows.Forms.ComboBox();
            this.lblSelCam = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCamShow)).BeginInit();
            this.pnlControl.SuspendLayout();
            this.pnlCtrlBottom.SuspendLayout();
            this.tsOperToolbar.SuspendLayout();
            this.pnlCtrlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioShow)).BeginInit();
            this.SuspendLayout();
            // 
            // picCamShow
            // 
            this.picCamShow.BackColor = System.Drawing.Color.Black;
            this.picCamShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picCamShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCamShow.Location = new System.Drawing.Point(5, 40);
            this.picCamShow.Name = "picCamShow";
            this.picCamShow.ParentBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.picCamShow.Size = new System.Drawing.Size(838, 418);
            this.picCamShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCamShow.TabIndex = 5;
            this.picCamShow.TabStop = false;
            // 
            // lblConnectCam
            // 
            this.lblConnectCam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblConnectCam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblConnectCam.Location = new System.Drawing.Point(5, 458);
            this.lblConnectCam.Name = "lblConnectCam";
            this.lblConnectCam.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.lblConnectCam.Size = new System.Drawing.Size(838, 49);
            this.lblConnectCam.TabIndex = 6;
            this.lblConnectCam.Text = "Please connect a webcam";
            this.lblConnectCam.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.pnlCtrlBottom);
            this.pnlControl.Controls.Add(this.pnlCtrlTop);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControl.Location = new System.Drawing.Point(5, 507);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(838, 80);
            this.pnlControl.TabIndex = 4;
            // 
            // pnlCtrlBottom
            // 
            this.pnlCtrlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlCtrlBottom.Controls.Add(this.tsOperToolbar);
            this.pnlCtrlBottom.Controls.Add(this.cboOutputReso);
            this.pnlCtrlBottom.Controls.Add(this.lblOutputReso);
            this.pnlCtrlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCtrlBottom.Location = new System.Drawing.Point(0, 40);
            this.pnlCtrlBottom.Name = "pnlCtrlBottom";
            this.pnlCtrlBottom.Size = new System.Drawing.Size(838, 40);
            this.pnlCtrlBottom.TabIndex = 1;
            // 
            // tsOperToolbar
            // 
            this.tsOperToolbar.AutoSize = false;
            this.tsOperToolbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsOperToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOperToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnStop,
            this.tsbtnStart});
            this.tsOperToolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsOperToolbar.Location = new System.Drawing.Point(638, 0);
            this.tsOperToolbar.Name = "tsOperToolbar";
            this.tsOperToolbar.Size = new System.Drawing.Size(200, 40);
            this.tsOperToolbar.TabIndex = 0;
            // 
            // tsbtnStop
            // 
            this.tsbtnStop.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnStop.AutoToolTip = false;
            this.tsbtnStop.Enabled = false;
            this.tsbtnStop.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_stop;
            this.tsbtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStop.Name = "tsbtnStop";
            this.tsbtnStop.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.tsbtnStop.Size = new System.Drawing.Size(60, 37);
            this.tsbtnStop.Text = "Stop";
            this.tsbtnStop.Click += new System.EventHandler(this.tsbtnStop_Click);
            // 
            // tsbtnStart
            // 
            this.tsbtnStart.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnStart.AutoToolTip = false;
            this.tsbtnStart.Enabled = false;
            this.tsbtnStart.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_start;
            this.tsbtnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStart.Name = "tsbtnStart";
            this.tsbtnStart.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.tsbtnStart.Size = new System.Drawing.Size(60, 37);
            this.tsbtnStart.Text = "Start";
            this.tsbtnStart.Click += new System.EventHandler(this.tsbtnStart_Click);
            // 
            // cboOutputReso
            // 
            this.cboOutputReso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutputReso.Enabled = false;
            this.cboOutputReso.FormattingEnabled = true;
            this.cboOutputReso.Location = new System.Drawing.Point(140, 6);
            this.cboOutputReso.Name = "cboOutputReso";
            this.cboOutputReso.Size = new System.Drawing.Size(210, 25);
            this.cboOutputReso.TabIndex = 3;
            this.cboOutputReso.SelectedIndexChanged += new System.EventHandler(this.cboOutputReso_SelectedIndexChanged);
            // 
            // lblOutputReso
            // 
            this.lblOutputReso.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOutputReso.Location = new System.Drawing.Point(0, 0);
            this.lblOutputReso.Name = "lblOutputReso";
            this.lblOutputReso.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.lblOutputReso.Size = new System.Drawing.Size(134, 40);
            this.lblOutputReso.TabIndex = 1;
            this.lblOutputReso.Text = "Output resolution:";
            this.lblOutputReso.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlCtrlTop
            // 
            this.pnlCtrlTop.Controls.Add(this.picAudioShow);
            this.pnlCtrlTop.Controls.Add(this.ibtnOptions);
            this.pnlCtrlTop.Controls.Add(this.cboCameras);
            this.pnlCtrlTop.Controls.Add(this.lblSelCam);
            this.pnlCtrlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCtrlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlCtrlTop.Name = "pnlCtrlTop";
            this.pnlCtrlTop.Size = new System.Drawing.Size(838, 40);
            this.pnlCtrlTop.TabIndex = 4;
            // 
            // picAudioShow
            // 
            this.picAudioShow.BackColor = System.Drawing.Color.White;
            this.picAudioShow.Dock = System.Windows.Forms.DockStyle.Right;
            this.picAudioShow.Location = new System.Drawing.Point(638, 0);
            this.picAudioShow.Name = "picAudioShow";
            this.picAudioShow.Size = new System.Drawing.Size(200, 40);
            this.picAudioShow.TabIndex = 3;
            this.picAudioShow.TabStop = false;
            this.picAudioShow.Visible = false;
            this.picAudioShow.WaveDataNum = 64;
            this.picAudioShow.WaveWidth = 4;
            // 
            // ibtnOptions
            // 
            this.ibtnOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibtnOptions.ImageDown = global::Zenvitor.ScreenCapture.Properties.Resources.record_btn_camopt_hover;
            this.ibtnOptions.ImageHover = global::Zenvitor.ScreenCapture.Properties.Resources.record_btn_camopt_hover;
            this.ibtnOptions.ImageNormal = global::Zenvitor.ScreenCapture.Properties.Resources.record_btn_camopt_normal;
            this.ibtnOptions.Location = new System.Drawing.Point(356, 12);
            this.ibtnOptions.Name = "ibtnOptions";
            this.ibtnOptions.Size = new System.Drawing.Size(16, 16);
            this.ibtnOptions.TabIndex = 2;
            this.ibtnOptions.Click += new System.EventHandler(this.ibtnOptions_Click);
            // 
            // cboCameras
            // 
            this.cboCameras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCameras.FormattingEnabled = true;
            this.cboCameras.ItemHeight = 17;
            this.cboCameras.Location = new System.Drawing.Point(140, 7);
            this.cboCameras.Name = "cboCameras";
            this.cboCameras.Size = new System.Drawing.Size(210, 25);
            this.cboCameras.TabIndex = 1;
            this.cboCameras.SelectedIndexChanged += new System.EventHandler(this.cboCameras_SelectedIndexChanged);
            // 
            // lblSelCam
            // 
            this.lblSelCam.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSelCam.Location = new System.Drawing.Point(0, 0);
            this.lblSelCam.Name = "lblSelCam";
            this.lblSelCam.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.lblSelCam.Size = new System.Drawing.Size(134, 40);
            this.lblSelCam.TabIndex = 0;
            this.lblSelCam.Text = "Select web camera:";
            this.lblSelCam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WebcamRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(848, 592);
            this.Controls.Add(this.picCamShow);
            this.Controls.Add(this.lblConnectCam);
            this.Controls.Add(this.pnlControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimizeBox = true;
            this.Name = "WebcamRecordForm";
            this.Padding = new System.Windows.Forms.Padding(5, 40, 5, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WebcamRecordForm";
            ((System.ComponentModel.ISupportInitialize)(this.picCamShow)).EndInit();
            this.pnlControl.ResumeLayout(false);
            this.pnlCtrlBottom.ResumeLayout(false);
            this.tsOperToolbar.ResumeLayout(false);
            this.tsOperToolbar.PerformLayout();
            this.pnlCtrlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAudioShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Panel pnlCtrlBottom;
        private System.Windows.Forms.Panel pnlCtrlTop;
        private Zenvitor.ScreenCapture.Controls.CameraShowBox picCamShow;
        private System.Windows.Forms.ComboBox cboOutputReso;
        private System.Windows.Forms.Label lblOutputReso;
        private Zenvitor.ScreenCapture.Controls.ImageButton ibtnOptions;
        private System.Windows.Forms.ComboBox cboCameras;
        private System.Windows.Forms.Label lblSelCam;
        private Zenvitor.ScreenCapture.Controls.ToolStripEx tsOperToolbar;
        private System.Windows.Forms.ToolStripButton tsbtnStart;
        private System.Windows.Forms.ToolStripButton tsbtnStop;
        private System.Windows.Forms.Label lblConnectCam;
        private Zenvitor.ScreenCapture.Controls.AudioWavePainter picAudioShow;
    }
}
