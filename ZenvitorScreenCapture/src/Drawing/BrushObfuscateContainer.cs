/*
 * A freehand brush annotation that blurs the image under its stroke instead of painting a color.
 * DrawContent widens the recorded path by the line thickness into a region and hands it to the
 * BrushBlurFilter at index 0 of Filters. That filter then blurs the part of the bitmap inside both
 * the region and the clip rectangle. ConfigurePreparedFilters keeps the filter's radius equal to
 * the BLUR_RADIUS field. It runs at construction, after deserialization and whenever that field
 * changes on this container. A stroke grows only between mouse down and either mouse up or the
 * pointer leaving the canvas.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    [Serializable]
    class BrushObfuscateContainer : PathContainer
    {
		[NonSerialized]
		private bool drawingFinished = true;
		[NonSerialized]
		static Pen widenPen = new Pen(Color.White);
		
        public BrushObfuscateContainer(Surface parent) : base(parent)
        {
            // Defaults are a blur radius of 6 and a line thickness of 12.
            AddField(GetType(), FieldType.BLUR_RADIUS, 6, true);
            AddField(GetType(), FieldType.LINE_THICKNESS, 12, false);
            InitializeThis();
        }
		
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			// Deserialization does not run the constructor, so the flags, the event hook and the
			// filter setup are redone here.
			InitializeThis();
		}
		
		private void InitializeThis()
		{
			CanMove = false;
			CanDrawOutsideCanvas = false;
			CanCopy = false;
			CanRotate = false;
            // The field is not serialized and comes back false after deserialization, so it is
            // reset to "no stroke in progress".
            drawingFinished = true;
			FieldChanged += new FieldChangedEventHandler(BrushObfuscateContainer_FieldChanged);
			ConfigurePreparedFilters();
			widenPen.DashCap = DashCap.Round;
		}
		
		private void BrushObfuscateContainer_FieldChanged(object sender, FieldChangedEventArgs e)
		{
			// Only radius changes raised by this container reconfigure the filter; other fields
			// are ignored.
			if(sender.Equals(this))
			{
				if(e.Field.FieldType == FieldType.BLUR_RADIUS)
				{
					ConfigurePreparedFilters();
				}
			}
		}
		
		public override void DrawContent(Graphics graphics, Bitmap bmp, RenderMode renderMode, Rectangle clipRectangle) 
		{ 
			// An empty clip area or an empty filter list leaves nothing to draw.
			if (clipRectangle.Width == 0 || clipRectangle.Height == 0 || Filters.Count <= 0)
			{
				return;
			}
			BrushBlurFilter brushObsFilter = Filters[0] as BrushBlurFilter;
			if(brushObsFilter == null)
			{
				return;
			}
            using (GraphicsPath path=new GraphicsPath(freehandPath.PathPoints, freehandPath.PathTypes))
            {
            	int wp = GetFieldValueAsInt(FieldType.LINE_THICKNESS);
            	// A non-positive thickness falls back to 12, the same value as the field default.
            	if(wp <= 0)
            	{
            		wp = 12;
            	}
            	// The thickness is scaled for DPI on the X axis and then by ShowScale as a
            	// percentage. For example, a DPI-scaled value of 12 with ShowScale 150 gives a pen
            	// width of 18.
            	widenPen.Width = DpiProcessor.GetScaledValue(wp, ScaleXY.X) * ShowScale / 100f;
            	Widen(path, widenPen);
            	// The previous draw's region is disposed by the ApplyRegion setter.
            	brushObsFilter.ApplyRegion = new Region(path);
            	// Intersecting the region bounds with clipRectangle limits the blur to the part of
            	// the stroke that is being redrawn.
            	Rectangle regionRectangle = Rectangle.Round(brushObsFilter.ApplyRegion.GetBounds(graphics));
            	regionRectangle.Intersect(clipRectangle);
            	brushObsFilter.Apply(graphics, bmp, regionRectangle, renderMode);
            }
		}
		
		/// <summary>
		/// Empty on purpose: the visible effect comes only from DrawContent.
		/// </summary>
		public override void Draw(Graphics graphics, Bitmap bmp, RenderMode rm)
		{
		}
		
		public override bool ClickableAt(int x, int y)
		{
			return false;
		}
		
		public override bool HandleMouseDown(int mouseX, int mouseY)
		{
			drawingFinished = false;
			return base.HandleMouseDown(mouseX, mouseY);
		}
		
		public override bool HandleMouseMove(int mouseX, int mouseY)
		{
			// Moves made after the stroke ended, or before any mouse down, report handled without
			// extending the path.
			if(drawingFinished)
			{
				return true;
			}
			// Leaving the canvas ends the stroke. Moving back inside does not resume it until the
			// next mouse down.
			if(!parent.CanvasRectangle.Contains(mouseX, mouseY))
			{
				drawingFinished = true;
				return true;
			}
			return base.HandleMouseMove(mouseX,mouseY);
		}

		public override void HandleMouseUp(int mouseX, int mouseY)
		{
			drawingFinished = true;
		}

        /// <summary>
        /// Makes sure we always have a filter and the correct values are set
        /// </summary>
        private void ConfigurePreparedFilters()
        {
        	int prepareSize = GetFieldValueAsInt(FieldType.BLUR_RADIUS);
            if (Filters.Count > 0)
            {
                BrushBlurFilter bf = Filters[0] as BrushBlurFilter;
                if (bf != null)
                {
                	bf.BlurRadius = prepareSize;
                }
				else
				{
					// If index 0 holds some other filter type, every filter is removed so that a
					// fresh blur filter is added below.
					while (Filters.Count > 0)
					{
						RemoveFilter(Filters[0]);
					}
				}
            }
            // Make sure we always have a filter
            if (Filters.Count==0)
            {
                BrushBlurFilter bf = new BrushBlurFilter(this);
                // Make sure they have the right value
                bf.BlurRadius = prepareSize;

                AddFilter(bf);
            }
		}
    }
}
