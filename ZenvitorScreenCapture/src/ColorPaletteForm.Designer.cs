namespace Zenvitor.ScreenCapture
{
    partial class ColorPaletteForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPaletteForm));
            this.lblR = new System.Windows.Forms.Label();
            this.nudR = new System.Windows.Forms.NumericUpDown();
            this.lblG = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.nudG = new System.Windows.Forms.NumericUpDown();
            this.nudB = new System.Windows.Forms.NumericUpDown();
            this.rbtnH = new System.Windows.Forms.RadioButton();
            this.rbtnS = new System.Windows.Forms.RadioButton();
            this.rbtnV = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudH = new System.Windows.Forms.NumericUpDown();
            this.lblH = new System.Windows.Forms.Label();
            this.lblS = new System.Windows.Forms.Label();
            this.lblV = new System.Windows.Forms.Label();
            this.nudS = new System.Windows.Forms.NumericUpDown();
            this.nudV = new System.Windows.Forms.NumericUpDown();
            this.btnPickColor = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.cboFormat = new System.Windows.Forms.ComboBox();
            this.txtFormated = new System.Windows.Forms.TextBox();
            this.chkPound = new System.Windows.Forms.CheckBox();
            this.lblIndicator = new System.Windows.Forms.Label();
            this.gradientS = new Zenvitor.ScreenCapture.Controls.ColorGradient();
            this.gradientV = new Zenvitor.ScreenCapture.Controls.ColorGradient();
            this.gradientH = new Zenvitor.ScreenCapture.Controls.ColorGradient();
            this.basicColorBox = new Zenvitor.ScreenCapture.Controls.BasicColorBox();
            this.colorWheel = new Zenvitor.ScreenCapture.Controls.ColorWheel();
            this.btnOk = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudB)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV)).BeginInit();
            this.SuspendLayout();
            // 
            // lblR
            // 
            this.lblR.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblR.Location = new System.Drawing.Point(20, 20);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(40, 20);
            this.lblR.TabIndex = 2;
            this.lblR.Text = "R";
            this.lblR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudR
            // 
            this.nudR.Location = new System.Drawing.Point(72, 20);
            this.nudR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudR.Name = "nudR";
            this.nudR.Size = new System.Drawing.Size(44, 23);
            this.nudR.TabIndex = 3;
            this.nudR.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // lblG
            // 
            this.lblG.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblG.Location = new System.Drawing.Point(20, 48);
            this.lblG.Name = "lblG";
            this.lblG.Size = new System.Drawing.Size(40, 20);
            this.lblG.TabIndex = 5;
            this.lblG.Text = "G";
            this.lblG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblB
            // 
            this.lblB.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblB.Location = new System.Drawing.Point(20, 76);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(40, 20);
            this.lblB.TabIndex = 6;
            this.lblB.Text = "B";
            this.lblB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudG
            // 
            this.nudG.Location = new System.Drawing.Point(72, 48);
            this.nudG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudG.Name = "nudG";
            this.nudG.Size = new System.Drawing.Size(44, 23);
            this.nudG.TabIndex = 9;
            // 
            // nudB
            // 
            this.nudB.Location = new System.Drawing.Point(72, 76);
            this.nudB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudB.Name = "nudB";
            this.nudB.Size = new System.Drawing.Size(44, 23);
            this.nudB.TabIndex = 10;
            // 
            // rbtnH
            // 
            this.rbtnH.AutoSize = true;
            this.rbtnH.Location = new System.Drawing.Point(122, 24);
            this.rbtnH.Name = "rbtnH";
            this.rbtnH.Size = new System.Drawing.Size(14, 13);
            this.rbtnH.TabIndex = 14;
            this.rbtnH.UseVisualStyleBackColor = true;
            this.rbtnH.CheckedChanged += new System.EventHandler(this.rbtnH_CheckedChanged);
            // 
            // rbtnS
            // 
            this.rbtnS.AutoSize = true;
            this.rbtnS.Location = new System.Drawing.Point(122, 52);
            this.rbtnS.Name = "rbtnS";
            this.rbtnS.Size = new System.Drawing.Size(14, 13);
            this.rbtnS.TabIndex = 15;
            this.rbtnS.UseVisualStyleBackColor = true;
            this.rbtnS.CheckedChanged += new System.EventHandler(this.rbtnS_CheckedChanged);
            // 
            // rbtnV
            // 
            this.rbtnV.AutoSize = true;
            this.rbtnV.Location = new System.Drawing.Point(122, 80);
            this.rbtnV.Name = "rbtnV";
            this.rbtnV.Size = new System.Drawing.Size(14, 13);
            this.rbtnV.TabIndex = 16;
            this.rbtnV.UseVisualStyleBackColor = true;
            this.rbtnV.CheckedChanged += new System.EventHandler(this.rbtnV_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudR);
            this.groupBox1.Controls.Add(this.lblR);
            this.groupBox1.Controls.Add(this.lblG);
            this.groupBox1.Controls.Add(this.lblB);
            this.groupBox1.Controls.Add(this.nudG);
            this.groupBox1.Controls.Add(this.nudB);
            this.groupBox1.Location = new System.Drawing.Point(298, 204);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(160, 108);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "RGB";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudH);
            this.groupBox2.Controls.Add(this.lblH);
            this.groupBox2.Controls.Add(this.lblS);
            this.groupBox2.Controls.Add(this.rbtnV);
            this.groupBox2.Controls.Add(this.lblV);
            this.groupBox2.Controls.Add(this.rbtnS);
            this.groupBox2.Controls.Add(this.nudS);
            this.groupBox2.Controls.Add(this.rbtnH);
            this.groupBox2.Controls.Add(this.nudV);
            this.groupBox2.Location = new System.Drawing.Point(298, 84);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(160, 108);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "HSV";
            // 
            // nudH
            // 
            this.nudH.Location = new System.Drawing.Point(72, 20);
            this.nudH.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nudH.Name = "nudH";
            this.nudH.Size = new System.Drawing.Size(44, 23);
            this.nudH.TabIndex = 3;
            this.nudH.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // lblH
            // 
            this.lblH.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblH.Location = new System.Drawing.Point(20, 20);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(40, 20);
            this.lblH.TabIndex = 2;
            this.lblH.Text = "H";
            this.lblH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblS
            // 
            this.lblS.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblS.Location = new System.Drawing.Point(20, 48);
            this.lblS.Name = "lblS";
            this.lblS.Size = new System.Drawing.Size(40, 20);
            this.lblS.TabIndex = 5;
            this.lblS.Text = "S";
            this.lblS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV
            // 
            this.lblV.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblV.Location = new System.Drawing.Point(20, 76);
            this.lblV.Name = "lblV";
            this.lblV.Size = new System.Drawing.Size(40, 20);
            this.lblV.TabIndex = 6;
            this.lblV.Text = "V";
            this.lblV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudS
            // 
            this.nudS.Location = new System.Drawing.Point(72, 48);
            this.nudS.Name = "nudS";
            this.nudS.Size = new System.Drawing.Size(44, 23);
            this.nudS.TabIndex = 9;
            // 
            // nudV
            // 
            this.nudV.Location = new System.Drawing.Point(72, 76);
            this.nudV.Name = "nudV";
            this.nudV.Size = new System.Drawing.Size(44, 23);
            this.nudV.TabIndex = 10;
            // 
            // btnPickColor
            // 
            this.btnPickColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPickColor.Image = global::Zenvitor.ScreenCapture.Properties.Resources.editor_color_picker;
            this.btnPickColor.Location = new System.Drawing.Point(434, 393);
            this.btnPickColor.Name = "btnPickColor";
            this.btnPickColor.Size = new System.Drawing.Size(24, 24);
            this.btnPickColor.TabIndex = 13;
            this.btnPickColor.Click += new System.EventHandler(this.btnPickColor_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCopy.ForeColor = System.Drawing.Color.White;
            this.btnCopy.Image = global::Zenvitor.ScreenCapture.Properties.Resources.editor_copy;
            this.btnCopy.Location = new System.Drawing.Point(298, 393);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(24, 24);
            this.btnCopy.TabIndex = 14;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(370, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 28);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cboFormat
            // 
            this.cboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormat.FormattingEnabled = true;
            this.cboFormat.Location = new System.Drawing.Point(16, 394);
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new System.Drawing.Size(116, 25);
            this.cboFormat.TabIndex = 18;
            this.cboFormat.SelectedIndexChanged += new System.EventHandler(this.cboFormat_SelectedIndexChanged);
            // 
            // txtFormated
            // 
            this.txtFormated.Location = new System.Drawing.Point(180, 394);
            this.txtFormated.Name = "txtFormated";
            this.txtFormated.Size = new System.Drawing.Size(100, 23);
            this.txtFormated.TabIndex = 17;
            this.txtFormated.TextChanged += new System.EventHandler(this.txtFormated_TextChanged);
            // 
            // chkPound
            // 
            this.chkPound.BackColor = System.Drawing.Color.Transparent;
            this.chkPound.Location = new System.Drawing.Point(139, 396);
            this.chkPound.Name = "chkPound";
            this.chkPound.Size = new System.Drawing.Size(34, 22);
            this.chkPound.TabIndex = 15;
            this.chkPound.Text = "#";
            this.chkPound.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chkPound.UseVisualStyleBackColor = false;
            this.chkPound.CheckedChanged += new System.EventHandler(this.chkPound_CheckedChanged);
            // 
            // lblIndicator
            // 
            this.lblIndicator.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblIndicator.Location = new System.Drawing.Point(298, 329);
            this.lblIndicator.Name = "lblIndicator";
            this.lblIndicator.Size = new System.Drawing.Size(160, 42);
            this.lblIndicator.TabIndex = 22;
            this.lblIndicator.Paint += new System.Windows.Forms.PaintEventHandler(this.lblIndicator_Paint);
            // 
            // gradientS
            // 
            this.gradientS.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gradientS.Location = new System.Drawing.Point(298, 48);
            this.gradientS.Name = "gradientS";
            this.gradientS.Size = new System.Drawing.Size(160, 20);
            this.gradientS.TabIndex = 21;
            this.gradientS.Value = 0;
            this.gradientS.Visible = false;
            this.gradientS.ValueChanged += new System.EventHandler(this.gradientS_ValueChanged);
            // 
            // gradientV
            // 
            this.gradientV.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gradientV.Location = new System.Drawing.Point(298, 48);
            this.gradientV.Name = "gradientV";
            this.gradientV.Size = new System.Drawing.Size(160, 20);
            this.gradientV.TabIndex = 20;
            this.gradientV.Value = 0;
            this.gradientV.Visible = false;
            this.gradientV.ValueChanged += new System.EventHandler(this.gradientV_ValueChanged);
            // 
            // gradientH
            // 
            this.gradientH.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gradientH.Location = new System.Drawing.Point(298, 48);
            this.gradientH.MaxValue = 360;
            this.gradientH.Name = "gradientH";
            this.gradientH.Size = new System.Drawing.Size(160, 20);
            this.gradientH.TabIndex = 19;
            this.gradientH.Value = 0;
            this.gradientH.ValueChanged += new System.EventHandler(this.gradientH_ValueChanged);
            // 
            // basicColorBox
            // 
            this.basicColorBox.BackColor = System.Drawing.SystemColors.Control;
            this.basicColorBox.Location = new System.Drawing.Point(16, 322);
            this.basicColorBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.basicColorBox.Name = "basicColorBox";
            this.basicColorBox.SelectedColor = System.Drawing.Color.White;
            this.basicColorBox.Size = new System.Drawing.Size(264, 56);
            this.basicColorBox.TabIndex = 12;
            this.basicColorBox.ColorSelected += new System.EventHandler(this.basicColorBox_ColorSelected);
            // 
            // colorWheel
            // 
            this.colorWheel.BackColor = System.Drawing.Color.White;
            this.colorWheel.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorWheel.Location = new System.Drawing.Point(16, 48);
            this.colorWheel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.colorWheel.Name = "colorWheel";
            this.colorWheel.Size = new System.Drawing.Size(264, 264);
            this.colorWheel.TabIndex = 0;
            this.colorWheel.ColorChanged += new System.EventHandler(this.colorWheel_ColorChanged);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(270, 444);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 28);
            this.btnOk.TabIndex = 23;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ColorPaletteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(476, 480);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblIndicator);
            this.Controls.Add(this.cboFormat);
            this.Controls.Add(this.txtFormated);
            this.Controls.Add(this.gradientS);
            this.Controls.Add(this.chkPound);
            this.Controls.Add(this.gradientV);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.gradientH);
            this.Controls.Add(this.btnPickColor);
            this.Controls.Add(this.basicColorBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.colorWheel);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ColorPaletteForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Color palette";
            ((System.ComponentModel.ISupportInitialize)(this.nudR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudB)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.ColorWheel colorWheel;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.NumericUpDown nudR;
        private System.Windows.Forms.Label lblG;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.NumericUpDown nudG;
        private System.Windows.Forms.NumericUpDown nudB;
        private System.Windows.Forms.RadioButton rbtnH;
        private System.Windows.Forms.RadioButton rbtnS;
        private System.Windows.Forms.RadioButton rbtnV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown nudH;
        private System.Windows.Forms.Label lblH;
        private System.Windows.Forms.Label lblS;
        private System.Windows.Forms.Label lblV;
        private System.Windows.Forms.NumericUpDown nudS;
        private System.Windows.Forms.NumericUpDown nudV;
        private Controls.BasicColorBox basicColorBox;
        private System.Windows.Forms.Button btnPickColor;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ComboBox cboFormat;
        private System.Windows.Forms.TextBox txtFormated;
        private Controls.CustomButton btnCancel;
        private System.Windows.Forms.CheckBox chkPound;
        private Controls.ColorGradient gradientH;
        private Controls.ColorGradient gradientV;
        private Controls.ColorGradient gradientS;
        private System.Windows.Forms.Label lblIndicator;
        private Controls.CustomButton btnOk;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
