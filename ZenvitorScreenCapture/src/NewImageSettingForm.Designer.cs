namespace Zenvitor.ScreenCapture
{
    partial class NewImageSettingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbxSize;
        private System.Windows.Forms.ComboBox cboPresets;
        private System.Windows.Forms.Label lblPresets;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private Zenvitor.ScreenCapture.Controls.InstantNumbericUpDown nudHeight;
        private Zenvitor.ScreenCapture.Controls.InstantNumbericUpDown nudWidth;
        private System.Windows.Forms.GroupBox gbxBackground;
        private Zenvitor.ScreenCapture.Controls.CustomButton btnOK;
        private Zenvitor.ScreenCapture.Controls.CustomButton btnCancel;
        private System.Windows.Forms.PictureBox picColor;
        private System.Windows.Forms.PictureBox picTransparent;
        private System.Windows.Forms.RadioButton rbtnSolidColor;
        private System.Windows.Forms.RadioButton rbtnTransparent;
        private System.Windows.Forms.Button btnPickColor;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(NewImageSettingForm));
            this.gbxSize = new System.Windows.Forms.GroupBox();
            this.cboPresets = new System.Windows.Forms.ComboBox();
            this.lblPresets = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.nudHeight = new Zenvitor.ScreenCapture.Controls.InstantNumbericUpDown();
            this.nudWidth = new Zenvitor.ScreenCapture.Controls.InstantNumbericUpDown();
            this.gbxBackground = new System.Windows.Forms.GroupBox();
            this.btnPickColor = new System.Windows.Forms.Button();
            this.picColor = new System.Windows.Forms.PictureBox();
            this.picTransparent = new System.Windows.Forms.PictureBox();
            this.rbtnSolidColor = new System.Windows.Forms.RadioButton();
            this.rbtnTransparent = new System.Windows.Forms.RadioButton();
            this.btnOK = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.gbxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.gbxBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTransparent)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxSize
            // 
            this.gbxSize.Controls.Add(this.cboPresets);
            this.gbxSize.Controls.Add(this.lblPresets);
            this.gbxSize.Controls.Add(this.lblHeight);
            this.gbxSize.Controls.Add(this.lblWidth);
            this.gbxSize.Controls.Add(this.nudHeight);
            this.gbxSize.Controls.Add(this.nudWidth);
            this.gbxSize.Location = new System.Drawing.Point(12, 45);
            this.gbxSize.Name = "gbxSize";
            this.gbxSize.Size = new System.Drawing.Size(393, 120);
            this.gbxSize.TabIndex = 0;
            this.gbxSize.TabStop = false;
            this.gbxSize.Text = "Size";
            // 
            // cboPresets
            // 
            this.cboPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPresets.FormattingEnabled = true;
            this.cboPresets.Location = new System.Drawing.Point(144, 83);
            this.cboPresets.Name = "cboPresets";
            this.cboPresets.Size = new System.Drawing.Size(232, 25);
            this.cboPresets.TabIndex = 5;
            this.cboPresets.SelectedIndexChanged += new System.EventHandler(this.cboPresets_SelectedIndexChanged);
            // 
            // lblPresets
            // 
            this.lblPresets.Location = new System.Drawing.Point(9, 82);
            this.lblPresets.Name = "lblPresets";
            this.lblPresets.Size = new System.Drawing.Size(124, 22);
            this.lblPresets.TabIndex = 4;
            this.lblPresets.Text = "Presets";
            this.lblPresets.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(9, 49);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(124, 22);
            this.lblHeight.TabIndex = 3;
            this.lblHeight.Text = "Height";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(9, 20);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(124, 22);
            this.lblWidth.TabIndex = 2;
            this.lblWidth.Text = "Width";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudHeight
            // 
            this.nudHeight.Location = new System.Drawing.Point(144, 51);
            this.nudHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(91, 23);
            this.nudHeight.TabIndex = 1;
            this.nudHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudWidth
            // 
            this.nudWidth.Location = new System.Drawing.Point(144, 20);
            this.nudWidth.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(91, 23);
            this.nudWidth.TabIndex = 0;
            this.nudWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gbxBackground
            // 
            this.gbxBackground.Controls.Add(this.btnPickColor);
            this.gbxBackground.Controls.Add(this.picColor);
            this.gbxBackground.Controls.Add(this.picTransparent);
            this.gbxBackground.Controls.Add(this.rbtnSolidColor);
            this.gbxBackground.Controls.Add(this.rbtnTransparent);
            this.gbxBackground.Location = new System.Drawing.Point(12, 171);
            this.gbxBackground.Name = "gbxBackground";
            this.gbxBackground.Size = new System.Drawing.Size(393, 74);
            this.gbxBackground.TabIndex = 1;
            this.gbxBackground.TabStop = false;
            this.gbxBackground.Text = "Background";
            // 
            // btnPickColor
            // 
            this.btnPickColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPickColor.Image = global::Zenvitor.ScreenCapture.Properties.Resources.editor_color_picker;
            this.btnPickColor.Location = new System.Drawing.Point(295, 26);
            this.btnPickColor.Name = "btnPickColor";
            this.btnPickColor.Size = new System.Drawing.Size(24, 24);
            this.btnPickColor.TabIndex = 14;
            this.btnPickColor.Click += new System.EventHandler(this.btnPickColor_Click);
            // 
            // picColor
            // 
            this.picColor.BackColor = System.Drawing.Color.White;
            this.picColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picColor.Location = new System.Drawing.Point(241, 20);
            this.picColor.Name = "picColor";
            this.picColor.Size = new System.Drawing.Size(48, 36);
            this.picColor.TabIndex = 7;
            this.picColor.TabStop = false;
            this.picColor.Click += new System.EventHandler(this.picColor_Click);
            // 
            // picTransparent
            // 
            this.picTransparent.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.canvasBackground;
            this.picTransparent.Enabled = false;
            this.picTransparent.Location = new System.Drawing.Point(84, 20);
            this.picTransparent.Name = "picTransparent";
            this.picTransparent.Size = new System.Drawing.Size(48, 36);
            this.picTransparent.TabIndex = 6;
            this.picTransparent.TabStop = false;
            // 
            // rbtnSolidColor
            // 
            this.rbtnSolidColor.AutoSize = true;
            this.rbtnSolidColor.Checked = true;
            this.rbtnSolidColor.Location = new System.Drawing.Point(221, 31);
            this.rbtnSolidColor.Name = "rbtnSolidColor";
            this.rbtnSolidColor.Size = new System.Drawing.Size(14, 13);
            this.rbtnSolidColor.TabIndex = 5;
            this.rbtnSolidColor.TabStop = true;
            this.rbtnSolidColor.UseVisualStyleBackColor = true;
            this.rbtnSolidColor.CheckedChanged += new System.EventHandler(this.rbtnSolidColor_CheckedChanged);
            // 
            // rbtnTransparent
            // 
            this.rbtnTransparent.AutoSize = true;
            this.rbtnTransparent.Location = new System.Drawing.Point(64, 31);
            this.rbtnTransparent.Name = "rbtnTransparent";
            this.rbtnTransparent.Size = new System.Drawing.Size(14, 13);
            this.rbtnTransparent.TabIndex = 4;
            this.rbtnTransparent.UseVisualStyleBackColor = true;
            this.rbtnTransparent.CheckedChanged += new System.EventHandler(this.rbtnTransparent_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new System.Drawing.Point(90, 264);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(162)))), ((int)(((byte)(162)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(244, 264);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // NewImageSettingForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(418, 302);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxBackground);
            this.Controls.Add(this.gbxSize);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewImageSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NewImageSettingForm";
            this.gbxSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.gbxBackground.ResumeLayout(false);
            this.gbxBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTransparent)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
