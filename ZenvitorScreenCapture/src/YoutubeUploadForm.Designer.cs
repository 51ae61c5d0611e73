using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture
{
    partial class YoutubeUploadForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YoutubeUploadForm));
            this.rbPrivate = new System.Windows.Forms.RadioButton();
            this.rbPublic = new System.Windows.Forms.RadioButton();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.txtTags = new System.Windows.Forms.TextBox();
            this.lblTags = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.ctTag = new ScreenCapture.Controls.CommonTip();
            this.btnCancel = new ScreenCapture.Controls.CustomButton();
            this.btnOK = new ScreenCapture.Controls.CustomButton();
            this.SuspendLayout();
            // 
            // rbPrivate
            // 
            this.rbPrivate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbPrivate.Location = new System.Drawing.Point(125, 330);
            this.rbPrivate.Name = "rbPrivate";
            this.rbPrivate.Size = new System.Drawing.Size(91, 22);
            this.rbPrivate.TabIndex = 38;
            this.rbPrivate.TabStop = true;
            this.rbPrivate.Text = "Private";
            this.rbPrivate.UseVisualStyleBackColor = true;
            // 
            // rbPublic
            // 
            this.rbPublic.Checked = true;
            this.rbPublic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbPublic.Location = new System.Drawing.Point(16, 330);
            this.rbPublic.Name = "rbPublic";
            this.rbPublic.Size = new System.Drawing.Size(91, 22);
            this.rbPublic.TabIndex = 37;
            this.rbPublic.TabStop = true;
            this.rbPublic.Text = "Public";
            this.rbPublic.UseVisualStyleBackColor = true;
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.ItemHeight = 12;
            this.cmbCategory.Location = new System.Drawing.Point(124, 284);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(168, 20);
            this.cmbCategory.TabIndex = 35;
            // 
            // lblCategory
            // 
            this.lblCategory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCategory.Location = new System.Drawing.Point(16, 284);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(91, 22);
            this.lblCategory.TabIndex = 34;
            this.lblCategory.Text = "Category:";
            // 
            // txtTags
            // 
            this.txtTags.Location = new System.Drawing.Point(124, 250);
            this.txtTags.Name = "txtTags";
            this.txtTags.Size = new System.Drawing.Size(350, 21);
            this.txtTags.TabIndex = 33;
            // 
            // lblTags
            // 
            this.lblTags.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTags.Location = new System.Drawing.Point(16, 250);
            this.lblTags.Name = "lblTags";
            this.lblTags.Size = new System.Drawing.Size(91, 22);
            this.lblTags.TabIndex = 32;
            this.lblTags.Text = "Tags:";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(124, 173);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(370, 66);
            this.txtDesc.TabIndex = 31;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(124, 139);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(370, 21);
            this.txtTitle.TabIndex = 30;
            // 
            // lblDesc
            // 
            this.lblDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDesc.Location = new System.Drawing.Point(16, 173);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(91, 22);
            this.lblDesc.TabIndex = 29;
            this.lblDesc.Text = "Desc:";
            // 
            // lblTitle
            // 
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(16, 139);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(91, 22);
            this.lblTitle.TabIndex = 28;
            this.lblTitle.Text = "Title:";
            // 
            // txtFilePath
            // 
            this.txtFilePath.BackColor = System.Drawing.Color.White;
            this.txtFilePath.Location = new System.Drawing.Point(16, 71);
            this.txtFilePath.Multiline = true;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(478, 46);
            this.txtFilePath.TabIndex = 40;
            // 
            // lblFile
            // 
            this.lblFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFile.Location = new System.Drawing.Point(16, 48);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(157, 22);
            this.lblFile.TabIndex = 39;
            this.lblFile.Text = "File:";
            // 
            // ctTag
            // 
            this.ctTag.BackColor = System.Drawing.Color.Transparent;
            this.ctTag.Image = null;
            this.ctTag.ImageSize = new System.Drawing.Size(16, 16);
            this.ctTag.Location = new System.Drawing.Point(478, 253);
            this.ctTag.Name = "ctTag";
            this.ctTag.Size = new System.Drawing.Size(16, 16);
            this.ctTag.TabIndex = 46;
            this.ctTag.TabStop = false;
            this.ctTag.TipText = "";
            // 
            // btnCancel
            // 
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(414, 371);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 48;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new System.Drawing.Point(317, 371);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 47;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // YoutubeUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(512, 435);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ctTag);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.rbPrivate);
            this.Controls.Add(this.rbPublic);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.txtTags);
            this.Controls.Add(this.lblTags);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "YoutubeUploadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "YoutubeUploadForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.RadioButton rbPrivate;
        internal System.Windows.Forms.RadioButton rbPublic;
        internal System.Windows.Forms.ComboBox cmbCategory;
        internal System.Windows.Forms.Label lblCategory;
        internal System.Windows.Forms.TextBox txtTags;
        internal System.Windows.Forms.Label lblTags;
        internal System.Windows.Forms.TextBox txtDesc;
        internal System.Windows.Forms.TextBox txtTitle;
        internal System.Windows.Forms.Label lblDesc;
        internal System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.TextBox txtFilePath;
        internal System.Windows.Forms.Label lblFile;
        private CommonTip ctTag;
        private CustomButton btnCancel;
        private CustomButton btnOK;
    }
}
