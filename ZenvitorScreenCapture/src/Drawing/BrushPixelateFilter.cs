/*
 * Pixelates a rectangle of a bitmap and draws it through a clip region set by the owning brush
 * container. Apply first limits the block size to what fits in the part of the rectangle that lies
 * on the bitmap. It then mixes colors between a copy of the area and the bitmap itself in blocks
 * of that size. Finally it draws the copy back clipped to ApplyRegion, inside a saved graphics
 * container.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCaptureImage;
using log4net;

namespace Zenvitor.ScreenCapture.Drawing
{
	[Serializable]
	public class BrushPixelateFilter : AbstractFilter
	{
		[NonSerialized] 
		private ILog log = LogManager.GetLogger(typeof(BrushPixelateFilter));
		/// <summary>
		/// Default block size. The pixelate container overwrites it from its PIXEL_SIZE field.
		/// </summary>
		private int pixelSize = 4;
        [NonSerialized]
        private Region applyRegion;

		public int PixelSize
		{
			get
			{
				return pixelSize;
			}
			set
			{
				pixelSize = value;
			}
		}

        public Region ApplyRegion
        {
            get
            {
                return applyRegion;
            }
            set
            {
                // The filter owns its region: a new assignment disposes the old one, so a replaced
                // region must not be reused.
                if(applyRegion != null)
                {
                    applyRegion.Dispose();
                }
                applyRegion = value;
            }
        }

        public BrushPixelateFilter(DrawableContainer parent) : base(parent)
		{
		}

		public override void Apply(Graphics graphics, Bitmap applyBitmap, Rectangle rect, RenderMode renderMode)
		{
			if (applyBitmap == null)
			{
				return;
			}

			Rectangle drawRectangle = CreateIntersectRectangle(applyBitmap.Size, rect);
			// Makes no sense to pixelate with pixelSize < 2, would be the same as no pixelation
			int pixelSize = Math.Min(PixelSize, Math.Min(drawRectangle.Width, drawRectangle.Height));
			if (pixelSize < 2)
			{
				return;
			}
			
			GraphicsContainer container = graphics.BeginContainer();
			try
			{
				using (var fastBitmap = FastBitmap.CreateCloneOf(applyBitmap, rect))
				{
					using(var targetFastBitmap=FastBitmap.Create(applyBitmap, rect))
					{
						// Pixelate it
						FastBitmap.MixColors(fastBitmap, targetFastBitmap, pixelSize);
					}
					// With no region set, nothing is drawn.
					if(ApplyRegion != null)
					{
                        // Make sure the filter is only working in the region
                        graphics.SetClip(ApplyRegion, CombineMode.Replace);

						// Draw the pixelated bitmap
						fastBitmap.DrawTo(graphics, rect.Location);
					}
				}
			}
			finally
			{
				// Restores the clip and other graphics state changed above.
				graphics.EndContainer(container);
			}
		}
	}
}
