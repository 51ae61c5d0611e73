namespace Zenvitor.ScreenCapture.Forms
{
    partial class MouseSettingForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkAnimateBtns = new System.Windows.Forms.CheckBox();
            this.chkAnimateClicks = new System.Windows.Forms.CheckBox();
            this.chkMouseHotSpot = new System.Windows.Forms.CheckBox();
            this.lblLeftColor = new System.Windows.Forms.Label();
            this.lblRightColor = new System.Windows.Forms.Label();
            this.lblHotSpotColor = new System.Windows.Forms.Label();
            this.lblHotSpotSize = new System.Windows.Forms.Label();
            this.tkbHotSpotSize = new System.Windows.Forms.TrackBar();
            this.lblChoseLColor = new System.Windows.Forms.Label();
            this.lblChoseRColor = new System.Windows.Forms.Label();
            this.lblChoseHotSpotColor = new System.Windows.Forms.Label();
            this.lblHotSpotSizeShow = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOk = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.lblHotSpotShow = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tkbHotSpotSize)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAnimateBtns
            // 
            this.chkAnimateBtns.Checked = true;
            this.chkAnimateBtns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAnimateBtns.Location = new System.Drawing.Point(15, 40);
            this.chkAnimateBtns.Name = "chkAnimateBtns";
            this.chkAnimateBtns.Size = new System.Drawing.Size(389, 20);
            this.chkAnimateBtns.TabIndex = 0;
            this.chkAnimateBtns.Text = "Animate mouse buttons";
            this.chkAnimateBtns.UseVisualStyleBackColor = true;
            // 
            // chkAnimateClicks
            // 
            this.chkAnimateClicks.Checked = true;
            this.chkAnimateClicks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAnimateClicks.Location = new System.Drawing.Point(15, 66);
            this.chkAnimateClicks.Name = "chkAnimateClicks";
            this.chkAnimateClicks.Size = new System.Drawing.Size(389, 20);
            this.chkAnimateClicks.TabIndex = 1;
            this.chkAnimateClicks.Text = "Animate mouse clicks";
            this.chkAnimateClicks.UseVisualStyleBackColor = true;
            this.chkAnimateClicks.CheckedChanged += new System.EventHandler(this.chkAnimateClicks_CheckedChanged);
            // 
            // chkMouseHotSpot
            // 
            this.chkMouseHotSpot.Checked = true;
            this.chkMouseHotSpot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMouseHotSpot.Location = new System.Drawing.Point(15, 158);
            this.chkMouseHotSpot.Name = "chkMouseHotSpot";
            this.chkMouseHotSpot.Size = new System.Drawing.Size(389, 20);
            this.chkMouseHotSpot.TabIndex = 2;
            this.chkMouseHotSpot.Text = "Show mouse hot spot";
            this.chkMouseHotSpot.UseVisualStyleBackColor = true;
            this.chkMouseHotSpot.CheckedChanged += new System.EventHandler(this.chkMouseHotSpot_CheckedChanged);
            // 
            // lblLeftColor
            // 
            this.lblLeftColor.Location = new System.Drawing.Point(31, 89);
            this.lblLeftColor.Name = "lblLeftColor";
            this.lblLeftColor.Size = new System.Drawing.Size(164, 20);
            this.lblLeftColor.TabIndex = 3;
            this.lblLeftColor.Text = "Left click animate color:";
            this.lblLeftColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRightColor
            // 
            this.lblRightColor.Location = new System.Drawing.Point(31, 115);
            this.lblRightColor.Name = "lblRightColor";
            this.lblRightColor.Size = new System.Drawing.Size(164, 20);
            this.lblRightColor.TabIndex = 4;
            this.lblRightColor.Text = "Right click animate color:";
            this.lblRightColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHotSpotColor
            // 
            this.lblHotSpotColor.Location = new System.Drawing.Point(31, 181);
            this.lblHotSpotColor.Name = "lblHotSpotColor";
            this.lblHotSpotColor.Size = new System.Drawing.Size(162, 20);
            this.lblHotSpotColor.TabIndex = 5;
            this.lblHotSpotColor.Text = "Mouse hot spot color:";
            this.lblHotSpotColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHotSpotSize
            // 
            this.lblHotSpotSize.Location = new System.Drawing.Point(31, 208);
            this.lblHotSpotSize.Name = "lblHotSpotSize";
            this.lblHotSpotSize.Size = new System.Drawing.Size(160, 20);
            this.lblHotSpotSize.TabIndex = 6;
            this.lblHotSpotSize.Text = "Mouse hot spot size:";
            this.lblHotSpotSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tkbHotSpotSize
            // 
            this.tkbHotSpotSize.Location = new System.Drawing.Point(15, 241);
            this.tkbHotSpotSize.Maximum = 100;
            this.tkbHotSpotSize.Minimum = 10;
            this.tkbHotSpotSize.Name = "tkbHotSpotSize";
            this.tkbHotSpotSize.Size = new System.Drawing.Size(235, 45);
            this.tkbHotSpotSize.TabIndex = 7;
            this.tkbHotSpotSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tkbHotSpotSize.Value = 10;
            this.tkbHotSpotSize.ValueChanged += new System.EventHandler(this.tkbHotSpotSize_ValueChanged);
            // 
            // lblChoseLColor
            // 
            this.lblChoseLColor.BackColor = System.Drawing.Color.White;
            this.lblChoseLColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChoseLColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoseLColor.Location = new System.Drawing.Point(201, 89);
            this.lblChoseLColor.Name = "lblChoseLColor";
            this.lblChoseLColor.Size = new System.Drawing.Size(40, 18);
            this.lblChoseLColor.TabIndex = 8;
            this.lblChoseLColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChoseLColor.Click += new System.EventHandler(this.lblChoseLColor_Click);
            // 
            // lblChoseRColor
            // 
            this.lblChoseRColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChoseRColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoseRColor.Location = new System.Drawing.Point(199, 116);
            this.lblChoseRColor.Name = "lblChoseRColor";
            this.lblChoseRColor.Size = new System.Drawing.Size(40, 18);
            this.lblChoseRColor.TabIndex = 9;
            this.lblChoseRColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChoseRColor.Click += new System.EventHandler(this.lblChoseRColor_Click);
            // 
            // lblChoseHotSpotColor
            // 
            this.lblChoseHotSpotColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChoseHotSpotColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoseHotSpotColor.Location = new System.Drawing.Point(197, 182);
            this.lblChoseHotSpotColor.Name = "lblChoseHotSpotColor";
            this.lblChoseHotSpotColor.Size = new System.Drawing.Size(40, 18);
            this.lblChoseHotSpotColor.TabIndex = 10;
            this.lblChoseHotSpotColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChoseHotSpotColor.BackColorChanged += new System.EventHandler(this.lblChoseHotSpotColor_BackColorChanged);
            this.lblChoseHotSpotColor.Click += new System.EventHandler(this.lblChoseHotSpotColor_Click);
            // 
            // lblHotSpotSizeShow
            // 
            this.lblHotSpotSizeShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHotSpotSizeShow.Location = new System.Drawing.Point(192, 209);
            this.lblHotSpotSizeShow.Name = "lblHotSpotSizeShow";
            this.lblHotSpotSizeShow.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.lblHotSpotSizeShow.Size = new System.Drawing.Size(40, 18);
            this.lblHotSpotSizeShow.TabIndex = 11;
            this.lblHotSpotSizeShow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 311);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(413, 48);
            this.pnlBottom.TabIndex = 12;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(218, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 28);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(314, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHotSpotShow
            // 
            this.lblHotSpotShow.BackColor = System.Drawing.Color.LightGray;
            this.lblHotSpotShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHotSpotShow.Location = new System.Drawing.Point(287, 182);
            this.lblHotSpotShow.Name = "lblHotSpotShow";
            this.lblHotSpotShow.Size = new System.Drawing.Size(104, 104);
            this.lblHotSpotShow.TabIndex = 15;
            this.lblHotSpotShow.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHotSpotShow_Paint);
            // 
            // MouseSettingForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(413, 359);
            this.ControlBox = false;
            this.Controls.Add(this.lblHotSpotShow);
            this.Controls.Add(this.tkbHotSpotSize);
            this.Controls.Add(this.lblHotSpotSizeShow);
            this.Controls.Add(this.chkAnimateBtns);
            this.Controls.Add(this.lblChoseHotSpotColor);
            this.Controls.Add(this.chkAnimateClicks);
            this.Controls.Add(this.lblChoseRColor);
            this.Controls.Add(this.chkMouseHotSpot);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblChoseLColor);
            this.Controls.Add(this.lblHotSpotColor);
            this.Controls.Add(this.lblLeftColor);
            this.Controls.Add(this.lblHotSpotSize);
            this.Controls.Add(this.lblRightColor);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(2560, 1528);
            this.Name = "MouseSettingForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MouseSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.tkbHotSpotSize)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

         }

        #endregion

        private System.Windows.Forms.CheckBox chkAnimateBtns;
        private System.Windows.Forms.CheckBox chkAnimateClicks;
        private System.Windows.Forms.CheckBox chkMouseHotSpot;
        private System.Windows.Forms.Label lblLeftColor;
        private System.Windows.Forms.Label lblRightColor;
        private System.Windows.Forms.Label lblHotSpotColor;
        private System.Windows.Forms.Label lblHotSpotSize;
        private System.Windows.Forms.TrackBar tkbHotSpotSize;
        private System.Windows.Forms.Label lblChoseLColor;
        private System.Windows.Forms.Label lblChoseRColor;
        private System.Windows.Forms.Label lblChoseHotSpotColor;
        private System.Windows.Forms.Label lblHotSpotSizeShow;
        private System.Windows.Forms.Panel pnlBottom;
        private Controls.CustomButton btnOk;
        private Controls.CustomButton btnCancel;
        private System.Windows.Forms.Label lblHotSpotShow;
    }
}
