/*
 * Lets the user outline a polygon over a dimmed full-screen screenshot and returns it as a Region.
 * A left press away from existing vertices adds one, a left press on a vertex drags it until
 * release, and a right press removes the vertex under it, clears all vertices, or cancels when
 * none exist. selectedPoints and selectedPointRect are parallel lists, one 8-pixel hit square per
 * vertex at the same index, and each change to them ends in UpdateRegion, which rebuilds the
 * closed path and SelectedRegion. OnPaint fills that region with the undimmed screenshot and
 * outlines the path; a double click closes with OK when a region exists, otherwise with Cancel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.WinAPI;
using Zenvitor.ScreenCapture.Drawing;
using log4net;

namespace Zenvitor.ScreenCapture
{
    public class CaptureFormPolygon : CaptureForm
    {
        /// <summary>
        /// Side of the square hit area around each vertex; with integer halving a vertex at (100,
        /// 100) gets the rectangle (96, 96, 8, 8).
        /// </summary>
        private static readonly int POINT_RECT_WIDTH = 8;

        private ILog log = LogManager.GetLogger(typeof(CaptureFormPolygon));

        private GraphicsPath selectedPath = null;
        private Pen regionBorderPen = new Pen(Color.FromArgb(255, 84, 170, 212), 2);
        /// <summary>
        /// Texture brush over the screenshot, created in the constructor; filling the region with
        /// it restores the undimmed pixels inside the polygon.
        /// </summary>
        private Brush regionBrush = null;

        private Pen normalPointRectBorderPen = new Pen(Color.White, 1);
        private Pen hoverPointRectBorderPen = new Pen(Color.FromArgb(255, 84, 170, 212), 1);
        private Brush downPointBrush = new SolidBrush(Color.FromArgb(255, 84, 170, 212));

        /// <summary>
        /// Index of the vertex being dragged, -1 when none; DrawSelectedPointRects also fills it as
        /// highlighted.
        /// </summary>
        private int movingPointIndex = -1;
        private int hoverPointIndex = -1;

        private List<Point> selectedPoints = new List<Point>();
        private List<Rectangle> selectedPointRect = new List<Rectangle>();

        /// <summary>
        /// Tick count of the previous left press, compared with DOUBLE_CLICK_INTERNAL_MS. Starting
        /// at 0 makes the first press look far from any earlier one, and unsigned subtraction keeps
        /// the difference right across the GetTickCount wrap.
        /// </summary>
        private uint lastLeftMouseDownTime = 0;
        private readonly int DOUBLE_CLICK_INTERNAL_MS = 400;

        private IContainer components;
        private Timer newPointTimer;

        public Region SelectedRegion { get; private set; }

        public CaptureFormPolygon(CaptureSurface surf, bool showTips)
            : base(surf)
        {
            InitializeComponent();

            this.Bounds = ScreenProcessor.GetAllScreenBounds();
            // TextureBrush tiles the image from the drawing origin, so the fill in OnPaint takes
            // each pixel from the screenshot at the same client coordinates.
            this.regionBrush = new TextureBrush(this.orginalImage);

            // The timer fires once, one double-click interval after the last left press, to
            // repaint and stop.
            this.newPointTimer.Interval = DOUBLE_CLICK_INTERNAL_MS;
            this.newPointTimer.Tick += (a, b) =>
            {
                this.Invalidate();
                this.newPointTimer.Stop();
            };

            this.InitializeCrossLine();
            this.InitializeZoomer();

            this.showCaptureTips = showTips;
            if(this.showCaptureTips)
            {
                this.captureTips = new CaptureTips(LangEx.Get("CommCapturePolygonTip"));
                this.captureTips.Bounds = this.ClientRectangle;
            }
        }

        #region Overrides
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mouseDownPos = e.Location;

            // The vertex under the press, if any, is found before the button is examined; both
            // buttons use it.
            int index = this.CheckInExistPointIndex(this.mouseDownPos);
            if (e.Button == MouseButtons.Left)
            {
                this.mouseIsDown = true;
                this.newPointTimer.Stop();

                uint newTime = Kernel32.GetTickCount();
                if (index != -1)
                {
                    // Pressing a vertex starts dragging it, except for the second press of a quick
                    // double press on the last vertex. With a vertex just added at (200, 80), a
                    // second press 150 ms later at the same spot is under 400 ms and leaves it
                    // still, so the double click that closes the form does not move it.
                    if(!(index == (this.selectedPoints.Count - 1) && 
                        (newTime - this.lastLeftMouseDownTime) < this.DOUBLE_CLICK_INTERNAL_MS))
                    {
                        movingPointIndex = index;
                    }
                }
                else
                {
                    // A press on free space adds a vertex and immediately marks it hovered so it
                    // is drawn filled.
                    this.AddPoint(this.mouseDownPos);
                    this.hoverPointIndex = this.CheckInExistPointIndex(this.mouseDownPos);
                }
                this.lastLeftMouseDownTime = newTime;
                this.newPointTimer.Start();
            }
            else if(e.Button == MouseButtons.Right)
            {
                // With no vertices the dialog is cancelled; on a vertex only that one is removed;
                // elsewhere all are cleared and the form stays open.
                if(this.selectedPoints.Count == 0)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                if(index != -1)
                {
                    this.RemovePoint(index);
                }
                else
                {
                    this.RemoveAllPoints();
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Ends any vertex drag; the vertex keeps the last position MovePoint gave it.
            if (e.Button == MouseButtons.Left && this.mouseIsDown == true)
            {
                this.mouseIsDown = false;
                movingPointIndex = -1;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.mouseCurPos = e.Location;

            // Samples the colour under the cursor on every move, since OnPaint always passes it to
            // the zoomer.
            UpdateCurColor();
            VerifyZoomAnimation(mouseCurPos);

            // While the button is down the dragged vertex follows the cursor, and MovePoint
            // ignores index -1. Otherwise only the hover highlight is updated, repainting the old
            // and new squares when it changes.
            if (this.mouseIsDown)
            {
                this.MovePoint(movingPointIndex);
            }
            else
            {
                int oldIndex = this.hoverPointIndex;
                this.hoverPointIndex = this.CheckInExistPointIndex(this.mouseCurPos);
                if(this.hoverPointIndex != oldIndex)
                {
                    this.RefreshHoverPoints(oldIndex, this.hoverPointIndex);
                }
            }
            this.Invalidate();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // SelectedRegion exists only with two or more vertices, so a double click with fewer
            // cancels.
            if(this.SelectedRegion == null)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            Rectangle clipRect = e.ClipRectangle;
            GraphicsState state = graphics.Save();

            // paint fullscreen background
            Image bkimg = Surf.OriginalImage;
            if (bkimg != null )
            {
                // Only the invalidated part of the screenshot is copied, pixel for pixel since
                // source and destination rectangles are equal; the mask fill over the whole client
                // area is likewise limited by the paint clip.
                graphics.DrawImage(bkimg, clipRect, clipRect, GraphicsUnit.Pixel);
                graphics.FillRectangle(maskBrush, ClientRectangle);
            }


            // Draw order matters: vertex squares first, then the region fill over the mask, then
            // the border, crosshair, zoomer and tips on top.
            this.DrawSelectedPointRects(graphics);
            // paint the "selected region" within the former background
            if (SelectedRegion != null && regionBrush != null)
            {
                graphics.SmoothingMode = SmoothingMode.HighSpeed;
                graphics.FillRegion(regionBrush, SelectedRegion);
            }

            if (selectedPath != null && regionBorderPen != null)
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawPath(regionBorderPen, selectedPath);
            }
            
            if (crossLine != null)
            {
                crossLine.Draw(graphics, mouseCurPos);
            }
            if (Zoomer != null)
            {
                string posText = string.Format("{0}, {1}", mouseCurPos.X, mouseCurPos.Y);
                var colorString = ColorValueProcessor.ColorToFormattedText(IsRGB ? "RGB" : "html", PickedColor);
                Zoomer.Draw(graphics, mouseCurPos, posText, colorString);
            }

            if(captureTips != null)
            {
                captureTips.Draw(graphics, mouseCurPos);
            }

            graphics.Restore(state);
        }

        #endregion

        #region Points
        /// <summary>
        /// Returns the first vertex whose hit square contains the point, so where squares overlap
        /// the earlier vertex wins; -1 when none.
        /// </summary>
        private int CheckInExistPointIndex(Point pt)
        {
            for (int i = 0; i < this.selectedPointRect.Count; i++)
            {
                if(this.selectedPointRect[i].Contains(pt))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// A vertex equal to an existing one is ignored, keeping both lists free of exact
        /// duplicates; new vertices go to the end, so the polygon's edges follow insertion order.
        /// </summary>
        private void AddPoint(Point pt)
        {
            foreach (var x in this.selectedPoints)
            {
                if (x.Equals(pt))
                {
                    return;
                }
            }

            this.selectedPoints.Add(pt);
            this.selectedPointRect.Add(new Rectangle(pt.X - POINT_RECT_WIDTH / 2, pt.Y - POINT_RECT_WIDTH / 2, 
                POINT_RECT_WIDTH, POINT_RECT_WIDTH));

            this.UpdateRegion();
        }

        /// <summary>
        /// Removes the entry at the same index from both lists, then rebuilds the region; an
        /// out-of-range index changes neither list.
        /// </summary>
        private void RemovePoint(int index)
        {
            if(index >= 0 && index < this.selectedPoints.Count)
            {
                this.selectedPoints.RemoveAt(index);
            }
            if(index >= 0 && index < this.selectedPointRect.Count)
            {
                this.selectedPointRect.RemoveAt(index);
            }
            this.UpdateRegion();
        }

        private void RemoveAllPoints()
        {
            this.selectedPoints.Clear();
            this.selectedPointRect.Clear();
            this.UpdateRegion();
        }

        /// <summary>
        /// Replaces the vertex and its hit square with the cursor position; with pointIndex -1 the
        /// lists are untouched but the region is still rebuilt.
        /// </summary>
        private void MovePoint(int pointIndex)
        {
            if (pointIndex >= 0 && pointIndex < this.selectedPoints.Count)
            {
                this.selectedPoints[pointIndex] = this.mouseCurPos;
            }
            if (pointIndex >= 0 && pointIndex < this.selectedPointRect.Count)
            {
                this.selectedPointRect[pointIndex] = new Rectangle(this.mouseCurPos.X - POINT_RECT_WIDTH / 2, 
                    this.mouseCurPos.Y - POINT_RECT_WIDTH / 2, POINT_RECT_WIDTH, POINT_RECT_WIDTH);
            }
            this.UpdateRegion();
        }
        #endregion

        #region Path
        /// <summary>
        /// Disposes the previous path and region before replacing them. Fewer than two vertices
        /// leave both null, which OnPaint skips and OnDoubleClick treats as nothing selected.
        /// Otherwise the vertices are joined in list order and CloseAllFigures adds the edge from
        /// the last back to the first, so three vertices give a triangle.
        /// </summary>
        private void UpdateRegion()
        {
            if (this.selectedPath != null)
            {
                this.selectedPath.Dispose();
            }
            if (this.SelectedRegion != null)
            {
                this.SelectedRegion.Dispose();
            }
            if(this.selectedPoints.Count < 2)
            {
                this.selectedPath = null;
                this.SelectedRegion = null;
                return;
            }
            this.selectedPath = new GraphicsPath();
            this.selectedPath.AddLines(this.selectedPoints.ToArray());
            this.selectedPath.CloseAllFigures();
            this.SelectedRegion = new Region(this.selectedPath);
        }
        #endregion

        #region PointRect
        /// <summary>
        /// Every square gets a white outline; the hovered or dragged one is filled first.
        /// </summary>
        private void DrawSelectedPointRects(Graphics graphics)
        {
            for (int i = 0; i < this.selectedPointRect.Count; i++)
            {
                Rectangle rect = selectedPointRect[i];
                if (i == this.hoverPointIndex || i == this.movingPointIndex)
                {
                    graphics.FillRectangle(this.downPointBrush, rect);
                }
                graphics.DrawRectangle(this.normalPointRectBorderPen, rect);
            }
        }

        /// <summary>
        /// Invalidates only the squares of the previous and new hover vertex; -1 or an index past
        /// the list end is skipped by the range checks.
        /// </summary>
        private void RefreshHoverPoints(int oldIndex, int newIndex)
        {
            if (oldIndex >= 0 && oldIndex < this.selectedPointRect.Count)
            {
                this.Invalidate(this.selectedPointRect[oldIndex]);
            }
            if (newIndex >= 0 && newIndex < this.selectedPointRect.Count)
            {
                this.Invalidate(this.selectedPointRect[newIndex]);
            }
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newPointTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // CaptureFormPolygon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "CaptureFormPolygon";
            this.Text = "CaptureFormPolygon";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
