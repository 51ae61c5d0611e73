using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    public partial class ImageThumbnailControl : UserControl
    {
        public static readonly int WIDTH = 270;
        public static readonly int HEIGHT = 220;

        public Size Size
        {
            get
            {
                return new Size(WIDTH, HEIGHT);
            }

            private set
            {
                base.Size = value;
            }
        }

        public new int Width
        {
            get
            {
                return ImageThumbnailControl.WIDTH;
            }

            private set
            {
                base.Width = value;
            }
        }

        public new int Height
        {
            get
            {
                return ImageThumbnailControl.HEIGHT;
            }

            private set
            {
                base.Height = value;
            }
        }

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblImageTitle = new System.Windows.Forms.Label();
            this.picThumbnail = new System.Windows.Forms.PictureBox();
            this.lblImageInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblImageTitle
            // 
            this.lblImageTitle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblImageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblImageTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImageTitle.Location = new System.Drawing.Point(10, 6);
            this.lblImageTitle.Name = "lblImageTitle";
            this.lblImageTitle.Size = new System.Drawing.Size(250, 20);
            this.lblImageTitle.TabIndex = 0;
            this.lblImageTitle.Text = "图像1";
            this.lblImageTitle.Click += new System.EventHandler(this.lblImageTitle_Click);
            // 
            // picThumbnail
            // 
            this.picThumbnail.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.picThumbnail.BackgroundImage = global::Zenvitor.ScreenCapture.Properties.Resources.canvasBackground;
            this.picThumbnail.Location = new System.Drawing.Point(10, 30);
            this.picThumbnail.Name = "picThumbnail";
            this.picThumbnail.Size = new System.Drawing.Size(250, 160);
            this.picThumbnail.TabIndex = 1;
            this.picThumbnail.TabStop = false;
            this.picThumbnail.Click += new System.EventHandler(this.picThumbnail_Click);
            // 
            // lblImageInfo
            // 
            this.lblImageInfo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblImageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblImageInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImageInfo.Location = new System.Drawing.Point(10, 194);
            this.lblImageInfo.Name = "lblImageInfo";
            this.lblImageInfo.Size = new System.Drawing.Size(250, 20);
            this.lblImageInfo.TabIndex = 2;
            this.lblImageInfo.Text = "1920x1080";
            this.lblImageInfo.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblImageInfo.Click += new System.EventHandler(this.lblImageInfo_Click);
            // 
            // ImageThumbnailControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.lblImageInfo);
            this.Controls.Add(this.picThumbnail);
            this.Controls.Add(this.lblImageTitle);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "ImageThumbnailControl";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(270, 220);
            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblImageTitle;
        private System.Windows.Forms.Label lblImageInfo;
        private System.Windows.Forms.PictureBox picThumbnail;

    }
}
