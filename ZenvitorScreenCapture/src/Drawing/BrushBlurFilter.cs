/*
 * Blurs part of a bitmap and paints the result only inside a clip region. An owning container sets
 * ApplyRegion and then calls Apply with a rectangle. Apply copies the part of that rectangle that
 * lies on the bitmap, box-blurs the copy with BlurRadius, and draws it back clipped to the region.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCaptureImage;
using log4net;

namespace Zenvitor.ScreenCapture.Drawing
{
	[Serializable]
	public class BrushBlurFilter : AbstractFilter
	{
		[NonSerialized] 
		private ILog log = LogManager.GetLogger(typeof(BrushBlurFilter));

		/// <summary>
		/// Default radius. The containers in this program overwrite it from their blur radius
		/// field.
		/// </summary>
		private int blurRadius = 6;

		public int BlurRadius
		{
			get
			{
				return blurRadius;
			}
			set
			{
				blurRadius = value;
			}
		}

        [NonSerialized]
        private Region applyRegion;

        public Region ApplyRegion
        {
            get
            {
                return applyRegion;
            }
            set
            {
                // The filter owns the region it holds. Assigning a new one disposes the previous
                // one, so a replaced region must not be used again.
                if(applyRegion != null)
                {
                    applyRegion.Dispose();
                }
                applyRegion = value;
            }
        }

		public BrushBlurFilter(DrawableContainer parent) : base(parent)
		{
		}

		public override void Apply(Graphics graphics, Bitmap applyBitmap, Rectangle rect, RenderMode renderMode)
		{
			if (applyBitmap == null)
			{
				return;
			}
			// A radius of 0 or 1 is treated as no blur, and nothing is drawn.
			if (BlurRadius < 2)
			{
				return;
			}
			Rectangle drawRectangle = CreateIntersectRectangle(applyBitmap.Size, rect);
			if (drawRectangle.Width == 0 || drawRectangle.Height == 0)
			{
				return;
			}
			GraphicsContainer container = graphics.BeginContainer();
			try
			{
				using (var fastBitmap = FastBitmap.CreateCloneOf(applyBitmap, drawRectangle))
				{
					FastBitmapOperator.ApplyBoxBlur(fastBitmap, BlurRadius);
					// Without a region the blurred copy is discarded and nothing is drawn.
					if(ApplyRegion != null)
					{
						graphics.SetClip(ApplyRegion, CombineMode.Replace);
						fastBitmap.DrawTo(graphics, drawRectangle);
					}
				}
			}
			finally
			{
				// Ending the container restores the clip set above, so it does not affect later
				// drawing.
				graphics.EndContainer(container);
			}
		}
	}
}
