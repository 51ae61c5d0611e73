/*
 * Draws the image for each item of a menu. A checked menu item shows the checked-box resource
 * instead of its own image. A disabled item is drawn from a grayscale copy of whichever image was
 * chosen. The image is always drawn at a scaled 16x16 size, centred horizontally in the image area
 * and vertically in the item.
 */
namespace Zenvitor.ScreenCapture.Controls
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using log4net;
    using Zenvitor.ScreenCaptureImage;
    using Zenvitor.ScreenCapture.Properties;

    internal class NotifyIconMenuRender : AdvcapMainMenuRender
    {
        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            var img = e.Image;
            var item = e.Item as ToolStripMenuItem;
            if (item != null && (item as ToolStripMenuItem).Checked)
            {
                img = Resources.advcap_ctrl_ichk_checked;
            }
            Image disableImg = null;
            if (!e.Item.Enabled)
            {
                // ApplyEffect returns a new image, which is disposed straight after it is drawn.
                disableImg = ImageOperator.ApplyEffect(img, new GrayscaleEffect());
            }
            if (img != null)
            {
                var imgSz = DpiProcessor.GetScaledSize(16, 16);
                // For example, with an image area starting at x 2 and 24 wide, and an item 22
                // high, the image goes at (2+4, 3).
                Rectangle rc = new Rectangle(e.ImageRectangle.Left + (e.ImageRectangle.Width - imgSz.Width) / 2, (e.Item.Height - imgSz.Height) / 2, imgSz.Width, imgSz.Height);
                if (disableImg != null)
                {
                    e.Graphics.DrawImage(disableImg, rc);
                    disableImg.Dispose();
                }
                else
                    e.Graphics.DrawImage(img, rc);
            }
        }
    }
}
