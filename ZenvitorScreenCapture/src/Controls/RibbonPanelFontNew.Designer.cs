namespace Zenvitor.ScreenCapture.Controls
{
    partial class RibbonPanelFontNew
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboStyle = new Zenvitor.ScreenCapture.Controls.RoundDropDownList();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cboSize = new Zenvitor.ScreenCapture.Controls.RoundDropDownList();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnBold = new Zenvitor.ScreenCapture.Controls.EditModeButton();
            this.btnItalic = new Zenvitor.ScreenCapture.Controls.EditModeButton();
            this.btnUnderline = new Zenvitor.ScreenCapture.Controls.EditModeButton();
            this.SuspendLayout();
            // 
            // cboStyle
            // 
            this.cboStyle.ContextMenuStrip = this.contextMenuStrip1;
            this.cboStyle.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboStyle.Location = new System.Drawing.Point(12, 10);
            this.cboStyle.Name = "cboStyle";
            this.cboStyle.Size = new System.Drawing.Size(166, 26);
            this.cboStyle.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // cboSize
            // 
            this.cboSize.ContextMenuStrip = this.contextMenuStrip2;
            this.cboSize.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboSize.Location = new System.Drawing.Point(12, 42);
            this.cboSize.Name = "cboSize";
            this.cboSize.Size = new System.Drawing.Size(85, 26);
            this.cboSize.TabIndex = 1;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            // 
            // btnBold
            // 
            this.btnBold.DownImage = null;
            this.btnBold.HoverImage = null;
            this.btnBold.ImageSize = new System.Drawing.Size(20, 20);
            this.btnBold.IsSelected = false;
            this.btnBold.Location = new System.Drawing.Point(100, 42);
            this.btnBold.Name = "btnBold";
            this.btnBold.NormalImage = null;
            this.btnBold.Size = new System.Drawing.Size(24, 24);
            this.btnBold.TabIndex = 2;
            this.btnBold.ButtonClick += new System.EventHandler(this.btnBold_ButtonClick);
            // 
            // btnItalic
            // 
            this.btnItalic.DownImage = null;
            this.btnItalic.HoverImage = null;
            this.btnItalic.ImageSize = new System.Drawing.Size(20, 20);
            this.btnItalic.IsSelected = false;
            this.btnItalic.Location = new System.Drawing.Point(127, 42);
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.NormalImage = null;
            this.btnItalic.Size = new System.Drawing.Size(24, 24);
            this.btnItalic.TabIndex = 3;
            this.btnItalic.ButtonClick += new System.EventHandler(this.btnItalic_ButtonClick);
            // 
            // btnUnderline
            // 
            this.btnUnderline.DownImage = null;
            this.btnUnderline.HoverImage = null;
            this.btnUnderline.ImageSize = new System.Drawing.Size(20, 20);
            this.btnUnderline.IsSelected = false;
            this.btnUnderline.Location = new System.Drawing.Point(154, 42);
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.NormalImage = null;
            this.btnUnderline.Size = new System.Drawing.Size(24, 24);
            this.btnUnderline.TabIndex = 4;
            this.btnUnderline.ButtonClick += new System.EventHandler(this.btnUnderline_ButtonClick);
            // 
            // RibbonPanelFontNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnUnderline);
            this.Controls.Add(this.btnItalic);
            this.Controls.Add(this.btnBold);
            this.Controls.Add(this.cboSize);
            this.Controls.Add(this.cboStyle);
            this.Name = "RibbonPanelFontNew";
            this.Size = new System.Drawing.Size(196, 128);
            this.ResumeLayout(false);

        }

        #endregion

        private RoundDropDownList cboStyle;
        private RoundDropDownList cboSize;
        private EditModeButton btnBold;
        private EditModeButton btnItalic;
        private EditModeButton btnUnderline;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
    }
}
