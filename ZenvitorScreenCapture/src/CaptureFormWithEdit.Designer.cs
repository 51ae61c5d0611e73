namespace Zenvitor.ScreenCapture
{
	partial class CaptureFormWithEdit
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureFormWithEdit));
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiUndo = new Zenvitor.ScreenCapture.Controls.ToolStripMenuItemEx();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiCopy = new Zenvitor.ScreenCapture.Controls.ToolStripMenuItemEx();
			this.tsmiSave = new Zenvitor.ScreenCapture.Controls.ToolStripMenuItemEx();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiCancel = new Zenvitor.ScreenCapture.Controls.ToolStripMenuItemEx();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiUndo,
			this.toolStripSeparator1,
			this.tsmiCopy,
			this.tsmiSave,
			this.toolStripSeparator2,
			this.tsmiCancel});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(183, 128);
			// 
			// tsmiUndo
			// 
			this.tsmiUndo.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
			this.tsmiUndo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.tsmiUndo.Name = "tsmiUndo";
			this.tsmiUndo.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.tsmiUndo.Size = new System.Drawing.Size(182, 28);
			this.tsmiUndo.Text = "Undo";
			this.tsmiUndo.Click += new System.EventHandler(this.tsmiUndo_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
			// 
			// tsmiCopy
			// 
			this.tsmiCopy.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
			this.tsmiCopy.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.tsmiCopy.Name = "tsmiCopy";
			this.tsmiCopy.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.tsmiCopy.Size = new System.Drawing.Size(182, 28);
			this.tsmiCopy.Text = "Copy to clipboard";
			this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
			// 
			// tsmiSave
			// 
			this.tsmiSave.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
			this.tsmiSave.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.tsmiSave.Name = "tsmiSave";
			this.tsmiSave.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.tsmiSave.Size = new System.Drawing.Size(182, 28);
			this.tsmiSave.Text = "Save As";
			this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(179, 6);
			// 
			// tsmiCancel
			// 
			this.tsmiCancel.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
			this.tsmiCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.tsmiCancel.Name = "tsmiCancel";
			this.tsmiCancel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.tsmiCancel.Size = new System.Drawing.Size(182, 28);
			this.tsmiCancel.Text = "Cancel";
			this.tsmiCancel.Click += new System.EventHandler(this.tsmiCancel_Click);
			// 
			// CaptureFormWithEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(620, 493);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "CaptureFormWithEdit";
			this.ShowIcon = false;
			this.Text = "CaptureFormWithEdit";
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private Zenvitor.ScreenCapture.Controls.ToolStripMenuItemEx tsmiUndo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private Zenvitor.ScreenCapture.Controls.ToolStripMenuItemEx tsmiCopy;
		private Zenvitor.ScreenCapture.Controls.ToolStripMenuItemEx tsmiSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private Zenvitor.ScreenCapture.Controls.ToolStripMenuItemEx tsmiCancel;
	}
}
