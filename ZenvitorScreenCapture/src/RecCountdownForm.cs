/*
 * A countdown overlay built as a layered window: each step is drawn into an off-screen bitmap and
 * pushed to the screen with UpdateLayeredWindow, instead of being painted in OnPaint.
 * UpdateCountdown stores the number and draws one background image chosen by it. On top of that
 * image it draws the number (or GO! at zero and below), the current user name and the short date.
 * Every text rectangle is given in the image's own pixel coordinates and scaled by the ratio of
 * the drawn size to the original size, so the layout follows the image when it is shrunk.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture
{
    public partial class RecCountdownForm : Zenvitor.ScreenCapture.BaseForms.LayeredForm
    {

        #region Fields

        /// <summary>
        /// Set by UpdateCountdown and read by the background image choice and the text drawing.
        /// </summary>
        private int cdNumber;

        /// <summary>
        /// Centred in both directions, for the number.
        /// </summary>
        private StringFormat countDownStrFormat = new StringFormat(StringFormatFlags.NoWrap);

        /// <summary>
        /// Left-aligned and vertically centred, for the user name and date rows.
        /// </summary>
        private StringFormat dateDirectorStrFormat = new StringFormat(StringFormatFlags.NoWrap);

        private Brush countDownBkgBrush = new SolidBrush(Color.FromArgb(0, 91, 161));
        #endregion

        #region Ctr

        public RecCountdownForm()
        {
            InitializeComponent();

            // Closing is disabled; RecBackgroundForm closes this window with DoClose.
            this.DisableUserClose = true;

            this.TopMost = true;

            this.countDownStrFormat.Alignment = StringAlignment.Center;
            this.countDownStrFormat.LineAlignment = StringAlignment.Center;

            this.dateDirectorStrFormat.Alignment = StringAlignment.Near;
            this.dateDirectorStrFormat.LineAlignment = StringAlignment.Center;
        }

        #endregion

        #region Form events
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SetTransparent();
        }
        #endregion

        #region public
        /// <summary>
        /// The bitmap matches the window's current size. If its pixel format is not a canonical
        /// alpha format, the method returns without updating the window, though cdNumber has
        /// already changed.
        /// </summary>
        public void UpdateCountdown(int cdNum)
        {
            this.cdNumber = cdNum;

            using (Bitmap bitmap = new Bitmap(this.Width, this.Height)) {
                if (!Image.IsCanonicalPixelFormat(bitmap.PixelFormat) || !Image.IsAlphaPixelFormat(bitmap.PixelFormat)) {
                    return;
                }

                using (Graphics g = Graphics.FromImage(bitmap)) {
                    DrawCountingDownWithCut(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }

                this.UpdateLayeredWindow(bitmap);
            }
        }

        #endregion

        private void DrawCountingDownWithNum(Graphics graphics, Rectangle contentRect)
        {
            if (contentRect.Height < 10) {
                //画笔太大
                return;
            }

            int bkgElipseRadius = contentRect.Height / 2;
            int bkgElipseWidth = bkgElipseRadius;
            Rectangle bkgElipseRect = new Rectangle(
                contentRect.Left + contentRect.Width / 2 - bkgElipseWidth / 2,
                contentRect.Top + contentRect.Height / 2 - bkgElipseRadius / 2,
                bkgElipseWidth, bkgElipseRadius);
            
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            graphics.FillEllipse(countDownBkgBrush, bkgElipseRect);
            using (Pen elipsePen = new Pen(countDownBkgBrush)) {
                graphics.DrawEllipse(elipsePen, bkgElipseRect);
            }

            Rectangle shadowRect = bkgElipseRect;
            shadowRect.Inflate(-1 * (shadowRect.Width / 8), -1 * (shadowRect.Height / 8));

            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            if (this.cdNumber > 0) {
                using (Font font = new Font(SystemFonts.CaptionFont.FontFamily, (int)shadowRect.Height, FontStyle.Regular, GraphicsUnit.Pixel)) {
                    graphics.DrawString(this.cdNumber.ToString(), font,
                        Brushes.White, shadowRect, this.countDownStrFormat);
                }
            } else {
                using (Font font = new Font(SystemFonts.CaptionFont.FontFamily, shadowRect.Height / 2.2f, FontStyle.Regular, GraphicsUnit.Pixel)) {
                    graphics.DrawString("Go!", font,
                        Brushes.White, shadowRect, this.countDownStrFormat);
                }
            }
        }

        private void DrawCountingDownWithCut(Graphics graphics, Rectangle contentRect)
        {
            // Content smaller than 10 px in either direction draws nothing.
            if (contentRect.Width < 10 || contentRect.Height < 10) {
                //画笔太大
                return;
            }

            var bkgImg = this.GetCdBackgroundImage();
            if (bkgImg == null) {
                return;
            }

            // Example: with content of 1000x600 and an image of 500x400, the height is min(480,
            // 400) = 400 and the width is 400 * 500 / 400 = 500, placed at (250, 100).
            Rectangle bkgRect = GetCdBackgroundRect(contentRect, bkgImg.Size);

            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.DrawImage(bkgImg, bkgRect);

            //number
            Rectangle cdTextRect = GetCdTextRect(bkgRect, bkgImg.Size);
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // The font's pixel height equals the text rectangle's height, so the text scales with
            // the image.
            using (Font font = new Font("Helvetica", (float)cdTextRect.Height, FontStyle.Bold, GraphicsUnit.Pixel)) {
                graphics.DrawString(this.cdNumber > 0? cdNumber.ToString() : "GO!", font,
                    Brushes.White, cdTextRect, this.countDownStrFormat);
            }

            //director
            Rectangle directorRect = GetDirectorTextRect(bkgRect, bkgImg.Size);
            using (Font font = new Font("Helvetica", (float)directorRect.Height, FontStyle.Regular, GraphicsUnit.Pixel)) {
                graphics.DrawString(this.GetDirectorStr(), font,
                    Brushes.White, directorRect, this.dateDirectorStrFormat);
            }

            //date
            Rectangle dateRect = GetDateTextRect(bkgRect, bkgImg.Size);
            using (Font font = new Font("Helvetica", (float)dateRect.Height, FontStyle.Regular, GraphicsUnit.Pixel)) {
                graphics.DrawString(this.GetDateStr(), font,
                    Brushes.White, dateRect, this.dateDirectorStrFormat);
            }

            // The background image is disposed once all text has been drawn over it.
            bkgImg.Dispose();
        }

        private Image GetCdBackgroundImage()
        {
            Image img;
            // 2 and 1 have their own images, any value of 0 or below uses the _0 image, and
            // anything else, including 3 and higher, uses the _3 image.
            if (cdNumber == 2) {
                img = Properties.Resources.record_countdown_2;
            } else if (cdNumber == 1) {
                img = Properties.Resources.record_countdown_1;
            } else if (cdNumber <= 0) {
                img = Properties.Resources.record_countdown_0;
            } else {
                img = Properties.Resources.record_countdown_3;
            }

            return img;
        }

        private Rectangle GetCdBackgroundRect(Rectangle contentRect, Size orginalImgSize)
        {
            //cd background image
            int width = orginalImgSize.Width;
            int height = orginalImgSize.Height;
            // Fits the image to 4/5 of the shorter side of the content, never larger than its
            // original size, and keeps the aspect ratio. Multiplying before dividing limits
            // integer truncation. Example: content of 600x1000 with an image of 500x400 gives a
            // width of min(480, 500) = 480 and a height of 480 * 400 / 500 = 384.
            if (contentRect.Width > contentRect.Height) {
                height = Math.Min(contentRect.Height * 4 / 5, orginalImgSize.Height);
                width = (int)height * orginalImgSize.Width / orginalImgSize.Height;
            } else {
                width = Math.Min(contentRect.Width * 4 / 5, orginalImgSize.Width);
                height = (int)width * orginalImgSize.Height / orginalImgSize.Width;
            }

            Rectangle actualImgRect = new Rectangle(
                contentRect.Left + contentRect.Width / 2 - width / 2,
                contentRect.Top + contentRect.Height / 2 - height / 2,
                width, height);

            return actualImgRect;
        }

        private Rectangle GetCdTextRect(Rectangle actualImgRect, Size orginalImgSize)
        {
            // The value named numCenterY is used as the rectangle's top. At scale 1 the rectangle
            // is 300x100, centred horizontally, starting 166 px below the image top.
            int numCenterY = (int)actualImgRect.Top + 166 * actualImgRect.Height / orginalImgSize.Height;
            int numWidth = 300 * actualImgRect.Width / orginalImgSize.Width;
            int numHeight = 100 * actualImgRect.Height / orginalImgSize.Height;

            Rectangle numRect = new Rectangle(
                actualImgRect.Left + actualImgRect.Width / 2 - numWidth / 2,
                numCenterY, numWidth, numHeight);
            return numRect;
        }

        private Rectangle GetDirectorTextRect(Rectangle actualImgRect, Size orginalImgSize)
        {
            // The user name row and the date row share the same left edge, width and height, and
            // differ only in their top offset.
            int left = actualImgRect.Left + 110 * actualImgRect.Width / orginalImgSize.Width;
            int top = (int)actualImgRect.Top + 266 * actualImgRect.Height / orginalImgSize.Height;
            int width = 306 * actualImgRect.Width / orginalImgSize.Width;
            int height = 28 * actualImgRect.Height / orginalImgSize.Height;

            Rectangle dateDirectorRect = new Rectangle(left, top, width, height);
            return dateDirectorRect;
        }

        private Rectangle GetDateTextRect(Rectangle actualImgRect, Size orginalImgSize)
        {
            int left = actualImgRect.Left + 110 * actualImgRect.Width / orginalImgSize.Width;
            int top = (int)actualImgRect.Top + 302 * actualImgRect.Height / orginalImgSize.Height;
            int width = 306 * actualImgRect.Width / orginalImgSize.Width;
            int height =28 * actualImgRect.Height / orginalImgSize.Height;

            Rectangle dateRect = new Rectangle(left, top, width, height);

            return dateRect;
        }

        private string GetDirectorStr()
        {
            // Falls back to an empty string if reading the user name throws.
            try {
                return Environment.UserName;
            } catch {
            }
            return "";
        }

        private string GetDateStr()
        {
            // Formatted with the current culture's short date pattern.
            return DateTime.Now.ToShortDateString();
        }
    }
}
