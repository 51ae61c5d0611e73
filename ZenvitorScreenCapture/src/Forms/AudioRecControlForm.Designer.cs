namespace Zenvitor.ScreenCapture.Forms
{
    partial class AudioRecControlForm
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
            this.components = new System.ComponentModel.Container();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.pnlPicbox = new System.Windows.Forms.Panel();
            this.picFeedback = new System.Windows.Forms.PictureBox();
            this.pnlVolume = new System.Windows.Forms.Panel();
            this.tkbMicrophone = new Zenvitor.ScreenCapture.Controls.VolumeTrackbar();
            this.tkbSystemSound = new Zenvitor.ScreenCapture.Controls.VolumeTrackbar();
            this.tsRecCtrl = new System.Windows.Forms.ToolStrip();
            this.tsbtnPause = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlToolbar.SuspendLayout();
            this.pnlPicbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFeedback)).BeginInit();
            this.pnlVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMicrophone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSystemSound)).BeginInit();
            this.tsRecCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlToolbar.Controls.Add(this.pnlPicbox);
            this.pnlToolbar.Controls.Add(this.pnlVolume);
            this.pnlToolbar.Controls.Add(this.tsRecCtrl);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToolbar.Location = new System.Drawing.Point(5, 32);
            this.pnlToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(490, 69);
            this.pnlToolbar.TabIndex = 7;
            // 
            // pnlPicbox
            // 
            this.pnlPicbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlPicbox.Controls.Add(this.picFeedback);
            this.pnlPicbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicbox.Location = new System.Drawing.Point(240, 0);
            this.pnlPicbox.Margin = new System.Windows.Forms.Padding(4);
            this.pnlPicbox.Name = "pnlPicbox";
            this.pnlPicbox.Padding = new System.Windows.Forms.Padding(6);
            this.pnlPicbox.Size = new System.Drawing.Size(250, 69);
            this.pnlPicbox.TabIndex = 9;
            // 
            // picFeedback
            // 
            this.picFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.picFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picFeedback.Location = new System.Drawing.Point(6, 6);
            this.picFeedback.Margin = new System.Windows.Forms.Padding(0);
            this.picFeedback.Name = "picFeedback";
            this.picFeedback.Size = new System.Drawing.Size(238, 57);
            this.picFeedback.TabIndex = 8;
            this.picFeedback.TabStop = false;
            // 
            // pnlVolume
            // 
            this.pnlVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlVolume.Controls.Add(this.tkbMicrophone);
            this.pnlVolume.Controls.Add(this.tkbSystemSound);
            this.pnlVolume.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlVolume.Location = new System.Drawing.Point(146, 0);
            this.pnlVolume.Name = "pnlVolume";
            this.pnlVolume.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlVolume.Size = new System.Drawing.Size(94, 69);
            this.pnlVolume.TabIndex = 10;
            // 
            // tkbMicrophone
            // 
            this.tkbMicrophone.Dock = System.Windows.Forms.DockStyle.Right;
            this.tkbMicrophone.Enabled = false;
            this.tkbMicrophone.Location = new System.Drawing.Point(49, 2);
            this.tkbMicrophone.Maximum = 100;
            this.tkbMicrophone.Name = "tkbMicrophone";
            this.tkbMicrophone.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tkbMicrophone.Size = new System.Drawing.Size(45, 65);
            this.tkbMicrophone.TabIndex = 1;
            this.tkbMicrophone.TabStop = false;
            this.tkbMicrophone.Value = 10;
            this.tkbMicrophone.Scroll += new System.EventHandler(this.tkbMicrophone_Scroll);
            // 
            // tkbSystemSound
            // 
            this.tkbSystemSound.Dock = System.Windows.Forms.DockStyle.Left;
            this.tkbSystemSound.Enabled = false;
            this.tkbSystemSound.Location = new System.Drawing.Point(0, 2);
            this.tkbSystemSound.Maximum = 100;
            this.tkbSystemSound.Name = "tkbSystemSound";
            this.tkbSystemSound.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tkbSystemSound.Size = new System.Drawing.Size(45, 65);
            this.tkbSystemSound.TabIndex = 0;
            this.tkbSystemSound.TabStop = false;
            this.tkbSystemSound.Value = 10;
            this.tkbSystemSound.Scroll += new System.EventHandler(this.tkbSystemSound_Scroll);
            // 
            // tsRecCtrl
            // 
            this.tsRecCtrl.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsRecCtrl.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsRecCtrl.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsRecCtrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPause,
            this.tsbtnStop,
            this.toolStripSeparator4});
            this.tsRecCtrl.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsRecCtrl.Location = new System.Drawing.Point(0, 0);
            this.tsRecCtrl.Name = "tsRecCtrl";
            this.tsRecCtrl.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tsRecCtrl.Size = new System.Drawing.Size(146, 69);
            this.tsRecCtrl.TabIndex = 0;
            // 
            // tsbtnPause
            // 
            this.tsbtnPause.AutoSize = false;
            this.tsbtnPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPause.Enabled = false;
            this.tsbtnPause.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_pause;
            this.tsbtnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPause.Margin = new System.Windows.Forms.Padding(4, 1, 2, 2);
            this.tsbtnPause.Name = "tsbtnPause";
            this.tsbtnPause.Size = new System.Drawing.Size(65, 65);
            this.tsbtnPause.Text = "Pause";
            this.tsbtnPause.Click += new System.EventHandler(this.tsbtnPause_Click);
            // 
            // tsbtnStop
            // 
            this.tsbtnStop.AutoSize = false;
            this.tsbtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnStop.Enabled = false;
            this.tsbtnStop.Image = global::Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_stop;
            this.tsbtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnStop.Name = "tsbtnStop";
            this.tsbtnStop.Size = new System.Drawing.Size(65, 65);
            this.tsbtnStop.Text = "Stop";
            this.tsbtnStop.Click += new System.EventHandler(this.tsbtnStop_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 69);
            // 
            // AudioRecControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(500, 106);
            this.Controls.Add(this.pnlToolbar);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "AudioRecControlForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AudioRecControlForm";
            this.TopMost = true;
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            this.pnlPicbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFeedback)).EndInit();
            this.pnlVolume.ResumeLayout(false);
            this.pnlVolume.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMicrophone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSystemSound)).EndInit();
            this.tsRecCtrl.ResumeLayout(false);
            this.tsRecCtrl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlToolbar;
        private System.Windows.Forms.Panel pnlPicbox;
        private System.Windows.Forms.PictureBox picFeedback;
        private System.Windows.Forms.ToolStrip tsRecCtrl;
        private System.Windows.Forms.ToolStripButton tsbtnPause;
        private System.Windows.Forms.ToolStripButton tsbtnStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Panel pnlVolume;
        private Controls.VolumeTrackbar tkbMicrophone;
        private Controls.VolumeTrackbar tkbSystemSound;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
