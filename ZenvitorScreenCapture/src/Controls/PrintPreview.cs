using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// The print dialog's page preview: the paper (sizes in hundredths of an inch, turned for
    /// landscape) scaled into the control with a drop shadow, and on it the image and the header
    /// and footer placed as PrintProcessor places them on the printed page.
    /// </summary>
    public class PrintPreview : Control
    {
        public static readonly int RightShadowWidth = 4;
        public static readonly int BottomShadowHeight = 4;

        private Image viewingImage;
        private Image grayImage;
        private Size paperSize = new Size(827, 1169);
        private Padding paperMargins;
        private bool landscape, fitPage, keepRatio, grayscale;
        private ContentAlignment imageAlignment = ContentAlignment.TopLeft;

        public HeaderFooter Header { get; } = new HeaderFooter();

        public HeaderFooter Footer { get; } = new HeaderFooter();

        public PrintPreview()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Header.PropertyChanged += OnHeaderFooterChanged;
            Footer.PropertyChanged += OnHeaderFooterChanged;
        }

        public Image ViewingImage
        {
            get { return viewingImage; }
            set { viewingImage = value; UpdateGrayImage(); }
        }

        public Size PaperSize { get { return paperSize; } set { paperSize = value; Invalidate(); } }

        public Padding PaperMargins { get { return paperMargins; } set { paperMargins = value; Invalidate(); } }

        public bool Landscape { get { return landscape; } set { landscape = value; Invalidate(); } }

        public bool FitPage { get { return fitPage; } set { fitPage = value; Invalidate(); } }

        public bool KeepRatio { get { return keepRatio; } set { keepRatio = value; Invalidate(); } }

        public bool Grayscale { get { return grayscale; } set { grayscale = value; UpdateGrayImage(); } }

        public ContentAlignment ImageAlignment { get { return imageAlignment; } set { imageAlignment = value; Invalidate(); } }

        private void OnHeaderFooterChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        private void UpdateGrayImage()
        {
            grayImage?.Dispose();
            grayImage = null;
            if (grayscale && viewingImage != null)
            {
                grayImage = new Bitmap(viewingImage.Width, viewingImage.Height);
                using (Graphics g = Graphics.FromImage(grayImage))
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    float[] luma = { 0.299f, 0.587f, 0.114f };
                    attributes.SetColorMatrix(new ColorMatrix(new[]
                    {
                        new[] { luma[0], luma[0], luma[0], 0f, 0f },
                        new[] { luma[1], luma[1], luma[1], 0f, 0f },
                        new[] { luma[2], luma[2], luma[2], 0f, 0f },
                        new[] { 0f, 0f, 0f, 1f, 0f },
                        new[] { 0f, 0f, 0f, 0f, 1f }
                    }));
                    g.DrawImage(viewingImage, new Rectangle(0, 0, grayImage.Width, grayImage.Height), 0, 0, viewingImage.Width, viewingImage.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle page = new Rectangle(0, 0, Width - RightShadowWidth - 1, Height - BottomShadowHeight - 1);
            if (page.Width <= 0 || page.Height <= 0 || paperSize.Width <= 0 || paperSize.Height <= 0)
            {
                return;
            }
            using (Brush shadow = new SolidBrush(Color.FromArgb(0x99, 0x99, 0x99)))
            {
                g.FillRectangle(shadow, page.Left + RightShadowWidth, page.Top + BottomShadowHeight, page.Width, page.Height);
            }
            g.FillRectangle(Brushes.White, page);
            g.DrawRectangle(Pens.Gray, page);

            // Pixels per hundredth of an inch of the (turned) paper.
            float scale = page.Width / (float)(landscape ? paperSize.Height : paperSize.Width);
            RectangleF content = RectangleF.FromLTRB(
                page.Left + paperMargins.Left * scale, page.Top + paperMargins.Top * scale,
                page.Right - paperMargins.Right * scale, page.Bottom - paperMargins.Bottom * scale);
            if (content.Width <= 0 || content.Height <= 0)
            {
                return;
            }

            Image img = grayImage ?? viewingImage;
            if (img != null)
            {
                SizeF size = GetImageSize(new SizeF(img.Width * 100f / 96f * scale, img.Height * 100f / 96f * scale), content);
                g.SetClip(page);
                g.DrawImage(img, AlignIn(content, size));
                g.ResetClip();
            }

            float ratio = scale * 100f / 96f;
            float headerGap = Header.Margin / 25.4f * 100f * scale;
            float headerHeight = Header.Font.GetHeight(g) * ratio;
            Header.Draw(g, new RectangleF(content.Left, content.Top - headerGap - headerHeight, content.Width, headerHeight), ratio);
            float footerGap = Footer.Margin / 25.4f * 100f * scale;
            Footer.Draw(g, new RectangleF(content.Left, content.Bottom + footerGap, content.Width, Footer.Font.GetHeight(g) * ratio), ratio);
        }

        /// <summary>
        /// Fit and keep-ratio as on paper: stretched to the content, its natural size when it
        /// fits and fitting is off, else scaled to the content keeping its ratio.
        /// </summary>
        private SizeF GetImageSize(SizeF natural, RectangleF content)
        {
            if (fitPage && !keepRatio)
            {
                return content.Size;
            }
            if (!fitPage && natural.Width <= content.Width && natural.Height <= content.Height)
            {
                return natural;
            }
            float factor = Math.Min(content.Width / natural.Width, content.Height / natural.Height);
            return new SizeF(natural.Width * factor, natural.Height * factor);
        }

        private RectangleF AlignIn(RectangleF content, SizeF size)
        {
            float x = content.Left, y = content.Top;
            switch (imageAlignment)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    x += (content.Width - size.Width) / 2;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    x = content.Right - size.Width;
                    break;
            }
            switch (imageAlignment)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    y += (content.Height - size.Height) / 2;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    y = content.Bottom - size.Height;
                    break;
            }
            return new RectangleF(x, y, size.Width, size.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                grayImage?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
