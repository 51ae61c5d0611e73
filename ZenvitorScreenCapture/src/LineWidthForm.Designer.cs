namespace Zenvitor.ScreenCapture
{
    partial class LineWidthForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineWidthForm));
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnOk = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.gbxPercent = new System.Windows.Forms.GroupBox();
            this.tkbWidth = new System.Windows.Forms.TrackBar();
            this.gbxPercent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(274, 174);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(172, 174);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 28);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbxPercent
            // 
            this.gbxPercent.Controls.Add(this.tkbWidth);
            this.gbxPercent.Location = new System.Drawing.Point(16, 52);
            this.gbxPercent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbxPercent.Name = "gbxPercent";
            this.gbxPercent.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbxPercent.Size = new System.Drawing.Size(342, 84);
            this.gbxPercent.TabIndex = 5;
            this.gbxPercent.TabStop = false;
            this.gbxPercent.Text = "px";
            // 
            // tkbWidth
            // 
            this.tkbWidth.Location = new System.Drawing.Point(40, 33);
            this.tkbWidth.Maximum = 99;
            this.tkbWidth.Minimum = 1;
            this.tkbWidth.Name = "tkbWidth";
            this.tkbWidth.Size = new System.Drawing.Size(262, 45);
            this.tkbWidth.TabIndex = 8;
            this.tkbWidth.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tkbWidth.Value = 2;
            this.tkbWidth.Scroll += new System.EventHandler(this.tkbWidth_Scroll);
            // 
            // LineWidthForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 212);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbxPercent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LineWidthForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Line width";
            this.gbxPercent.ResumeLayout(false);
            this.gbxPercent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbWidth)).EndInit();
            this.ResumeLayout(false);
        }

        private Zenvitor.ScreenCapture.Controls.CustomButton btnCancel;
        private Zenvitor.ScreenCapture.Controls.CustomButton btnOk;
        private System.Windows.Forms.GroupBox gbxPercent;
        private System.Windows.Forms.TrackBar tkbWidth;
    }
}
