/*
 * Caps the colour of every pixel that lies inside ApplyRegion at the highlight colour, so the area
 * looks as if a highlighter pen went over it. Apply copies the requested rectangle of the bitmap
 * into a fast bitmap. It walks every pixel and lowers any of the first three colour bytes that is
 * above the matching R, G or B of HightlightColor. It then draws the changed copy back onto the
 * graphics. Apply does nothing until a region has been set through ApplyRegion.
 */
using System;
using System.Drawing;

using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    [Serializable]
    class BrushHighlightFilter : AbstractFilter
    {
        /// <summary>
        /// Not serialized, so a deserialized filter has no region and Apply returns at once until a
        /// new region is assigned.
        /// </summary>
        [NonSerialized]
        private Region applyRegion;

        public BrushHighlightFilter(DrawableContainer parent)
            : base(parent)
        {
            HightlightColor = Color.Yellow;
        }

        public Color HightlightColor { get; set; }

        public Region ApplyRegion
        {
            get
            {
                return applyRegion;
            }
            set
            {
                // The setter takes ownership of regions: the previously held region is disposed
                // before the new one is stored.
                if (applyRegion != null)
                {
                    applyRegion.Dispose();
                }
                applyRegion = value;
            }
        }

        public Point ImageLocationOnGraphics { get; set; }

        /// <summary>
        /// Draws nothing if there is no bitmap, no region or an empty rectangle.
        /// </summary>
        public override void Apply(Graphics graphics, Bitmap applyBitmap, Rectangle rect, RenderMode renderMode)
        {
            if (applyBitmap == null || ApplyRegion == null)
            {
                return;
            }
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }
            using (IFastBitmap fastBitmap = FastBitmap.CreateCloneOf(applyBitmap, rect))
            {
                // Each pixel is tested at its position offset by the rectangle's top-left. With
                // the rectangle at (50,20), pixel (3,4) is tested at (53,24).
                Point topLeft = rect.Location;

                // One reusable buffer receives each pixel's colour bytes, so the loop does not
                // allocate per pixel.
                byte[] color = new byte[4];
                for (int y = fastBitmap.Top; y < fastBitmap.Bottom; ++y)
                {
                    for (int x = fastBitmap.Left; x < fastBitmap.Right; ++x)
                    {
                        Point clientPoint = new Point(x, y);
                        clientPoint.Offset(topLeft);
                        if (ApplyRegion.IsVisible(clientPoint))
                        {
                            fastBitmap.GetColorAt(x, y, color);
                            // Each byte becomes the smaller of itself and the highlight channel.
                            // With yellow (255, 255, 0), bytes 200, 100, 180 become 200, 100, 0,
                            // so only the third channel is forced down.
                            if (color[0] > HightlightColor.R)
                            {
                                color[0] = HightlightColor.R;
                            }
                            if (color[1] > HightlightColor.G)
                            {
                                color[1] = HightlightColor.G;
                            }
                            if (color[2] > HightlightColor.B)
                            {
                                color[2] = HightlightColor.B;
                            }
                            fastBitmap.SetColorAt(x, y, color);
                        }
                    }
                }
                // Only the pixels inside the region were changed; the whole rectangle is drawn
                // back, so pixels outside the region are redrawn unchanged.
                fastBitmap.DrawTo(graphics, rect);
            }
        }
    }
}
