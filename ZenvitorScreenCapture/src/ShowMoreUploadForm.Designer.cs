namespace Zenvitor.ScreenCapture
{
    partial class ShowMoreUploadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Label lblTitle;
        private Controls.CustomButton btnCancel;
        private Controls.CustomButton btnOK;
        internal System.Windows.Forms.ComboBox cboCategory;
        internal System.Windows.Forms.Label lblCategory;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.Label lblPrivacy;
        internal System.Windows.Forms.TextBox txtTitle;
        private Controls.CommonTip ctTag;
        internal System.Windows.Forms.Label lblDesc;
        internal System.Windows.Forms.TextBox txtDesc;
        internal System.Windows.Forms.ComboBox cboPrivacy;
        private System.Windows.Forms.Panel pnlPirvacy;
        private ScreenCapture.Controls.ImageButton btnShowPass;
        private System.Windows.Forms.PictureBox picShowMore;
        internal System.Windows.Forms.Label lblPasswordNeeded;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowMoreUploadForm));
            this.btnCancel = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.btnOK = new Zenvitor.ScreenCapture.Controls.CustomButton();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPrivacy = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.ctTag = new Zenvitor.ScreenCapture.Controls.CommonTip();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.cboPrivacy = new System.Windows.Forms.ComboBox();
            this.pnlPirvacy = new System.Windows.Forms.Panel();
            this.btnShowPass = new Zenvitor.ScreenCapture.Controls.ImageButton();
            this.picShowMore = new System.Windows.Forms.PictureBox();
            this.lblPasswordNeeded = new System.Windows.Forms.Label();
            this.pnlPirvacy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShowMore)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(414, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new System.Drawing.Point(314, 425);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.ItemHeight = 12;
            this.cboCategory.Location = new System.Drawing.Point(30, 271);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(198, 20);
            this.cboCategory.TabIndex = 35;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCategory.Location = new System.Drawing.Point(28, 249);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(59, 12);
            this.lblCategory.TabIndex = 34;
            this.lblCategory.Text = "Category:";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Location = new System.Drawing.Point(5, 7);
            this.txtPassword.MaxLength = 16;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(134, 21);
            this.txtPassword.TabIndex = 33;
            // 
            // lblPrivacy
            // 
            this.lblPrivacy.AutoSize = true;
            this.lblPrivacy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrivacy.Location = new System.Drawing.Point(28, 311);
            this.lblPrivacy.Name = "lblPrivacy";
            this.lblPrivacy.Size = new System.Drawing.Size(47, 12);
            this.lblPrivacy.TabIndex = 32;
            this.lblPrivacy.Text = "Privacy";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(30, 209);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(198, 21);
            this.txtTitle.TabIndex = 30;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(30, 187);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTitle.TabIndex = 28;
            this.lblTitle.Text = "Title:";
            // 
            // ctTag
            // 
            this.ctTag.BackColor = System.Drawing.Color.Transparent;
            this.ctTag.Image = null;
            this.ctTag.ImageSize = new System.Drawing.Size(16, 16);
            this.ctTag.Location = new System.Drawing.Point(212, 311);
            this.ctTag.Name = "ctTag";
            this.ctTag.Size = new System.Drawing.Size(16, 16);
            this.ctTag.TabIndex = 46;
            this.ctTag.TabStop = false;
            this.ctTag.TipText = "";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDesc.Location = new System.Drawing.Point(286, 187);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(35, 12);
            this.lblDesc.TabIndex = 29;
            this.lblDesc.Text = "Desc:";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(286, 209);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(204, 181);
            this.txtDesc.TabIndex = 31;
            // 
            // cboPrivacy
            // 
            this.cboPrivacy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrivacy.FormattingEnabled = true;
            this.cboPrivacy.ItemHeight = 12;
            this.cboPrivacy.Location = new System.Drawing.Point(30, 333);
            this.cboPrivacy.Name = "cboPrivacy";
            this.cboPrivacy.Size = new System.Drawing.Size(198, 20);
            this.cboPrivacy.TabIndex = 47;
            this.cboPrivacy.SelectedIndexChanged += new System.EventHandler(this.cboPrivacy_SelectedIndexChanged);
            // 
            // pnlPirvacy
            // 
            this.pnlPirvacy.Controls.Add(this.btnShowPass);
            this.pnlPirvacy.Controls.Add(this.txtPassword);
            this.pnlPirvacy.Location = new System.Drawing.Point(30, 361);
            this.pnlPirvacy.Name = "pnlPirvacy";
            this.pnlPirvacy.Size = new System.Drawing.Size(198, 30);
            this.pnlPirvacy.TabIndex = 48;
            this.pnlPirvacy.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPrivacy_Paint);
            // 
            // btnShowPass
            // 
            this.btnShowPass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowPass.ImageDown = null;
            this.btnShowPass.ImageHover = null;
            this.btnShowPass.ImageNormal = null;
            this.btnShowPass.Location = new System.Drawing.Point(164, 5);
            this.btnShowPass.Name = "btnShowPass";
            this.btnShowPass.Size = new System.Drawing.Size(28, 20);
            this.btnShowPass.TabIndex = 49;
            this.btnShowPass.Click += new System.EventHandler(this.btnShowPass_Click);
            // 
            // picShowMore
            // 
            this.picShowMore.Location = new System.Drawing.Point(214, 54);
            this.picShowMore.Name = "picShowMore";
            this.picShowMore.Size = new System.Drawing.Size(96, 96);
            this.picShowMore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picShowMore.TabIndex = 49;
            this.picShowMore.TabStop = false;
            // 
            // lblPasswordNeeded
            // 
            this.lblPasswordNeeded.AutoSize = true;
            this.lblPasswordNeeded.ForeColor = System.Drawing.Color.FromArgb(237, 106, 116);
            this.lblPasswordNeeded.Location = new System.Drawing.Point(30, 396);
            this.lblPasswordNeeded.Name = "lblPasswordNeeded";
            this.lblPasswordNeeded.Size = new System.Drawing.Size(143, 12);
            this.lblPasswordNeeded.TabIndex = 50;
            this.lblPasswordNeeded.Text = "This could not be empty";
            this.lblPasswordNeeded.Visible = false;
            // 
            // ShowMoreUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(524, 480);
            this.Controls.Add(this.lblPasswordNeeded);
            this.Controls.Add(this.picShowMore);
            this.Controls.Add(this.pnlPirvacy);
            this.Controls.Add(this.cboPrivacy);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ctTag);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblPrivacy);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShowMoreUploadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ShowMore";
            this.pnlPirvacy.ResumeLayout(false);
            this.pnlPirvacy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShowMore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
