namespace Zenvitor.ScreenCapture
{
	partial class CutDownForm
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
			this.components = new System.ComponentModel.Container();
			this.delayCutdownTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// delayCutdownTimer
			// 
			this.delayCutdownTimer.Enabled = true;
			this.delayCutdownTimer.Tick += new System.EventHandler(this.delayCutdownTimer_Tick);
			// 
			// CutDownForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(185, 209, 234);
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(164, 144);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(540, 180);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(180, 180);
			this.Name = "CutDownForm";
			this.Opacity = 0.8D;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "CutDownForm";
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.CutDownForm_Shown);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CutDownForm_Paint);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CutDownForm_MouseClick);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Timer delayCutdownTimer;
	}
}
