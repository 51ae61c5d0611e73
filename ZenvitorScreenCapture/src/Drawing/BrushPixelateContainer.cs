/*
 * A freehand brush annotation that pixelates the image under its stroke. DrawContent widens the
 * recorded path by the line thickness into a region and hands it to the BrushPixelateFilter at
 * index 0 of Filters. That filter redraws the covered part of the bitmap in blocks of PixelSize.
 * InitializeThis runs from the constructor and after deserialization, empties Filters and rebuilds
 * the filter from the PIXEL_SIZE field. Later changes to that field on this container only update
 * the filter's PixelSize. A stroke grows only between mouse down and mouse up, or until the
 * pointer leaves the canvas.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    [Serializable]
    public class BrushPixelateContainer : PathContainer
    {
        [NonSerialized]
		private bool drawingFinished = true;
		[NonSerialized]
		static Pen widenPen = new Pen(Color.White);
		
        public BrushPixelateContainer(Surface parent) : base(parent)
        {
            // Defaults are a pixel size of 4 and a line thickness of 12.
            AddField(GetType(), FieldType.PIXEL_SIZE, 4, true);
            AddField(GetType(), FieldType.LINE_THICKNESS, 12, false);
            InitializeThis();
        }
		
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			// Deserialization skips the constructor, so the flags, the handler and the filter are
			// set up again here.
			InitializeThis();
		}
		
		private void InitializeThis()
		{
			CanMove = false;
			CanDrawOutsideCanvas = false;
			CanCopy = false;
			CanRotate = false;
			
			// When the surface is de-serialized, the filters are serialized too!
			// But in the wrong order, making sure we re-apply them is the solution!
			Filters.Clear();
			// Filters was just emptied, so the call below always creates a new filter with the
			// current PIXEL_SIZE.
			FieldChanged += new FieldChangedEventHandler(PixelateContainer_FieldChanged);
			ConfigurePreparedFilters();
		}
		
		private void PixelateContainer_FieldChanged(object sender, FieldChangedEventArgs e)
		{
			if(sender.Equals(this))
			{
				// Only pixel size changes from this container reach the filter; thickness is read
				// fresh at each draw instead.
				if(e.Field.FieldType == FieldType.PIXEL_SIZE)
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
			BrushPixelateFilter brushObsFilter = Filters[0] as BrushPixelateFilter;
			if(brushObsFilter == null)
			{
				return;
			}
            using (GraphicsPath path=new GraphicsPath(freehandPath.PathPoints, freehandPath.PathTypes))
            {
            	int wp = GetFieldValueAsInt(FieldType.LINE_THICKNESS);
            	// A non-positive thickness falls back to 12, matching the field default.
            	if(wp <= 0)
            	{
            		wp = 12;
            	}
            	// The width is the DPI-scaled thickness times ShowScale percent. For example, 12
            	// at ShowScale 50 gives a 6-unit-wide stroke region.
            	widenPen.Width = DpiProcessor.GetScaledValue(wp, ScaleXY.X) * ShowScale / 100f;
            	Widen(path, widenPen);
            	// The setter disposes the region from the previous draw.
            	brushObsFilter.ApplyRegion = new Region(path);
            	// Only the part of the stroke's bounds inside clipRectangle is pixelated.
            	Rectangle regionRectangle = Rectangle.Round(brushObsFilter.ApplyRegion.GetBounds(graphics));
            	regionRectangle.Intersect(clipRectangle);
            	brushObsFilter.Apply(graphics, bmp, regionRectangle, renderMode);
            }
		}
		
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
			// Moves made after the stroke ended, or before a mouse down, are reported handled
			// without adding points.
			if(drawingFinished)
			{
				return true;
			}
			// Leaving the canvas ends the stroke until the next mouse down.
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
        	int prepareSize = GetFieldValueAsInt(FieldType.PIXEL_SIZE);
            if (Filters.Count > 0)
            {
                BrushPixelateFilter pf = Filters[0] as BrushPixelateFilter;
                if (pf != null)
                {
                	pf.PixelSize = prepareSize;
                }
				else
				{
					// If index 0 is another filter type, all filters are dropped so a pixelate
					// filter is added below.
					while (Filters.Count > 0)
					{
						RemoveFilter(Filters[0]);
					}
				}
            }
            // Make sure we always have a filter!
            if (Filters.Count==0)
            {
                BrushPixelateFilter pf = new BrushPixelateFilter(this);
                // Make sure they have the right value
                pf.PixelSize = prepareSize;
                AddFilter(pf);
            }
		}
    }
}
