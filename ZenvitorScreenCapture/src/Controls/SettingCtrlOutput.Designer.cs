namespace Zenvitor.ScreenCapture.Controls
{
    partial class SettingCtrlOutput
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent( )
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnOpenFolder = new Zenvitor.ScreenCapture.Controls.ImageButton();
            this.btnAutoSaveFolder = new Zenvitor.ScreenCapture.Controls.ImageButton();
            this.txtOutputFolder = new Zenvitor.ScreenCapture.Controls.RoundTextbox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(31, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(89, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Outut Drectory";
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFolder.ImageDown = Zenvitor.ScreenCapture.ResourceMgr.ResourceAdv.openFolderDown;
            this.btnOpenFolder.ImageHover = Zenvitor.ScreenCapture.ResourceMgr.ResourceAdv.openFolderHover;
            this.btnOpenFolder.ImageNormal = Zenvitor.ScreenCapture.ResourceMgr.ResourceAdv.openFolder;
            this.btnOpenFolder.Location = new System.Drawing.Point(447, 42);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(20, 20);
            this.btnOpenFolder.TabIndex = 20;
            this.btnOpenFolder.TabStop = false;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnAutoSaveFolder
            // 
            this.btnAutoSaveFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutoSaveFolder.ImageDown = Zenvitor.ScreenCapture.ResourceMgr.ResourceAdv.selectFolderDown;
            this.btnAutoSaveFolder.ImageHover = Zenvitor.ScreenCapture.ResourceMgr.ResourceAdv.selectFolderHover;
            this.btnAutoSaveFolder.ImageNormal = Zenvitor.ScreenCapture.ResourceMgr.ResourceAdv.selectFolder;
            this.btnAutoSaveFolder.Location = new System.Drawing.Point(424, 42);
            this.btnAutoSaveFolder.Name = "btnAutoSaveFolder";
            this.btnAutoSaveFolder.Size = new System.Drawing.Size(20, 20);
            this.btnAutoSaveFolder.TabIndex = 19;
            this.btnAutoSaveFolder.Click += new System.EventHandler(this.btnAutoSaveFolder_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.Location = new System.Drawing.Point(64, 41);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(404, 21);
            this.txtOutputFolder.TabIndex = 18;
            // 
            // SettingCtrlOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.btnAutoSaveFolder);
            this.Controls.Add(this.txtOutputFolder);
            this.Controls.Add(this.lblTitle);
            this.Name = "SettingCtrlOutput";
            this.Size = new System.Drawing.Size(560, 100);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private ImageButton btnOpenFolder;
        private ImageButton btnAutoSaveFolder;
        private RoundTextbox txtOutputFolder;
    }
}
