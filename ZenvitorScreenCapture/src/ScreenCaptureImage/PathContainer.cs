using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// A free-hand element: the mouse path while drawing, in surface coordinates. Its bounds follow the path.
    /// </summary>
    [Serializable]
    public abstract class PathContainer : DrawableContainer
    {
        [NonSerialized]
        protected GraphicsPath freehandPath = new GraphicsPath();

        private Point lastPoint;

        protected PathContainer(Surface parent) : base(parent)
        {
            EnableGrippers = false;
        }

        public override Rectangle DrawingBounds
        {
            get
            {
                Rectangle rect = Rectangle.Round(freehandPath.PointCount > 0 ? freehandPath.GetBounds() : Bounds);
                int grow = (int)Math.Ceiling(GetFieldValueAsFloat(Zenvitor.ScreenCapture.Drawing.Fields.FieldType.LINE_THICKNESS) * ShowScale / 100f) + 20;
                rect.Inflate(grow, grow);
                return rect;
            }
        }

        public override bool HandleMouseDown(int mouseX, int mouseY)
        {
            lastPoint = new Point(mouseX, mouseY);
            freehandPath.Reset();
            freehandPath.AddLine(lastPoint, lastPoint);
            UpdateBounds();
            return true;
        }

        public override bool HandleMouseMove(int mouseX, int mouseY)
        {
            Point point = new Point(mouseX, mouseY);
            if (point != lastPoint)
            {
                freehandPath.AddLine(lastPoint, point);
                lastPoint = point;
                UpdateBounds();
                Invalidate();
            }
            return true;
        }

        public override void HandleMouseUp(int mouseX, int mouseY)
        {
            base.HandleMouseUp(mouseX, mouseY);
            Invalidate();
        }

        public override void MoveBy(int dx, int dy)
        {
            using (Matrix matrix = new Matrix())
            {
                matrix.Translate(dx, dy);
                freehandPath.Transform(matrix);
            }
            base.MoveBy(dx, dy);
        }

        public override void ChangedShowScale(float newScale, Point oldCanvasLocation, Point newCanvasLocation)
        {
            float k = newScale / ShowScale;
            using (Matrix matrix = new Matrix())
            {
                matrix.Translate(newCanvasLocation.X, newCanvasLocation.Y);
                matrix.Scale(k, k);
                matrix.Translate(-oldCanvasLocation.X, -oldCanvasLocation.Y);
                freehandPath.Transform(matrix);
            }
            ShowScale = newScale;
            UpdateBounds();
        }

        public override void CloneData(object srcObj)
        {
            base.CloneData(srcObj);
            if (srcObj is PathContainer src && src.freehandPath.PointCount > 0)
            {
                freehandPath = new GraphicsPath(src.freehandPath.PathPoints, src.freehandPath.PathTypes);
            }
        }

        /// <summary>
        /// Makes path the area that the pen's width covers along it, as GraphicsPath.Widen does (libgdiplus lacks
        /// it): a disc at each point and a band along each segment, all turning one way, so that Winding fills
        /// where they overlap.
        /// </summary>
        protected static void Widen(GraphicsPath path, Pen pen)
        {
            PointF[] points = path.PathPoints;
            float r = pen.Width / 2;
            path.Reset();
            path.FillMode = FillMode.Winding;
            PointF[] disc = new PointF[16];
            for (int i = 0; i < points.Length; i++)
            {
                PointF p = points[i], q = points[Math.Max(i - 1, 0)];
                for (int k = 0; k < disc.Length; k++)
                {
                    disc[k] = new PointF(p.X + r * (float)Math.Cos(k * Math.PI / 8), p.Y - r * (float)Math.Sin(k * Math.PI / 8));
                }
                path.AddPolygon(disc);
                float length = (float)Math.Sqrt((p.X - q.X) * (p.X - q.X) + (p.Y - q.Y) * (p.Y - q.Y));
                if (length > 0)
                {
                    float nx = (q.Y - p.Y) * r / length, ny = (p.X - q.X) * r / length;
                    path.AddPolygon(new[] { new PointF(q.X + nx, q.Y + ny), new PointF(p.X + nx, p.Y + ny), new PointF(p.X - nx, p.Y - ny), new PointF(q.X - nx, q.Y - ny) });
                }
            }
        }

        private void UpdateBounds()
        {
            Rectangle rect = Rectangle.Round(freehandPath.GetBounds());
            Left = rect.Left;
            Top = rect.Top;
            Width = rect.Width;
            Height = rect.Height;
        }

        public override bool ClickableAt(int x, int y)
        {
            using (Pen pen = new Pen(Color.White, Math.Max(GetFieldValueAsFloat(Zenvitor.ScreenCapture.Drawing.Fields.FieldType.LINE_THICKNESS), 1) + 6))
            {
                return freehandPath.IsOutlineVisible(x, y, pen);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                freehandPath.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
