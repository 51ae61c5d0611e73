/*
 * Draws a filled arrow whose tail is the top-left corner of the container's bounds and whose tip
 * is the bottom-right corner. The head size comes from the line-thickness field and the colour
 * from the line-colour field. The outline is cached in arrowPath, which is not serialized. Every
 * change of bounds or location, and every deserialization, rebuilds it through GetArrowPath. Draw
 * and ClickableAt both turn the cached path into a Region, so while the path is null the arrow
 * draws nothing and cannot be clicked.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Zenvitor.ScreenCapture.Drawing.Fields;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing.Containers
{
    [Serializable]
    public class ShapedArrowContainer : DrawableContainer
    {
        [NonSerialized]
        private GraphicsPath arrowPath;

        public ShapedArrowContainer(Surface parent) : base(parent)
        {
            AddField(GetType(), FieldType.LINE_COLOR, Color.Red, true);
            AddField(GetType(), FieldType.LINE_THICKNESS, 2, true);

            Initialize();
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            arrowPath = GetArrowPath();
            Initialize();
        }

        public override void Draw(Graphics graphics, RenderMode renderMode)
        {
            if (arrowPath == null)
            {
                return;
            }

            // Saving and restoring keeps the smoothing and interpolation changes from carrying
            // over into later drawing on the same Graphics.
            GraphicsState state = graphics.Save();
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;

            using (var region = new Region(arrowPath))
            {
                var color = GetFieldValueAsColor(FieldType.LINE_COLOR);
                using (Brush brush = new SolidBrush(color))
                {
                    graphics.FillRegion(brush, region);
                }

                // A one-pixel outline in the fill colour is drawn over the filled region.
                using (var pen = new Pen(color))
                {
                    graphics.DrawPath(pen, arrowPath);
                }
            }

            graphics.Restore(state);
        }

        public override void ApplyBounds(RectangleF newBounds)
        {
            base.ApplyBounds(newBounds);

            arrowPath = GetArrowPath();

            // The surface is invalidated so the arrow is repainted at its new geometry.
            parent.Invalidate();
        }

        public override void OnLocateChanged()
        {
            base.OnLocateChanged();
            arrowPath = GetArrowPath();
        }
        
        public override bool ClickableAt(int x, int y)
        {
            if (arrowPath == null)
            {
                return false;
            }

            using (var region = new Region(arrowPath))
            {
                return region.IsVisible(x, y);
            }
        }

        protected void Initialize()
        {
            if (grippers != null)
            {
                // Leaves only grippers 0 and 4 enabled.
                int[] disableGrippers = { 1, 2, 3, 5, 6, 7 };
                foreach (int i in disableGrippers)
                {
                    grippers[i].Enabled = false;
                }
            }
        }

        private GraphicsPath GetArrowPath()
        {

            RectangleF adjustedBounds = new RectangleF(Left, Top, Width, Height);
            float distance = (float)System.Math.Sqrt((adjustedBounds.Right - adjustedBounds.Left) * (adjustedBounds.Right - adjustedBounds.Left) + (adjustedBounds.Bottom - adjustedBounds.Top) * (adjustedBounds.Bottom - adjustedBounds.Top));
            // A zero length means tail and tip coincide, and the direction terms below would
            // divide by zero.
            if (distance == 0)
            {
                return null;
            }

            float thickness = GetFieldValueAsFloat(FieldType.LINE_THICKNESS);
            if (thickness < 0)
            {
                return null;
            }
            // The head length is three times the thickness, at least 10, and never longer than the
            // arrow itself.
            float headSize = thickness * 3 < 10 ? 10 : thickness * 3;
            if (distance < headSize)
            {
                headSize = distance;
            }
            GraphicsPath path = new GraphicsPath();
            PointF[] points = new PointF[6];
            points[0] = adjustedBounds.Location;
            points[3] = new PointF(adjustedBounds.Right, adjustedBounds.Bottom);
            // points[2] and points[4] are the barbs. Each lies headSize back from the tip along
            // the arrow and headSize/2 to one side, so the head's base is headSize wide. Example:
            // tail (0,0), tip (30,40) and thickness 2 give length 50, headSize 10 and factor 0.1,
            // so points[2] is (20,35) and points[4] is (28,29).
            points[2] = new PointF(points[3].X - headSize / distance / 2 * (2 * points[3].X - 2 * points[0].X - points[0].Y + points[3].Y), points[3].Y - headSize / distance / 2 * (2 * points[3].Y - 2 * points[0].Y + points[0].X - points[3].X));
            points[4] = new PointF(points[3].X - headSize / distance / 2 * (2 * points[3].X - 2 * points[0].X + points[0].Y - points[3].Y), points[3].Y - headSize / distance / 2 * (2 * points[3].Y - 2 * points[0].Y - points[0].X + points[3].X));
            // points[1] and points[5] lie a quarter and three quarters of the way from points[2]
            // to points[4]. That makes the shaft half the head's width where the two meet; with
            // the numbers above they are (22,33.5) and (26,30.5).
            points[1] = new PointF(points[2].X + (points[4].X - points[2].X) / 4f, points[4].Y + (points[2].Y - points[4].Y) * 3f / 4f);
            points[5] = new PointF(points[2].X + (points[4].X - points[2].X) * 3f / 4f, points[4].Y + (points[2].Y - points[4].Y) / 4f);
            // The outline runs from the tail to a shaft side, a barb, the tip, the other barb, the
            // other shaft side and back to the tail, so the shaft tapers to a point at points[0].
            path.AddLines(points);
            path.AddLine(points[5], points[0]);

            return path;
        }
    }
}
