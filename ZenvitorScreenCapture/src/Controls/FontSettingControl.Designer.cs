namespace Zenvitor.ScreenCapture.Controls
{
    partial class FontSettingControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		
		private FontComboBox cboFontFamilyName;

        private FlatComboBox cboFontSize;
        private FlatCheckableButton btnBold;
        private FlatCheckableButton btnUnderline;
        private FlatCheckableButton btnItalic;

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
            this.btnItalic = new Zenvitor.ScreenCapture.Controls.FlatCheckableButton();
            this.btnUnderline = new Zenvitor.ScreenCapture.Controls.FlatCheckableButton();
            this.btnBold = new Zenvitor.ScreenCapture.Controls.FlatCheckableButton();
            this.cboFontSize = new Zenvitor.ScreenCapture.Controls.FlatComboBox();
            this.cboFontFamilyName = new Zenvitor.ScreenCapture.Controls.FontComboBox();
            this.SuspendLayout();
            // 
            // btnItalic
            // 
            this.btnItalic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnItalic.FlatAppearance.BorderSize = 0;
            this.btnItalic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItalic.Image = global::Zenvitor.ScreenCapture.Properties.Resources.editor_fontctrl_italic;
            this.btnItalic.IsChecked = false;
            this.btnItalic.Location = new System.Drawing.Point(95, 33);
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Size = new System.Drawing.Size(24, 24);
            this.btnItalic.TabIndex = 4;
            this.btnItalic.UseVisualStyleBackColor = true;
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // btnUnderline
            // 
            this.btnUnderline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUnderline.FlatAppearance.BorderSize = 0;
            this.btnUnderline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnderline.Image = global::Zenvitor.ScreenCapture.Properties.Resources.editor_fontctrl_underline;
            this.btnUnderline.IsChecked = false;
            this.btnUnderline.Location = new System.Drawing.Point(120, 33);
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Size = new System.Drawing.Size(24, 24);
            this.btnUnderline.TabIndex = 3;
            this.btnUnderline.UseVisualStyleBackColor = true;
            this.btnUnderline.Click += new System.EventHandler(this.btnUnderline_Click);
            // 
            // btnBold
            // 
            this.btnBold.FlatAppearance.BorderSize = 0;
            this.btnBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBold.Image = global::Zenvitor.ScreenCapture.Properties.Resources.editor_fontctrl_bold;
            this.btnBold.IsChecked = false;
            this.btnBold.Location = new System.Drawing.Point(70, 33);
            this.btnBold.Name = "btnBold";
            this.btnBold.Size = new System.Drawing.Size(24, 24);
            this.btnBold.TabIndex = 2;
            this.btnBold.UseVisualStyleBackColor = true;
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // cboFontSize
            // 
            this.cboFontSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFontSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFontSize.FormattingEnabled = true;
            this.cboFontSize.ItemHeight = 18;
            this.cboFontSize.Location = new System.Drawing.Point(4, 33);
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.Size = new System.Drawing.Size(64, 24);
            this.cboFontSize.TabIndex = 1;
            this.cboFontSize.SelectedIndexChanged += new System.EventHandler(this.cboFontSize_SelectedIndexChanged);
            // 
            // cboFontFamilyName
            // 
            this.cboFontFamilyName.BackColor = System.Drawing.Color.White;
            this.cboFontFamilyName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFontFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFontFamilyName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFontFamilyName.FormattingEnabled = true;
            this.cboFontFamilyName.IntegralHeight = false;
            this.cboFontFamilyName.ItemHeight = 18;
            this.cboFontFamilyName.Location = new System.Drawing.Point(4, 2);
            this.cboFontFamilyName.Name = "cboFontFamilyName";
            this.cboFontFamilyName.Size = new System.Drawing.Size(140, 24);
            this.cboFontFamilyName.TabIndex = 0;
            this.cboFontFamilyName.SelectedIndexChanged += new System.EventHandler(this.cboFontFamilyName_SelectedIndexChanged);
            // 
            // FontSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnItalic);
            this.Controls.Add(this.btnUnderline);
            this.Controls.Add(this.btnBold);
            this.Controls.Add(this.cboFontSize);
            this.Controls.Add(this.cboFontFamilyName);
            this.DoubleBuffered = true;
            this.Name = "FontSettingControl";
            this.Size = new System.Drawing.Size(144, 58);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
