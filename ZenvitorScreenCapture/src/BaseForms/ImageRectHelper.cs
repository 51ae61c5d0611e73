/*
 * Draws a skin image stretched to fill a target rectangle while keeping its border margins
 * unscaled, like nine-slice scaling; the center of the image is never copied. The class also holds
 * ContentAlignment masks that group alignments by row or column.
 */
using System.Drawing;

namespace Zenvitor.ScreenCapture.BaseForms
{
    internal static class ImageRectHelper
    {
        /// <summary>
        /// lr is read as four margins rather than as a rectangle: lr.X is the left width, lr.Y the
        /// top height, lr.Width the right width and lr.Height the bottom height, in both the image
        /// and r. r must be at least lr.X + lr.Width wide and lr.Y + lr.Height tall for the
        /// stretched edges to have positive size.
        /// </summary>
        public static void DrawRect(Graphics g, Bitmap img, Rectangle r, Rectangle lr, int radus,int lradus)
        {
            // A null image draws nothing; g is not checked.
            if (img == null) { return; }
            int srcX = 0;
            int srcY = 0;
            int destX = r.X;
            int destY = r.Y;
            // Corners are copied at their own size. For example, a 30x30 image with all margins 10
            // drawn into r (0,0,200,100) puts this corner at (0,0,10,10), stretches the left edge
            // to (0,10,10,80) and stretches the top edge to (10,0,180,10).
            var src = new Rectangle(srcX, srcY, lr.X, lr.Y);
            var dst = new Rectangle(destX, destY, lr.X, lr.Y);
            g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
            // When both radius values are positive, a lradus-square piece just inside each image
            // corner is scaled to a radus square just inside the matching corner of r. With lradus
            // 4 and radus 8 in the example, this maps (10,10,4,4) to (10,10,8,8).
            if (radus > 0 && lradus > 0) {
                src = new Rectangle(srcX + lr.X, srcY + lr.Y, lradus, lradus);
                dst = new Rectangle(destX + lr.X, destY + lr.Y, radus, radus);
                g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
            }

            src = new Rectangle(srcX, srcY + img.Height - lr.Height, lr.X, lr.Height);
            dst = new Rectangle(destX, destY + r.Height - lr.Height, lr.X, lr.Height);
            g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
            if (radus > 0 && lradus > 0)
            {
                src = new Rectangle(srcX + lr.X, srcY + img.Height - lr.Height - lradus, lradus, lradus);
                dst = new Rectangle(destX + lr.X, destY + r.Height - lr.Height - radus, radus, radus);
                g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
            }

            src = new Rectangle(srcX, srcY + lr.Y, lr.X, img.Height - lr.Y - lr.Height);
            dst = new Rectangle(destX, destY + lr.Y, lr.X, r.Height - lr.Y - lr.Height);
            g.DrawImage(img, dst, src, GraphicsUnit.Pixel);

            src = new Rectangle(srcX + lr.X, srcY, img.Width - lr.X - lr.Width, lr.Y);
            dst = new Rectangle(destX + lr.X, destY, r.Width - lr.X - lr.Width, lr.Y);
            g.DrawImage(img, dst, src, GraphicsUnit.Pixel);

            src = new Rectangle(srcX + img.Width - lr.Width, srcY, lr.Width, lr.Y);
            dst = new Rectangle(destX + r.Width - lr.Width, destY, lr.Width, lr.Y);
            g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
            if (radus > 0 && lradus > 0)
            {
                // Offsets step back from the right margin by the piece size, so in the example the
                // source is (16,10,4,4) and the destination is (182,10,8,8).
                src = new Rectangle(srcX + img.Width - lr.Width - lradus, srcY + lr.Y, lradus, lradus);
                dst = new Rectangle(destX + r.Width - lr.Width - radus, destY + lr.Y, radus, radus);
                g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
            }

            src = new Rectangle(srcX + img.Width - lr.Width, srcY + lr.Y, lr.Width, img.Height - lr.Y - lr.Height);
            dst = new Rectangle(destX + r.Width - lr.Width, destY + lr.Y, lr.Width, r.Height - lr.Y - lr.Height);
            g.DrawImage(img, dst, src, GraphicsUnit.Pixel);


            src = new Rectangle(srcX + img.Width - lr.Width, srcY + img.Height - lr.Height, lr.Width, lr.Height);
            dst = new Rectangle(destX + r.Width - lr.Width, destY + r.Height - lr.Height, lr.Width, lr.Height);
            g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
            if (radus > 0 && lradus > 0)
            {
                src = new Rectangle(srcX + img.Width - lr.Width - lradus, srcY + img.Height - lr.Height - lradus, lradus, lradus);
                dst = new Rectangle(destX + r.Width - lr.Width - radus, destY + r.Height - lr.Height - radus, radus, radus);
                g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
            }

            src = new Rectangle(srcX + lr.X, srcY + img.Height - lr.Height, img.Width - lr.X - lr.Width, lr.Height);
            dst = new Rectangle(destX + lr.X, destY + r.Height - lr.Height, r.Width - lr.X - lr.Width, lr.Height);
            g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
        }
        /// <summary>
        /// Each mask ORs the three ContentAlignment flags of one column or row, so a nonzero result
        /// of alignment &amp; mask tells whether an alignment lies there.
        /// </summary>
        public static ContentAlignment anyRight = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
        public static ContentAlignment anyTop = ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight;
        public static ContentAlignment anyBottom = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;
        public static ContentAlignment anyCenter = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
        public static ContentAlignment anyMiddle = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;
    }
}
