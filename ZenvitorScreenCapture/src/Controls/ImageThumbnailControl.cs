/*
 * Shows an image as a fixed 250x160 thumbnail inside a 270x220 tile, with a title above it and a
 * width-x-height label below it. Assigning OriginalImage first refreshes the size label and then
 * rebuilds the thumbnail, disposing the previous one. Clicks on any child control are re-raised as
 * the tile's own Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture.Controls
{
    public partial class ImageThumbnailControl : UserControl
    {
        Image originalImage;
        /// <summary>
        /// 原始图像
        /// </summary>
        public Image OriginalImage
        {
            get
            {
                return originalImage;
            }

            set
            {
                originalImage = value;

                // Both updates run on every assignment. A null image leaves an empty size label
                // and an empty picture box.
                this.UpdateImageInfo();
                this.UpdateThumbnail();
            }
        }

        Image thumbnailImage;
        /// <summary>
        /// 缩略图
        /// </summary>
        public Image ThumbnailImage
        {
            get
            {
                return thumbnailImage;
            }
        }

        string imageTitle;
        /// <summary>
        /// 图像名称
        /// </summary>
        public string ImageTilte
        {
            get
            {
                return imageTitle;
            }

            set
            {
                imageTitle = value;

                this.lblImageTitle.Text = imageTitle;
            }
        }

        public ImageThumbnailControl()
        {
            InitializeComponent();

            this.Font = Fonts.Font12;
        }

        /// <summary>
        /// InitializeComponent must run before OriginalImage is set, because the setter writes to
        /// lblImageInfo and picThumbnail.
        /// </summary>
        public ImageThumbnailControl(Image image)
        {
            InitializeComponent();

            this.Font = Fonts.Font12;

            this.OriginalImage = image;
        }

        /// <summary>
        /// 更新缩略图
        /// </summary>
        void UpdateThumbnail()
        {
            // The old thumbnail is disposed only after picThumbnail holds the new one, so the
            // picture box never shows a disposed image.
            Image oldThumbnail = thumbnailImage;
            thumbnailImage = null;

            // GetThumbnailImage stretches the image to exactly 250x160, the size of picThumbnail,
            // without keeping the aspect ratio. For example, a 1920x1080 image becomes 250x160.
            // The control never disposes originalImage itself.
            if (originalImage != null)
            {
                // Windows 自动抗锯齿算法质量更低
                // 使用 Bitmap 类进行扩展后，从上到下，越扩展越清晰
                // Bitmap类写的不是很全，比原始的算法效果好不了多少
                // 改用image标准扩展填充方式进行扩展
                thumbnailImage = originalImage.GetThumbnailImage(250, 160, GetThumbnailImageAbortCallback, IntPtr.Zero);
            }

            picThumbnail.Image = thumbnailImage;

            if (oldThumbnail != null)
            {
                oldThumbnail.Dispose();
            }
        }

        void UpdateImageInfo()
        {
            lblImageInfo.Text = (originalImage == null) ? "" : string.Format("{0}x{1}", originalImage.Width, originalImage.Height);
        }

        /// <summary>
        /// Always returns false, so thumbnail creation is never aborted.
        /// </summary>
        static bool GetThumbnailImageAbortCallback()
        {
            return false;
        }

        /// <summary>
        /// Each child control receives its own clicks. These handlers re-raise them on the tile, so
        /// subscribers to the tile's Click see clicks anywhere on it.
        /// </summary>
        private void picThumbnail_Click(object sender, EventArgs e)
        {
            OnClick(new EventArgs());
        }

        private void lblImageTitle_Click(object sender, EventArgs e)
        {
            OnClick(new EventArgs());
        }

        private void lblImageInfo_Click(object sender, EventArgs e)
        {
            OnClick(new EventArgs());
        }
    }
}
