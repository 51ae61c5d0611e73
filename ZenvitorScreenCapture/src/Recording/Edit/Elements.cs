using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Zenvitor.ScreenCapture.Recording.Edit
{
    public class LineElement : EditElement
    {
        protected Point End { get { return new Point(Location.X + Width, Location.Y + Height); } }

        protected override void DrawElement(Graphics g)
        {
            using (Pen pen = CreatePen())
            {
                g.DrawLine(pen, Location, End);
            }
        }

        protected virtual Pen CreatePen()
        {
            return new Pen(color, lineWidth) { StartCap = LineCap.Round, EndCap = LineCap.Round };
        }

        public override bool ClickableAt(int x, int y)
        {
            return DistanceToSegment(new Point(x, y), Location, End) <= Tolerance;
        }
    }

    public class ArrowElement : LineElement
    {
        protected override Pen CreatePen()
        {
            Pen pen = new Pen(color, lineWidth) { StartCap = LineCap.Round };
            pen.CustomEndCap = new AdjustableArrowCap(4, 4);
            return pen;
        }
    }

    public class RectangleElement : EditElement
    {
        protected override void DrawElement(Graphics g)
        {
            using (Pen pen = new Pen(color, lineWidth))
            {
                g.DrawRectangle(pen, Bounds);
            }
        }

        public override bool ClickableAt(int x, int y)
        {
            Rectangle outer = Bounds, inner = Bounds;
            outer.Inflate(Tolerance, Tolerance);
            inner.Inflate(-Tolerance, -Tolerance);
            return outer.Contains(x, y) && !inner.Contains(x, y);
        }
    }

    public class EllipseElement : EditElement
    {
        protected override void DrawElement(Graphics g)
        {
            using (Pen pen = new Pen(color, lineWidth))
            {
                g.DrawEllipse(pen, Bounds);
            }
        }

        /// <summary>
        /// Near the outline: the point's scaled distance from the centre is about 1.
        /// </summary>
        public override bool ClickableAt(int x, int y)
        {
            Rectangle b = Bounds;
            double rx = b.Width / 2.0, ry = b.Height / 2.0;
            double dx = x - (b.X + rx), dy = y - (b.Y + ry);
            Func<double, double, double> scaled = (ax, ay) => ax <= 0 || ay <= 0 ? double.MaxValue : dx * dx / (ax * ax) + dy * dy / (ay * ay);
            return scaled(rx + Tolerance, ry + Tolerance) <= 1 && scaled(rx - Tolerance, ry - Tolerance) >= 1;
        }
    }

    /// <summary>
    /// A free-hand stroke through the points the mouse passed.
    /// </summary>
    public class BrushElement : EditElement
    {
        private List<Point> points = new List<Point>();

        public override Point Location
        {
            get { return base.Location; }
            set
            {
                int dx = value.X - base.Location.X, dy = value.Y - base.Location.Y;
                points = points.Select(p => new Point(p.X + dx, p.Y + dy)).ToList();
                base.Location = value;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                if (points.Count == 0)
                {
                    return new Rectangle(Location, Size.Empty);
                }
                int left = points.Min(p => p.X), top = points.Min(p => p.Y);
                return Rectangle.FromLTRB(left, top, points.Max(p => p.X), points.Max(p => p.Y));
            }
        }

        public override void HandleDrawingMouseDown(Point pt)
        {
            points.Add(pt);
        }

        public override void HandleDrawingMouseMove(Point pt)
        {
            points.Add(pt);
        }

        protected virtual Color PenColor { get { return color; } }
        protected virtual int PenWidth { get { return lineWidth; } }

        protected override void DrawElement(Graphics g)
        {
            if (points.Count == 0)
            {
                return;
            }
            using (Pen pen = new Pen(PenColor, PenWidth) { StartCap = LineCap.Round, EndCap = LineCap.Round, LineJoin = LineJoin.Round })
            {
                if (points.Count == 1)
                {
                    g.DrawLine(pen, points[0], new Point(points[0].X + 1, points[0].Y));
                }
                else
                {
                    g.DrawLines(pen, points.ToArray());
                }
            }
        }

        public override bool ClickableAt(int x, int y)
        {
            Point p = new Point(x, y);
            int tolerance = PenWidth / 2 + 3;
            for (int i = 0; i < points.Count; i++)
            {
                if (DistanceToSegment(p, points[i], points[Math.Min(i + 1, points.Count - 1)]) <= tolerance)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// A wide, see-through stroke in the highlight colour.
    /// </summary>
    public class HighlighterElement : BrushElement
    {
        private readonly Color highlightColor = EditConfig.HighlightColor;

        protected override Color PenColor { get { return Color.FromArgb(96, highlightColor); } }
        protected override int PenWidth { get { return lineWidth * 4 + 8; } }
    }

    /// <summary>
    /// Text typed into a RecTextInputForm at the click point. While the input window is open the
    /// element holds the parent's lock: a press on the window's frame drags it, and a press
    /// elsewhere ends the input.
    /// </summary>
    public class TextElement : EditElement
    {
        private readonly Font font = new Font(FontFamily.GenericSansSerif, EditConfig.FontSize, GraphicsUnit.Pixel);
        private RecTextInputForm inputForm;
        private string text = "";
        private StringFormat format = StringFormat.GenericTypographic;
        private int padding;
        private Point dragStart;
        private Point dragFormStart;
        private bool dragging;

        public override bool DrawOnClick { get { return true; } }
        public override bool CanMove { get { return inputForm == null; } }

        public override void Show()
        {
            inputForm = new RecTextInputForm();
            inputForm.EditTextColor = color;
            inputForm.EditTextFont = font;
            padding = inputForm.TextPadding;
            Point screenPos = Parent.PointToScreen(Location);
            inputForm.Location = new Point(screenPos.X - padding, screenPos.Y - padding);
            inputForm.ParentEditRegion = Parent.EditRegion;
            inputForm.Show();
            inputForm.Activate();
            Parent.SetElementLock(this);
        }

        public override void OnParentMouseLeftDown(int x, int y)
        {
            if (inputForm == null)
            {
                return;
            }
            Point screenPos = Parent.PointToScreen(new Point(x, y));
            if (inputForm.Bounds.Contains(screenPos))
            {
                dragging = inputForm.PointInMovingArea(screenPos);
                dragStart = screenPos;
                dragFormStart = inputForm.Location;
            }
            else
            {
                FinishInput();
            }
        }

        public override void OnParentMouseMove(int x, int y)
        {
            if (inputForm != null && dragging)
            {
                Point screenPos = Parent.PointToScreen(new Point(x, y));
                inputForm.Location = new Point(dragFormStart.X + screenPos.X - dragStart.X, dragFormStart.Y + screenPos.Y - dragStart.Y);
            }
        }

        public override void OnParentMouseLeftUp(int x, int y)
        {
            dragging = false;
        }

        /// <summary>
        /// Takes the typed text and closes the window; empty text removes the element.
        /// </summary>
        private void FinishInput()
        {
            text = inputForm.InputedText;
            format = inputForm.StrFormat ?? format;
            Point clientPos = Parent.PointToScreen(Point.Empty);
            Location = new Point(inputForm.Left + padding - clientPos.X, inputForm.Top + padding - clientPos.Y);
            inputForm.DoClose();
            inputForm = null;
            dragging = false;
            Parent.CancelElementLock();
            if (string.IsNullOrEmpty(text))
            {
                Parent.RemoveElement(this, false);
                return;
            }
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Size = Size.Ceiling(g.MeasureString(text, font, PointF.Empty, format));
            }
            Parent.UpdateShow();
        }

        protected override void DrawElement(Graphics g)
        {
            if (inputForm != null || string.IsNullOrEmpty(text))
            {
                return;
            }
            using (Brush brush = new SolidBrush(color))
            {
                g.DrawString(text, font, brush, Location, format);
            }
        }

        public override bool ClickableAt(int x, int y)
        {
            return inputForm == null && Bounds.Contains(x, y);
        }
    }
}
