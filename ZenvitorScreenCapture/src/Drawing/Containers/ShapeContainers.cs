using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing.Containers
{
    /// <summary>
    /// Base of the outlined shapes: line colour, thickness and dash style, an optional fill and shadow.
    /// </summary>
    [Serializable]
    public abstract class ShapeContainer : DrawableContainer
    {
        protected ShapeContainer(Surface parent) : base(parent)
        {
            AddField(GetType(), FieldType.LINE_THICKNESS, 2, true);
            AddField(GetType(), FieldType.LINE_COLOR, Color.Red, true);
            AddField(GetType(), FieldType.LINE_STYLE, DashStyle.Solid, true);
            AddField(GetType(), FieldType.SHADOW, false, true);
        }

        protected Pen CreatePen(Color color)
        {
            float width = Math.Max(GetFieldValueAsFloat(FieldType.LINE_THICKNESS), 1f) * ShowScale / 100f;
            Pen pen = new Pen(color, width);
            object style = GetFieldValue(FieldType.LINE_STYLE);
            pen.DashStyle = style == null ? DashStyle.Solid : (DashStyle)Enum.ToObject(typeof(DashStyle), style);
            return pen;
        }

        public override void Draw(Graphics graphics, RenderMode renderMode)
        {
            GraphicsState state = graphics.Save();
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            if (GetFieldValueAsBool(FieldType.SHADOW))
            {
                graphics.TranslateTransform(3, 3);
                DrawShape(graphics, Color.FromArgb(80, Color.Black), true);
                graphics.TranslateTransform(-3, -3);
            }
            DrawShape(graphics, GetFieldValueAsColor(FieldType.LINE_COLOR), false);
            graphics.Restore(state);
        }

        protected abstract void DrawShape(Graphics graphics, Color lineColor, bool shadow);
    }

    [Serializable]
    public class RectangleContainer : ShapeContainer
    {
        public RectangleContainer(Surface parent) : base(parent)
        {
            AddField(GetType(), FieldType.FILL, false, true);
            AddField(GetType(), FieldType.FILL_COLOR, Color.Transparent, true);
        }

        protected override void DrawShape(Graphics graphics, Color lineColor, bool shadow)
        {
            Rectangle rect = Bounds;
            if (GetFieldValueAsBool(FieldType.FILL))
            {
                using (Brush brush = new SolidBrush(shadow ? lineColor : GetFieldValueAsColor(FieldType.FILL_COLOR)))
                {
                    FillShape(graphics, brush, rect);
                }
            }
            using (Pen pen = CreatePen(lineColor))
            {
                DrawOutline(graphics, pen, rect);
            }
        }

        protected virtual void FillShape(Graphics graphics, Brush brush, Rectangle rect)
        {
            graphics.FillRectangle(brush, rect);
        }

        protected virtual void DrawOutline(Graphics graphics, Pen pen, Rectangle rect)
        {
            graphics.DrawRectangle(pen, rect);
        }

        public override bool ClickableAt(int x, int y)
        {
            if (GetFieldValueAsBool(FieldType.FILL))
            {
                return base.ClickableAt(x, y);
            }
            using (GraphicsPath path = new GraphicsPath())
            using (Pen pen = new Pen(Color.White, GetFieldValueAsFloat(FieldType.LINE_THICKNESS) + 8))
            {
                AddOutline(path, Bounds);
                return path.IsOutlineVisible(x, y, pen);
            }
        }

        protected virtual void AddOutline(GraphicsPath path, Rectangle rect)
        {
            path.AddRectangle(rect);
        }
    }

    [Serializable]
    public class EllipseContainer : RectangleContainer
    {
        public EllipseContainer(Surface parent) : base(parent)
        {
        }

        protected override void FillShape(Graphics graphics, Brush brush, Rectangle rect)
        {
            graphics.FillEllipse(brush, rect);
        }

        protected override void DrawOutline(Graphics graphics, Pen pen, Rectangle rect)
        {
            graphics.DrawEllipse(pen, rect);
        }

        protected override void AddOutline(GraphicsPath path, Rectangle rect)
        {
            path.AddEllipse(rect);
        }
    }

    /// <summary>
    /// A straight line from the drag's start (Left, Top) to its end (Left + Width, Top + Height), with the
    /// arrow or dot ends of HEADEND_STYLE.
    /// </summary>
    [Serializable]
    public class LineContainer : ShapeContainer
    {
        public LineContainer(Surface parent) : base(parent)
        {
            AddField(GetType(), FieldType.HEADEND_STYLE, HeadEndStyle.NoneHead, true);
            if (grippers != null)
            {
                foreach (int i in new[] { 1, 2, 3, 5, 6, 7 })
                {
                    grippers[i].Enabled = false;
                }
            }
        }

        protected virtual HeadEndStyle Ends => (HeadEndStyle)Enum.ToObject(typeof(HeadEndStyle), GetFieldValue(FieldType.HEADEND_STYLE) ?? 0);

        protected override void DrawShape(Graphics graphics, Color lineColor, bool shadow)
        {
            using (Pen pen = CreatePen(lineColor))
            {
                float head = Math.Max(3f, 8f / Math.Max(pen.Width, 1f));
                HeadEndStyle ends = Ends;
                if (ends == HeadEndStyle.StartArrow || ends == HeadEndStyle.BothArrow)
                {
                    pen.CustomStartCap = new AdjustableArrowCap(head / 1.5f, head);
                }
                if (ends == HeadEndStyle.EndArrow || ends == HeadEndStyle.BothArrow)
                {
                    pen.CustomEndCap = new AdjustableArrowCap(head / 1.5f, head);
                }
                if (ends == HeadEndStyle.StartDot || ends == HeadEndStyle.BothDot)
                {
                    pen.StartCap = LineCap.RoundAnchor;
                }
                if (ends == HeadEndStyle.EndDot || ends == HeadEndStyle.BothDot)
                {
                    pen.EndCap = LineCap.RoundAnchor;
                }
                graphics.DrawLine(pen, Left, Top, Left + Width, Top + Height);
            }
        }

        public override bool ClickableAt(int x, int y)
        {
            using (GraphicsPath path = new GraphicsPath())
            using (Pen pen = new Pen(Color.White, GetFieldValueAsFloat(FieldType.LINE_THICKNESS) + 8))
            {
                path.AddLine(Left, Top, Left + Width, Top + Height);
                return path.IsOutlineVisible(x, y, pen);
            }
        }
    }

    /// <summary>
    /// The older editor's arrow: a line whose heads the ARROWHEADS field chooses.
    /// </summary>
    [Serializable]
    public class ArrowContainer : LineContainer
    {
        public enum ArrowHeadCombination { NONE, START_POINT, END_POINT, BOTH }

        public ArrowContainer(Surface parent) : base(parent)
        {
            AddField(GetType(), FieldType.ARROWHEADS, ArrowHeadCombination.END_POINT, true);
        }

        protected override HeadEndStyle Ends
        {
            get
            {
                switch ((ArrowHeadCombination)Enum.ToObject(typeof(ArrowHeadCombination), GetFieldValue(FieldType.ARROWHEADS) ?? 0))
                {
                    case ArrowHeadCombination.START_POINT: return HeadEndStyle.StartArrow;
                    case ArrowHeadCombination.END_POINT: return HeadEndStyle.EndArrow;
                    case ArrowHeadCombination.BOTH: return HeadEndStyle.BothArrow;
                    default: return HeadEndStyle.NoneHead;
                }
            }
        }
    }

    /// <summary>
    /// A free-hand stroke in the line colour and thickness.
    /// </summary>
    [Serializable]
    public class FreehandContainer : PathContainer
    {
        public FreehandContainer(Surface parent) : base(parent)
        {
            AddField(GetType(), FieldType.LINE_THICKNESS, 3, true);
            AddField(GetType(), FieldType.LINE_COLOR, Color.Red, true);
        }

        protected virtual Pen CreatePen()
        {
            return new Pen(GetFieldValueAsColor(FieldType.LINE_COLOR), Math.Max(GetFieldValueAsFloat(FieldType.LINE_THICKNESS), 1f) * ShowScale / 100f)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
                LineJoin = LineJoin.Round
            };
        }

        public override void Draw(Graphics graphics, RenderMode renderMode)
        {
            if (freehandPath.PointCount < 2)
            {
                return;
            }
            GraphicsState state = graphics.Save();
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = CreatePen())
            {
                graphics.DrawPath(pen, freehandPath);
            }
            graphics.Restore(state);
            if (Selected && renderMode == RenderMode.EDIT)
            {
                DrawSelectionBorder(graphics);
            }
        }
    }

    /// <summary>
    /// A free-hand stroke that ends in an arrow head.
    /// </summary>
    [Serializable]
    public class CurveArrowContainer : FreehandContainer
    {
        public CurveArrowContainer(Surface parent) : base(parent)
        {
        }

        protected override Pen CreatePen()
        {
            Pen pen = base.CreatePen();
            float head = Math.Max(3f, 8f / Math.Max(pen.Width, 1f));
            pen.CustomEndCap = new AdjustableArrowCap(head / 1.5f, head);
            return pen;
        }
    }

    /// <summary>
    /// A rectangle that blurs, pixelates or highlights the image under it.
    /// </summary>
    [Serializable]
    public class FilterContainer : DrawableContainer
    {
        public enum PreparedFilter { BLUR, PIXELIZE, HIGHLIGHT }

        public FilterContainer(Surface parent) : this(parent, PreparedFilter.BLUR)
        {
        }

        public FilterContainer(Surface parent, PreparedFilter preparedFilter) : base(parent)
        {
            CanRotate = false;
            // The kind comes from the tool that draws the element, so it stays out of the shared fields.
            AddField(GetType(), FieldType.PREPARED_FILTER_OBFUSCATE, preparedFilter, false);
            AddField(GetType(), FieldType.BLUR_RADIUS, 6, true);
            AddField(GetType(), FieldType.PIXEL_SIZE, 8, true);
            AddField(GetType(), FieldType.HIGHLIGHT_COLOR, Color.Yellow, true);
        }

        public override bool HasFilters => true;

        public override void DrawContent(Graphics graphics, Bitmap bmp, RenderMode renderMode, Rectangle clipRectangle)
        {
            Rectangle rect = Rectangle.Intersect(Bounds, clipRectangle);
            if (bmp != null && rect.Width > 0 && rect.Height > 0)
            {
                ApplyFilter(graphics, bmp, rect, renderMode);
            }
            base.DrawContent(graphics, bmp, renderMode, clipRectangle);
        }

        private void ApplyFilter(Graphics graphics, Bitmap bmp, Rectangle rect, RenderMode renderMode)
        {
            switch ((PreparedFilter)Enum.ToObject(typeof(PreparedFilter), GetFieldValue(FieldType.PREPARED_FILTER_OBFUSCATE)))
            {
                case PreparedFilter.PIXELIZE:
                    BrushPixelateFilter pixelate = new BrushPixelateFilter(this) { PixelSize = GetFieldValueAsInt(FieldType.PIXEL_SIZE), ApplyRegion = new Region(rect) };
                    pixelate.Apply(graphics, bmp, rect, renderMode);
                    pixelate.ApplyRegion = null;
                    break;
                case PreparedFilter.HIGHLIGHT:
                    BrushHighlightFilter highlight = new BrushHighlightFilter(this) { HightlightColor = GetFieldValueAsColor(FieldType.HIGHLIGHT_COLOR), ApplyRegion = new Region(rect) };
                    highlight.Apply(graphics, bmp, rect, renderMode);
                    highlight.ApplyRegion = null;
                    break;
                default:
                    BrushBlurFilter blur = new BrushBlurFilter(this) { BlurRadius = GetFieldValueAsInt(FieldType.BLUR_RADIUS), ApplyRegion = new Region(rect) };
                    blur.Apply(graphics, bmp, rect, renderMode);
                    blur.ApplyRegion = null;
                    break;
            }
        }

        public override void Draw(Graphics graphics, RenderMode renderMode)
        {
            if (Selected && renderMode == RenderMode.EDIT)
            {
                DrawSelectionBorder(graphics);
            }
        }
    }
}
