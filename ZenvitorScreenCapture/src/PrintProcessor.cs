/*
 * Prints a surface's exported image: Print shows PrintForm, copies its header, footer, alignment
 * and grayscale choice into fields, builds and configures a PrintDocument, validates the printer
 * and starts printing. PrintDocument then calls PrintPage, which uses those fields to place the
 * image and the header and footer inside the page's margin bounds, in hundredths of an inch. The
 * image is sized from its pixel count and a configured or screen DPI, then optionally fitted to
 * the paper and aligned. Dispose releases the form, document and images that Print created.
 */
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;
using log4net;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 打印辅助类
    /// </summary>
    public class PrintProcessor : IDisposable
    {
        /// <summary>
        /// These fields carry state from Print into the PrintPage callback; they stay null when
        /// Print returns early.
        /// </summary>
        private ISurface surf;
        private Image printingImg;
        private Image printingImgGray;
        private PrintForm printForm;
        private PrintDocument printDoc;
        private HeaderFooter header;
        private HeaderFooter footer;
        private ILog log = LogManager.GetLogger(typeof(PrintProcessor));

        /// <summary>
        /// Stays TopLeft until the dialog is confirmed and its alignment copied in.
        /// </summary>
        private ContentAlignment imageAlignment = ContentAlignment.TopLeft;

        private static float ImageDPI
        {
            get
            {
                // A configured value of zero or below means the screen's horizontal DPI is used
                // for both axes.
                if (AppConfig.PrintDPI <= 0)
                {
                    return DpiProcessor.DPIX;
                }
                return AppConfig.PrintDPI;
            }
        }
        #region Construct & Dispose
        /// <summary>
        /// 创建打印操作实例
        /// </summary>
        /// <param name="surf"></param>
        public PrintProcessor(ISurface surf)
        {
            this.surf = surf;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // printForm is disposed here, and the image from GetImageForExport is owned and
            // disposed by this instance.
            if (printForm != null)
                printForm.Dispose();
            // Each member is checked because Print can return before the document or the grayscale
            // copy is created.
            if (printDoc != null)
                printDoc.Dispose();
            if (printingImg != null)
                printingImg.Dispose();
            if (printingImgGray != null)
                printingImgGray.Dispose();
        }
        #endregion
        /// <summary>
        /// 打印图片
        /// </summary>
        /// <returns></returns>
        public bool Print()
        {
            if (surf == null)
            {
                return false;
            }
            printingImg = surf.GetImageForExport(); // 原始图片
            printForm = new PrintForm(printingImg, surf.ImageName);
            // Cancelling the dialog returns false before any document exists; the exported image
            // is still released by Dispose.
            if (printForm.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            header = printForm.Header;
            footer = printForm.Footer;
            imageAlignment = printForm.ImgAlign;

            if (printForm.Grayscale)
            {
                // 转成灰度图片打印
                printingImgGray = ImageOperator.ApplyEffect(printingImg, new GrayscaleEffect());
            }

            printDoc = new PrintDocument();
            SetPrintDocument();
            // SetPrintDocument must run first because it replaces PrinterSettings with the printer
            // chosen in the dialog.
            if (printDoc.PrinterSettings == null || !printDoc.PrinterSettings.IsValid)
            {
                log.Error("Printer is null or not valid, abord printing.");
                return false;
            }
            log.InfoFormat("Printing with printer, {0}", printDoc.PrinterSettings.PrinterName);

            printDoc.DocumentName = string.Format("{0} - {1}", App.Name, surf.ImageName);
            printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
            printDoc.Print();
            return true;
        }
        /// <summary>
        /// 具体的打印操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // HasMorePages is never set, so each job prints a single page.
            log.InfoFormat("Printing: dpix {0}, dpiy {1}.", e.Graphics.DpiX, e.Graphics.DpiY);
            // Exceptions are logged instead of propagating out of the print loop; an error while
            // drawing the image also skips the header and footer.
            try
            {
                // 画图像
                DrawImage(e.Graphics, e.MarginBounds);
                //画文字
                DrawHeaderFooter(e.Graphics, e.MarginBounds);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in printing, {0}.", ex.Message);
            }
        }
        /// <summary>
        /// 绘制页眉和页脚
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="contentRect"></param>
        private void DrawHeaderFooter(Graphics graphics, RectangleF contentRect)
        {
            // The header and footer are drawn only when they have text; their rectangles lie
            // outside MarginBounds, inside the page margins.
            if (header != null && !string.IsNullOrEmpty(header.Text))
            {
                header.Draw(graphics, GetHeaderRect(contentRect, graphics), 1);
            }

            if (footer != null && !string.IsNullOrEmpty(footer.Text))
            {
                footer.Draw(graphics, GetFooterRect(contentRect, graphics), 1);
            }
        }

        /// <summary>
        /// 绘制原始图像
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="contentRect"></param>
        private void DrawImage(Graphics graphics, RectangleF contentRect)
        {
            // The grayscale copy is preferred when the dialog asked for one.
            Image img = printingImgGray != null ? printingImgGray : printingImg;
            if (img == null)
            {
                log.Error("Drawing img is null.");
                return;
            }
            // Converts pixels to hundredths of an inch: a 960 by 480 pixel image at 96 DPI becomes
            // 1000 by 500, i.e. 10 by 5 inches.
            SizeF imageOrignalSize = new SizeF(100.0f * img.Width / ImageDPI, 100.0f * img.Height / ImageDPI);

            // 打印文档中，所有单位都是1/100英寸
            RectangleF destRect = GetImageRect(imageOrignalSize, contentRect);
            // A zero-area rectangle, as returned for an empty image, is skipped rather than drawn.
            if (destRect.Width != 0 && destRect.Height != 0)
            {
                graphics.DrawImage(img, destRect);
            }
        }

        /// <summary>
        /// 原始图像打印矩形
        /// </summary>
        /// <param name="imageSize"></param>
        /// <param name="contentRect"></param>
        /// <returns></returns>
        private RectangleF GetImageRect(SizeF imageSize, RectangleF contentRect)
        {
            if (imageSize.Width == 0 || imageSize.Height == 0)
            {
                return Rectangle.Empty;
            }

            // 铺满整张纸并且不保持原始比例
            if (AppConfig.PrintFitPaper && !AppConfig.PrintKeepRatio)
            {
                // Stretching ignores alignment and may distort the image.
                return contentRect;
            }

            SizeF lastSize = CalcImageSize(imageSize, contentRect);
            RectangleF cRectF = contentRect;
            // The offset is the free space split by alignment: content left 100, width 650 and
            // image width 400 with TopCenter give x = 100 + (650 - 400) / 2 = 225. Alignment
            // values without a case fall back to top-left.
            switch (imageAlignment)
            {
                case ContentAlignment.TopLeft:
                default:
                    return new RectangleF(cRectF.Left, cRectF.Top, lastSize.Width, lastSize.Height);
                case ContentAlignment.TopCenter:
                    return new RectangleF(cRectF.Left + (cRectF.Width - lastSize.Width) / 2, cRectF.Top, lastSize.Width, lastSize.Height);
                case ContentAlignment.TopRight:
                    return new RectangleF(cRectF.Right - lastSize.Width, cRectF.Top, lastSize.Width, lastSize.Height);
                case ContentAlignment.MiddleLeft:
                    return new RectangleF(cRectF.Left, cRectF.Top + (cRectF.Height - lastSize.Height) / 2, lastSize.Width, lastSize.Height);
                case ContentAlignment.MiddleCenter:
                    return new RectangleF(cRectF.Left + (cRectF.Width - lastSize.Width) / 2, cRectF.Top + (cRectF.Height - lastSize.Height) / 2, lastSize.Width, lastSize.Height);
                case ContentAlignment.BottomLeft:
                    return new RectangleF(cRectF.Left, cRectF.Bottom - lastSize.Height, lastSize.Width, lastSize.Height);
                case ContentAlignment.BottomCenter:
                    return new RectangleF(cRectF.Left + (cRectF.Width - lastSize.Width) / 2, cRectF.Bottom - lastSize.Height, lastSize.Width, lastSize.Height);
                case ContentAlignment.BottomRight:
                    return new RectangleF(cRectF.Right - lastSize.Width, cRectF.Bottom - lastSize.Height, lastSize.Width, lastSize.Height);
                case ContentAlignment.MiddleRight:
                    return new RectangleF(cRectF.Right - lastSize.Width, cRectF.Top + (cRectF.Height - lastSize.Height) / 2, lastSize.Width, lastSize.Height);
            }
        }

        /// <summary>
        /// 计算原图的打印大小
        /// </summary>
        /// <param name="imageOrignalSize"></param>
        /// <param name="contentRect"></param>
        /// <returns></returns>
        private SizeF CalcImageSize(SizeF imageOrignalSize, RectangleF contentRect)
        {
            if (imageOrignalSize.Width == 0 || imageOrignalSize.Height == 0)
            {
                return Size.Empty;
            }

            // 铺满整张纸并且不保持原始比例
            if (AppConfig.PrintFitPaper && !AppConfig.PrintKeepRatio)
            {
                return contentRect.Size;
            }

            RectangleF cRectF = contentRect;

            // Without fit-to-paper, an image that already fits keeps its natural size; with
            // fit-to-paper it is scaled up as well as down.
            if (!AppConfig.PrintFitPaper && imageOrignalSize.Width <= cRectF.Width && imageOrignalSize.Height <= cRectF.Height)
            {
                return imageOrignalSize;
            }
            // Width is tried first: 1000 by 500 in a 650 by 900 area gives 650 by 325, which fits.
            float tmpWidth = cRectF.Width;
            float tmpHeight = imageOrignalSize.Height * tmpWidth / imageOrignalSize.Width;

            if (tmpHeight <= cRectF.Height)
            {
                return new SizeF(tmpWidth, tmpHeight);
            }

            // Otherwise height limits: 500 by 1000 in 650 by 900 gives height 900 and width 450.
            tmpHeight = cRectF.Height;
            tmpWidth = imageOrignalSize.Width * tmpHeight / imageOrignalSize.Height;
            return new SizeF(tmpWidth, tmpHeight);
        }

        /// <summary>
        /// 给打印机设置原始设置
        /// </summary>
        private void SetPrintDocument()
        {
            if (printDoc == null || printForm == null)
            {
                return;
            }
            // Paper size is only overridden when the dialog chose one; landscape comes from
            // configuration, not the dialog.
            printDoc.PrinterSettings = printForm.SelectedPrinter;
            if (printForm.SelectedPaperSize!=null)
                printDoc.DefaultPageSettings.PaperSize = printForm.SelectedPaperSize;
            printDoc.DefaultPageSettings.Landscape = AppConfig.PrintLandscape;
            // Margins are entered in millimetres but PrintDocument works in hundredths of an inch;
            // they determine the MarginBounds passed to PrintPage.
            printDoc.DefaultPageSettings.Margins = UnitConverter.MillimeterToPercentInch(printForm.PageMargins);
        }

        /// <summary>
        /// 页眉矩形
        /// </summary>
        /// <param name="contentRect"></param>
        /// <param name="graphics"></param>
        /// <returns></returns>
        private RectangleF GetHeaderRect(RectangleF contentRect, Graphics graphics)
        {
            if (header == null)
            {
                return RectangleF.Empty;
            }

            // The header sits above the content area: with content top 100, a 5 mm margin (about
            // 19.7) and a line height of 15, its top is about 65.3.
            float yMargin = UnitConverter.MillimeterToInch(header.Margin) * 100.0f;
            float txtHeight = header.Font.GetHeight(graphics);
            return new RectangleF(contentRect.Left, contentRect.Top - yMargin - txtHeight, contentRect.Width, txtHeight);
        }

        /// <summary>
        /// 页脚矩形
        /// </summary>
        /// <param name="contentRect"></param>
        /// <param name="graphics"></param>
        /// <returns></returns>
        private RectangleF GetFooterRect(RectangleF contentRect, Graphics graphics)
        {
            if (footer == null)
            {
                return RectangleF.Empty;
            }
            RectangleF cRectF = contentRect;
            float yMargin = UnitConverter.MillimeterToInch(footer.Margin) * 100.0f;
            float txtHeight = footer.Font.GetHeight(graphics);
            // The footer starts below the content bottom plus its margin, mirroring the header.
            return new RectangleF(cRectF.Left, cRectF.Bottom + yMargin, cRectF.Width, txtHeight);
        }
    }
}
