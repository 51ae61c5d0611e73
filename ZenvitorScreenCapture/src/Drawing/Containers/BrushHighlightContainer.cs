/*
 * Makes a freehand highlighter that darkens the screenshot under the stroke instead of painting
 * over it. The constructor registers thickness and colour fields. Initialize then replaces the
 * filter list with one BrushHighlightFilter that carries the field colour. Deserialization reruns
 * Initialize because neither the flag nor the filter's region is serialized. When rendering,
 * DrawContent builds a region from a copy of the freehand path and gives it to the filter, limited
 * to the repaint area. The mouse handlers keep drawingFinished false only from mouse down until
 * mouse up or leaving the canvas, and the selection border appears only while it is true.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using Zenvitor.ScreenCapture.Drawing.Fields;
using Zenvitor.ScreenCapture.Drawing.Filters;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing.Containers
{
    [Serializable]
    internal class BrushHighlightContainer : PathContainer
    {
        /// <summary>
        /// Shared by every instance; its width sets both the band that DrawContent tints and the
        /// hit area that ClickableAt tests.
        /// </summary>
        [NonSerialized] private static Pen widenPen = new Pen(Color.White, Config.editHightlightBrushWidth);
        [NonSerialized] private bool drawingFinished = true;

        public BrushHighlightContainer(Surface parent) : base(parent)
        {
            AddField(GetType(), FieldType.LINE_THICKNESS, 3, true);
            AddField(GetType(), FieldType.HIGHLIGHT_COLOR, Color.Yellow, true);
            Initialize();
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            Initialize();
        }

        private void Initialize()
        {
            CanMove = false;
            CanDrawOutsideCanvas = false;
            CanCopy = false;
            drawingFinished = true;

            // Removing everything first leaves exactly one filter at index 0, which is where
            // DrawContent looks for it.
            while (Filters.Count > 0)
            {
                Remove(Filters[0]);
            }

            BrushHighlightFilter brushHighlightFilter = new BrushHighlightFilter(this);
            Color highlightColor = GetFieldValueAsColor(FieldType.HIGHLIGHT_COLOR);
            
            // An Empty colour leaves the filter's own yellow default in place.
            if (highlightColor != Color.Empty)
            {
                brushHighlightFilter.HightlightColor = highlightColor;
            }

            Add(brushHighlightFilter);
            
        }

        public override void DrawContent(Graphics graphics, Bitmap bmp, RenderMode renderMode, Rectangle clipRectangle)
        {
            // A zero-size clip has nothing to repaint, so no region is built.
            if (clipRectangle.Width == 0 || clipRectangle.Height == 0)
            {
                return;
            }

            if (Filters.Count > 0)
            {
                BrushHighlightFilter brushHighlightFilter = Filters[0] as BrushHighlightFilter;
                
                if (brushHighlightFilter != null)
                {
                    // Works on a copy that is disposed at the end of the block. The Region built
                    // from it goes to the filter, whose setter disposes the previous region.
                    using (GraphicsPath clonePath = new GraphicsPath(freehandPath.PathPoints, freehandPath.PathTypes))
                    {
                        Widen(clonePath, widenPen);
                        brushHighlightFilter.ApplyRegion = new Region(clonePath);
                        // Only the region's bounds inside the clip rectangle are processed. If the
                        // intersection is empty, the filter's zero-size check skips it.
                        Rectangle applyRect = Rectangle.Round(brushHighlightFilter.ApplyRegion.GetBounds(graphics));
                        applyRect.Intersect(clipRectangle);
                        brushHighlightFilter.Apply(graphics, bmp, applyRect, renderMode);
                    }
                }
            }

            Draw(graphics, renderMode);
        }

        public override void Draw(Graphics graphics, RenderMode rm)
        {
            // The border is held back while a stroke is in progress and outside edit rendering.
            if (drawingFinished && Selected && rm == RenderMode.EDIT)
            {
                DrawSelectionBorder(graphics);
            }
        }

        public override bool ClickableAt(int x, int y)
        {
            return freehandPath.IsOutlineVisible(x, y, widenPen);
        }

        public override bool HandleMouseDown(int mouseX, int mouseY)
        {
            drawingFinished = false;
            return base.HandleMouseDown(mouseX, mouseY);
        }

        public override bool HandleMouseMove(int mouseX, int mouseY)
        {
            if (drawingFinished)
            {
                return true;
            }

            // Leaving the canvas ends the stroke; later moves return early until the next mouse
            // down starts another.
            if (!parent.CanvasRectangle.Contains(mouseX, mouseY))
            {
                drawingFinished = true;
                return true;
            }

            return base.HandleMouseMove(mouseX, mouseY);
        }

        public override void HandleMouseUp(int mouseX, int mouseY)
        {
            drawingFinished = true;
        }
    }
}
