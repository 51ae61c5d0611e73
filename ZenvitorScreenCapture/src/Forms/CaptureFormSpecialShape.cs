/*
 * Captures a shaped area by dragging. A left press anchors one corner, moving drags the opposite
 * corner, and releasing with a nonzero width and height accepts; a right release cancels. On each
 * move during a drag, UpdateSelectedRegion builds the outline chosen by CaptureShape inside the
 * dragged rectangle (rounded rectangle, ellipse, triangle, diamond or plain rectangle) and
 * rebuilds SelectedRegion from it. While the button is held, OnPaint fills that region with the
 * original image and strokes its outline. The zoomer label shows the drag size while dragging and
 * the cursor position otherwise.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Capture;
using Zenvitor.ScreenCaptureImage;
namespace Zenvitor.ScreenCapture.Forms
{
    public class CaptureFormSpecialShape : CaptureForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 3-pixel pen for the shape outline.
        /// </summary>
        private Pen regionBorderPen = new Pen(Color.FromArgb(255, 84, 170, 212), 3f);
        /// <summary>
        /// Pen for the bounding box around non-rectangular shapes; DrawSelectedRectBorder changes
        /// its colour and dash style each time it draws.
        /// </summary>
        private Pen selectedRectBorderPen = new Pen(Color.FromArgb(255, 84, 170, 212), 1f);
        /// <summary>
        /// Texture brush over orginalImage, so the filled region shows the captured pixels.
        /// </summary>
        private Brush regionBrush;
        /// <summary>
        /// Drag rectangle anchored at the press point; its width and height become negative when
        /// the drag goes left or up.
        /// </summary>
        private Rectangle selectedRect;
        /// <summary>
        /// Outline built by the last UpdateSelectedRegion, or null when the rectangle has a zero
        /// side.
        /// </summary>
        private GraphicsPath selectedShapePath;
        /// <summary>
        /// Shape built inside the dragged rectangle; any value without its own case is drawn as a
        /// plain rectangle.
        /// </summary>
        public SpecialCaptureShape CaptureShape
        {
            get;
            set;
        }
        /// <summary>
        /// Region inside selectedShapePath, or null when there is no path; it is replaced on every
        /// drag move.
        /// </summary>
        public Region SelectedRegion
        {
            get;
            private set;
        }
        public CaptureFormSpecialShape(CaptureSurface surf)
            : base(surf)
        {
            this.InitializeComponent();
            this.SetBoundsToWholeScreen();

            this.InitializeCrossLine();
            this.InitializeZoomer();

            // Relies on the base constructor having set orginalImage.
            this.regionBrush = new TextureBrush(this.orginalImage);

            this.CaptureShape = SpecialCaptureShape.SimpleRect;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                this.mouseIsDown = true;
                // The anchor comes from the event's client location and also becomes the
                // rectangle's location, which resets the drag origin on each left press.
                this.mouseDownPosition = e.Location;
                this.selectedRect.Location = this.mouseDownPosition;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                if (this.mouseIsDown)
                {
                    this.mouseIsDown = false;
                    // A click without dragging leaves the width or height at 0, so it does not
                    // accept; the button is simply released.
                    if (this.selectedRect.Width != 0 && this.selectedRect.Height != 0)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right release cancels even in the middle of a drag.
                this.DialogResult = DialogResult.Cancel;
            }

            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            this.mouseMovePos = this.GetCursorLocation();

            // Coordinate fixing is applied only during a drag, and before the conversion below.
            if (this.mouseIsDown && this.fixMouse)
            {
                this.FixMouseCoordinates(ref this.mouseMovePos);
            }

            this.mouseMovePos = this.GetLocationRelativeToScreenBounds(this.mouseMovePos);

            //标线
            if (!this.cursorPos.Equals(this.mouseMovePos))
            {
                this.cursorPos = this.mouseMovePos;

                this.VerifyZoomAnimation(this.cursorPos, this.selectedRect, true);

                if (this.mouseIsDown)
                {
                    // The size is measured from the anchor: a press at (100,100) with the cursor
                    // at (60,130) gives width -40 and height 30.
                    this.selectedRect.Width = this.cursorPos.X - this.mouseDownPosition.X;
                    this.selectedRect.Height = this.cursorPos.Y - this.mouseDownPosition.Y;
                    this.UpdateSelectedRegion();
                }

                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            Rectangle clipRect = e.ClipRectangle;

            GraphicsState graphicsState = graphics.Save();

            graphics.DrawImage(this.backgroundImage, clipRect, clipRect, GraphicsUnit.Pixel);

            // The selection is painted only during a drag; once the button is released, just the
            // background, cross line and zoomer remain.
            if (this.mouseIsDown)
            {
                //选中区域
                if (this.SelectedRegion != null && this.regionBrush != null)
                {
                    graphics.SmoothingMode = SmoothingMode.HighSpeed;
                    graphics.FillRegion(this.regionBrush, this.SelectedRegion);
                }
                if (this.selectedShapePath != null && this.regionBorderPen != null)
                {
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                    graphics.DrawPath(this.regionBorderPen, this.selectedShapePath);
                }
            }

            //标线
            if (this.crossLine != null)
            {
                this.crossLine.Draw(graphics, this.cursorPos);
            }

            //鼠标缩放
            if (this.zoomer != null && this.zoomAnimator != null)
            {
                if (this.mouseIsDown)
                {
                    // During a drag the label shows the raw size, for example "-40 x 30", so a
                    // negative value means the drag went left or up.
                    this.zoomer.Draw(graphics, this.cursorPos, this.zoomAnimator.Current, string.Format("{0} x {1}", this.selectedRect.Width, this.selectedRect.Height));
                }
                else
                {
                    this.zoomer.Draw(graphics, this.cursorPos, this.zoomAnimator.Current, string.Format("{0}, {1}", this.cursorPos.X, this.cursorPos.Y));
                }
            }

            // A plain rectangle's outline already is the box, so the dashed bounding box is only
            // drawn for the other shapes.
            if (this.CaptureShape != SpecialCaptureShape.SimpleRect)
            {
                this.DrawSelectedRectBorder(graphics);
            }

            graphics.Restore(graphicsState);
        }

        private void DrawSelectedRectBorder(Graphics graphics)
        {
            // Only drawn when both sides are positive, so a drag to the left or up shows no
            // bounding box.
            if (this.selectedRect.Width > 0 && this.selectedRect.Height > 0 && this.selectedRectBorderPen != null)
            {
                // A solid white pass followed by a dashed blue pass over the same rectangle gives
                // a two-tone dashed line. The pen is reset to solid white on the next call.
                this.selectedRectBorderPen.Color = Color.White;
                this.selectedRectBorderPen.DashStyle = DashStyle.Solid;
                graphics.DrawRectangle(this.selectedRectBorderPen, this.selectedRect);

                this.selectedRectBorderPen.Color = Color.FromArgb(255, 84, 170, 212);
                this.selectedRectBorderPen.DashStyle = DashStyle.Dash;
                graphics.DrawRectangle(this.selectedRectBorderPen, this.selectedRect);
            }
        }

        private void UpdateSelectedRegion()
        {
            // The raw drag rectangle, which may have a negative width or height, goes through
            // GuiRectangle.GetGuiRectangle before any shape is built from it.
            Rectangle guiRect = GuiRectangle.GetGuiRectangle(this.selectedRect.Left, this.selectedRect.Top, this.selectedRect.Width, this.selectedRect.Height);
            // The old path and region are disposed before new ones are made, since this runs on
            // every drag move.
            if (this.selectedShapePath != null)
            {
                this.selectedShapePath.Dispose();
            }
            if (this.SelectedRegion != null)
            {
                this.SelectedRegion.Dispose();
            }
            switch (this.CaptureShape)
            {
                case SpecialCaptureShape.RoundedRect:
                    this.selectedShapePath = GetRoundRectangleFromRectangle(guiRect);
                    break;
                case SpecialCaptureShape.Ellipse:
                    this.selectedShapePath = GetEllipseFromRectangle(guiRect);
                    break;
                case SpecialCaptureShape.Triangle:
                    this.selectedShapePath = GetTriangleFromRectangle(guiRect);
                    break;
                case SpecialCaptureShape.Diamond:
                    this.selectedShapePath = GetDiamondFromRectangle(guiRect);
                    break;
                default:
                    this.selectedShapePath = GetRectangleFromRectangle(guiRect);
                    break;
            }
            // A null path, from a zero-sized rectangle, leaves no region, so OnPaint fills
            // nothing.
            this.SelectedRegion = this.selectedShapePath == null ? null : new Region(this.selectedShapePath);
        }

        #region Shapes

        private static GraphicsPath GetRoundRectangleFromRectangle(Rectangle rect)
        {
            // Rectangles with a side of 2 pixels or less fall back to a plain rectangle; so do the
            // ellipse, triangle and diamond builders below.
            if (rect.Width <= 2 || rect.Height <= 2)
            {
                return GetRectangleFromRectangle(rect);
            }
            else
            {
                // r is 20 when both sides exceed 40, otherwise half the shorter side: 100x50 gives
                // 20 and 30x100 gives 15.
                int r = rect.Width > 40 && rect.Height > 40 ? 20 : Math.Min(rect.Width, rect.Height) / 2;
                return RoundedRectangle.Create2(rect.Left, rect.Top, rect.Width, rect.Height, r);
            }
        }

        private static GraphicsPath GetEllipseFromRectangle(Rectangle rect)
        {
            if (rect.Width <= 2 || rect.Height <= 2)
            {
                return GetRectangleFromRectangle(rect);
            }
            else
            {
                GraphicsPath path = new GraphicsPath();
                path.AddEllipse(rect);
                return path;
            }
        }

        private static GraphicsPath GetTriangleFromRectangle(Rectangle rect)
        {
            if (rect.Width <= 2 || rect.Height <= 2)
            {
                return GetRectangleFromRectangle(rect);
            }
            else
            {
                // Apex at the top centre and base along the bottom edge: the rectangle (0,0,10,20)
                // gives (5,0), (0,20) and (10,20).
                Point[] pts = new Point[]{
                        new Point(rect.Left + rect.Width/2, rect.Top),
                        new Point(rect.Left,                rect.Bottom),
                        new Point(rect.Right,               rect.Bottom),
                    };
                return GetClosedPathFromPoints(pts);
            }
        }

        private static GraphicsPath GetDiamondFromRectangle(Rectangle rect)
        {
            if (rect.Width <= 2 || rect.Height <= 2)
            {
                return GetRectangleFromRectangle(rect);
            }
            else
            {
                // The four edge midpoints, clockwise from the top: the rectangle (0,0,10,20) gives
                // (5,0), (10,10), (5,20) and (0,10).
                Point[] pts = new Point[]{
                        new Point(rect.Left + rect.Width/2, rect.Top),
                        new Point(rect.Right,               rect.Top + rect.Height/2),
                        new Point(rect.Left + rect.Width/2, rect.Bottom),
                        new Point(rect.Left,                rect.Top + rect.Height/2)
                    };
                return GetClosedPathFromPoints(pts);
            }
        }

        private static GraphicsPath GetRectangleFromRectangle(Rectangle rect)
        {
            // Returns null for a zero width or height; a negative size is not rejected here.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return null;
            }
            else
            {
                Point[] pts = new Point[]{
                        new Point(rect.Left,  rect.Top),
                        new Point(rect.Right, rect.Top),
                        new Point(rect.Right, rect.Bottom),
                        new Point(rect.Left,  rect.Bottom)
                    };
                return GetClosedPathFromPoints(pts);
            }
        }
        private static GraphicsPath GetClosedPathFromPoints(Point[] pts)
        {
            // Fewer than three points cannot enclose an area, so null is returned.
            if (pts == null || pts.Length <= 2)
            {
                return null;
            }
            GraphicsPath path = new GraphicsPath();
            path.AddLines(pts);
            // A closing segment back to the first point is added unless the list already ends
            // there, so every figure encloses its area.
            if (!pts[pts.Length - 1].Equals(pts[0]))
            {
                path.AddLine(pts[pts.Length - 1], pts[0]);
            }
            return path;
        }
        #endregion

        #region Control Code Generated

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The texture brush and both pens belong to this form and are released here along
                // with the components.
                if (this.regionBrush != null)
                {
                    this.regionBrush.Dispose();
                }
                if (this.regionBorderPen != null)
                {
                    this.regionBorderPen.Dispose();
                }
                if (this.selectedRectBorderPen != null)
                {
                    this.selectedRectBorderPen.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CaptureFormSpecialShapes";
        }
        #endregion

    }
}
