/*
 * Asks whether closing the main window should minimize to the tray or exit. The radio buttons
 * write AppConfig.AppCloseToTray as soon as they change, and the checkbox writes the inverse into
 * AppConfig.AppExitConfirm. These settings therefore change even if the user then presses Cancel;
 * OK and Cancel only set DialogResult.
 */
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
	public class CloseActionForm : FrameForm
	{
		/// <summary>
		/// Replaces the designer texts with strings looked up by key.
		/// </summary>
		private void OnLanguageChanged()
		{
			this.Text = LangEx.Get("CommCloseActionTitle");
			this.btnOK.Text = LangEx.Get("ButtonOK");
			this.btnCancel.Text = LangEx.Get("ButtonCancel");
			this.checkboxDoNoShow.Text = LangEx.Get("CommDontShowAgain");
			this.radioMinimize.Text = LangEx.Get("CommCloseActionMinimizeToSystemTray");
			this.radioExit.Text = LangEx.Get("CommCloseActionExitProgram");
		}

		public CloseActionForm()
		{
			InitializeComponent();

			this.Font = Fonts.Font12;
			// The handlers are attached after this line, so setting the initial choice from the
			// config does not write it back.
			this.radioExit.Checked = !AppConfig.AppCloseToTray;
			OnLanguageChanged();

			this.checkboxDoNoShow.CheckedChanged += delegate
			{
				AppConfig.AppExitConfirm = !this.checkboxDoNoShow.Checked;
			};
			this.btnOK.Click += delegate
			{
				this.DialogResult = DialogResult.OK;
			};
			this.btnCancel.Click += delegate
			{
				this.DialogResult = DialogResult.Cancel;
			};

			this.radioExit.CheckedChanged += delegate
			{
				AppConfig.AppCloseToTray = !this.radioExit.Checked;
			};
			// Both handlers read radioExit, so whichever fires first stores the same value.
			this.radioMinimize.CheckedChanged += delegate
			{
				AppConfig.AppCloseToTray = !this.radioExit.Checked;
			};
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloseActionForm));
			this.radioMinimize = new System.Windows.Forms.RadioButton();
			this.radioExit = new System.Windows.Forms.RadioButton();
			this.checkboxDoNoShow = new System.Windows.Forms.CheckBox();
			this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
			this.btnOK = new Zenvitor.ScreenCapture.Controls.CustomButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// radioMinimize
			// 
			this.radioMinimize.Checked = true;
			this.radioMinimize.Location = new System.Drawing.Point(132, 66);
			this.radioMinimize.Name = "radioMinimize";
			this.radioMinimize.Size = new System.Drawing.Size(247, 29);
			this.radioMinimize.TabIndex = 0;
			this.radioMinimize.TabStop = true;
			this.radioMinimize.Text = "Minimize to system tray";
			this.radioMinimize.UseVisualStyleBackColor = true;
			// 
			// radioExit
			// 
			this.radioExit.Location = new System.Drawing.Point(132, 101);
			this.radioExit.Name = "radioExit";
			this.radioExit.Size = new System.Drawing.Size(247, 29);
			this.radioExit.TabIndex = 1;
			this.radioExit.TabStop = true;
			this.radioExit.Text = "Exit program";
			this.radioExit.UseVisualStyleBackColor = true;
			// 
			// checkboxDoNoShow
			// 
			this.checkboxDoNoShow.BackColor = System.Drawing.Color.Transparent;
			this.checkboxDoNoShow.Location = new System.Drawing.Point(22, 179);
			this.checkboxDoNoShow.Name = "checkboxDoNoShow";
			this.checkboxDoNoShow.Size = new System.Drawing.Size(200, 28);
			this.checkboxDoNoShow.TabIndex = 2;
			this.checkboxDoNoShow.Text = "Don't ask me again";
			this.checkboxDoNoShow.UseVisualStyleBackColor = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.IsCancel = true;
			this.btnCancel.Location = new System.Drawing.Point(324, 179);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 28);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.IsCancel = false;
			this.btnOK.Location = new System.Drawing.Point(228, 179);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(84, 28);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::Zenvitor.ScreenCapture.Properties.Resources.questionIcon58;
			this.pictureBox1.Location = new System.Drawing.Point(38, 70);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(58, 58);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 5;
			this.pictureBox1.TabStop = false;
			// 
			// CloseActionForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BottomPanel = true;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 217);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.checkboxDoNoShow);
			this.Controls.Add(this.radioExit);
			this.Controls.Add(this.radioMinimize);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CloseActionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Close Action";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton radioMinimize;
		private System.Windows.Forms.RadioButton radioExit;
		private System.Windows.Forms.CheckBox checkboxDoNoShow;
		private Zenvitor.ScreenCapture.Controls.CustomButton btnCancel;
		private Zenvitor.ScreenCapture.Controls.CustomButton btnOK;
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
