/*
 * Lets the user outline a polygonal screen area by clicking its corners on a full-screen form that
 * shows the captured image. Left presses add a corner or grab an existing one to drag it, and a
 * quick second press on the newest corner removes it. Right presses remove one corner or all of
 * them, or cancel when there are none, and a double click confirms. selectedPoints and
 * selectedPointRect are parallel lists that share indexes. Every change to them goes through
 * UpdateRegion, which rebuilds the closed outline and SelectedRegion that OnPaint fills with the
 * original image.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.WinAPI;
namespace Zenvitor.ScreenCapture.Forms
{
    public class CaptureFormPolygon : CaptureForm
    {
        /// <summary>
        /// Logger for this form.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(CaptureFormPolygon));

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Fires once, DOUBLE_CLICK_INTERNAL_MS after the last left press, to force one repaint and
        /// then stops itself.
        /// </summary>
        private System.Windows.Forms.Timer newPointTimer;
        private Pen regionBorderPen = new Pen(Color.FromArgb(255, 84, 170, 212), 2);
        private Pen normalPointRectBorderPen = new Pen(Color.White, 1f);
        private Pen hoverPointRectBorderPen = new Pen(Color.FromArgb(255, 84, 170, 212), 1f);
        private Brush downPointBrush = new SolidBrush(Color.FromArgb(255, 84, 170, 212));
        /// <summary>
        /// Index of the handle being dragged, or -1 when no handle is held.
        /// </summary>
        private int movingPointIndex = -1;
        /// <summary>
        /// Index of the handle under the cursor, or -1; a handle at this index or at
        /// movingPointIndex is painted filled.
        /// </summary>
        private int hoverPointIndex = -1;
        /// <summary>
        /// Corner points in the order they were clicked, in the same coordinate space as
        /// mouseDownPosition and cursorPos.
        /// </summary>
        private List<Point> selectedPoints = new List<Point>();
        /// <summary>
        /// Hit squares for the corners, kept at the same index as selectedPoints; every add, remove
        /// or move updates both lists together.
        /// </summary>
        private List<Rectangle> selectedPointRect = new List<Rectangle>();
        /// <summary>
        /// Texture brush over orginalImage, so filling SelectedRegion shows the captured pixels
        /// instead of backgroundImage.
        /// </summary>
        private Brush regionBrush;
        /// <summary>
        /// Closed outline through all corners, or null when there are fewer than two; UpdateRegion
        /// disposes and replaces it.
        /// </summary>
        private GraphicsPath selectedPath;
        /// <summary>
        /// Side length of a corner handle, centred on its point: a point at (100,50) gets the
        /// square (96,46,8,8).
        /// </summary>
        static readonly int POINT_RECT_WIDTH = 8;
        /// <summary>
        /// Used both as the timer interval and as the longest gap in milliseconds between two left
        /// presses that removes the newest corner.
        /// </summary>
        readonly int DOUBLE_CLICK_INTERNAL_MS = 400;
        /// <summary>
        /// GetTickCount value at the previous left press; it starts at 0, so the first press
        /// normally fails the removal test.
        /// </summary>
        private UInt32 lastLeftMouseDownTime;
        /// <summary>
        /// Region enclosed by the corners, or null with fewer than two; OnDoubleClick returns OK
        /// only when it is set.
        /// </summary>
        public Region SelectedRegion
        {
            get;
            private set;
        }
        public CaptureFormPolygon(CaptureSurface surf, bool showTips)
            : base(surf)
        {
            // Must run first, because it creates newPointTimer, which the next lines configure.
            InitializeComponent();
            this.SetBoundsToWholeScreen();

            // Relies on the base constructor having set orginalImage.
            this.regionBrush = new TextureBrush(this.orginalImage);
            this.newPointTimer.Interval = this.DOUBLE_CLICK_INTERNAL_MS;
            this.newPointTimer.Tick += delegate(object param, EventArgs e)
                {
                    this.Invalidate();
                    this.newPointTimer.Stop();
                };
            this.InitializeCrossLine();
            this.InitializeZoomer();

            // The tip is only created when requested; OnPaint skips a null captureTips.
            this.showCaptureTips = showTips;

            //初始化截图提示
            if (this.showCaptureTips)
            {
                this.captureTips = new Drawing.CaptureTips(ScreenCaptureLanguage.Lang.commCapturePolygonTip);
                this.captureTips.Bounds = this.GetScreenBounds();
            }

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Hit-testing and adding both use this converted position, so handles and points stay
            // in one coordinate space.
            this.mouseDownPosition = this.GetLocationRelativeToScreenBounds(this.GetCursorLocation());

            // The hit test runs once, before any change to the lists, and both mouse buttons use
            // its result.
            int pointIndex = this.CheckInExistPointIndex(this.mouseDownPosition);

            if (e.Button == MouseButtons.Left)
            {
                this.mouseIsDown = true;

                // Stopping the timer here and restarting it at the end pushes its single repaint
                // back to 400 ms after the latest press.
                this.newPointTimer.Stop();
                // The difference is unsigned, so it stays correct when the tick counter wraps.
                UInt32 now = Kernel32.GetTickCount();
                if (pointIndex != -1)
                {
                    // A double click on empty space first adds a point, and then its second press
                    // hits that new last point inside 400 ms and removes it. The polygon is
                    // therefore unchanged when OnDoubleClick confirms.
                    if (pointIndex == this.selectedPoints.Count - 1 && (now - this.lastLeftMouseDownTime) < DOUBLE_CLICK_INTERNAL_MS)
                    {
                        this.RemovePoint(pointIndex);
                    }
                    else
                    {
                        this.movingPointIndex = pointIndex;
                    }
                }
                else
                {
                    this.AddPoint(this.mouseDownPosition);
                    // The new point is the last entry and its handle contains the press position,
                    // so it becomes the hover handle and is drawn filled at once.
                    this.hoverPointIndex = this.CheckInExistPointIndex(this.mouseDownPosition);
                }
                this.lastLeftMouseDownTime = now;
                this.newPointTimer.Start();
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right press with nothing selected ends the whole capture.
                if (this.selectedPoints.Count == 0)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }


                // A right press on a handle deletes that corner; a right press anywhere else
                // clears every corner.
                if (pointIndex != -1)
                {
                    this.RemovePoint(pointIndex);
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

            if (e.Button == MouseButtons.Left && this.mouseIsDown)
            {
                this.mouseIsDown = false;
                // Ends any drag, so later moves only update hovering.
                this.movingPointIndex = -1;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            this.mouseMovePos = this.GetCursorLocation();

            this.mouseMovePos = this.GetLocationRelativeToScreenBounds(this.mouseMovePos);

            //标线
            if (!this.cursorPos.Equals(this.mouseMovePos))
            {
                this.cursorPos = this.mouseMovePos;

                this.VerifyZoomAnimation(this.cursorPos, Rectangle.Empty, true);

                if (this.mouseIsDown)
                {
                    // After a press that added or removed a point, movingPointIndex is -1, so
                    // MovePoint leaves the points as they are and only rebuilds the region.
                    this.MovePoint(this.movingPointIndex);
                }
                else
                {
                    // Keeps the previous hover index so the old and new handle areas can both be
                    // repainted when the hover changes.
                    int old = this.hoverPointIndex;
                    this.hoverPointIndex = this.CheckInExistPointIndex(this.mouseMovePos);
                    if (this.hoverPointIndex != old)
                    {
                        this.RefreshHoverPoints(old, this.hoverPointIndex);
                    }
                }
                this.Invalidate();
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Fewer than two corners leaves SelectedRegion null, so the double click cancels
            // instead of confirming.
            if (this.SelectedRegion == null)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            Rectangle clipRect = e.ClipRectangle;

            // Saving and restoring the graphics state keeps the SmoothingMode changes below from
            // leaking into later painting.
            GraphicsState graphicsState = graphics.Save();

            // Only the invalidated part of the background is copied.
            graphics.DrawImage(this.backgroundImage, clipRect, clipRect, GraphicsUnit.Pixel);

            // Handles are painted before the region fill and outline, so those paint over any
            // handle they overlap; the cross line, zoomer and tip come last and stay on top.
            this.DrawSelectedPointRects(graphics);

            //选中区域
            if (this.SelectedRegion != null && this.regionBrush != null)
            {
                graphics.SmoothingMode = SmoothingMode.HighSpeed;
                graphics.FillRegion(this.regionBrush, this.SelectedRegion);
            }
            if (this.selectedPath != null && this.regionBorderPen != null)
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawPath(this.regionBorderPen, this.selectedPath);
            }

            //标线
            if (this.crossLine != null)
            {
                this.crossLine.Draw(graphics, this.cursorPos);
            }

            //鼠标缩放
            if (this.zoomer != null && this.zoomAnimator != null)
            {
                // The zoomer label shows the cursor coordinates, for example "120, 45".
                this.zoomer.Draw(graphics, this.cursorPos, this.zoomAnimator.Current, string.Format("{0}, {1}", this.cursorPos.X, this.cursorPos.Y));
            }

            //截图提示
            if (this.captureTips != null)
            {
                this.captureTips.Draw(graphics, this.cursorPos);
            }

            graphics.Restore(graphicsState);
        }


        #region region points methods

        /// <summary>
        /// Returns the lowest index whose handle contains pt, so the earliest corner wins where
        /// handles overlap. Rectangle.Contains excludes the right and bottom edges: the square
        /// (96,46,8,8) covers x from 96 to 103.
        /// </summary>
        private int CheckInExistPointIndex(Point pt)
        {
            for (int i = 0; i < this.selectedPointRect.Count; i++)
            {
                if (this.selectedPointRect[i].Contains(pt))
                {
                    return i;
                }
            }
            return -1;
        }

        private void AddPoint(Point pt)
        {
            // A point equal to an existing corner is ignored, so neither list grows.
            foreach (Point p in this.selectedPoints)
            {
                if (p.Equals(pt))
                {
                    return;
                }
            }
            this.selectedPoints.Add(pt);
            this.selectedPointRect.Add(new Rectangle(pt.X - POINT_RECT_WIDTH / 2, pt.Y - POINT_RECT_WIDTH / 2, POINT_RECT_WIDTH, POINT_RECT_WIDTH));

            this.UpdateRegion();
        }

        /// <summary>
        /// An out-of-range index leaves both lists unchanged, but the region is still rebuilt.
        /// </summary>
        private void RemovePoint(int index)
        {
            if (index >= 0 && index < this.selectedPoints.Count)
            {
                this.selectedPoints.RemoveAt(index);

            }

            if (index >= 0 && index < this.selectedPointRect.Count)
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

        private void MovePoint(int pointIndex)
        {
            if (pointIndex >= 0 && pointIndex < this.selectedPoints.Count)
            {
                this.selectedPoints[pointIndex] = this.cursorPos;
            }

            if (pointIndex >= 0 && pointIndex < this.selectedPointRect.Count)
            {
                this.selectedPointRect[pointIndex] = new Rectangle(this.cursorPos.X - POINT_RECT_WIDTH / 2, this.cursorPos.Y - POINT_RECT_WIDTH / 2, POINT_RECT_WIDTH, POINT_RECT_WIDTH);
            }

            this.UpdateRegion();
        }

        private void UpdateRegion()
        {
            // The previous path and region are disposed before they are replaced, so each rebuild
            // releases the GDI+ objects it makes obsolete.
            if (this.selectedPath != null)
            {
                this.selectedPath.Dispose();
            }
            if (this.SelectedRegion != null)
            {
                this.SelectedRegion.Dispose();
            }
            // With zero or one corner there is no outline, and both fields become null; OnPaint
            // then draws only the handles.
            if (this.selectedPoints.Count < 2)
            {
                this.selectedPath = null;
                this.SelectedRegion = null;
                return;
            }
            else
            {
                this.selectedPath = new GraphicsPath();
                // AddLines joins the corners in click order and CloseAllFigures adds the
                // last-to-first edge: A, B, C gives A-B, B-C, C-A. The default alternate fill mode
                // leaves overlapping loops of a self-crossing outline unfilled.
                this.selectedPath.AddLines(this.selectedPoints.ToArray());
                this.selectedPath.CloseAllFigures();
                this.SelectedRegion = new Region(this.selectedPath);
            }
        }

        private void DrawSelectedPointRects(Graphics graphics)
        {
            for (int i = 0; i < this.selectedPointRect.Count; i++)
            {
                Rectangle rect = this.selectedPointRect[i];

                // The hover or dragged handle is filled; every handle gets the white border.
                if (i == this.hoverPointIndex || i == this.movingPointIndex)
                {
                    graphics.FillRectangle(this.downPointBrush, rect);
                }
                graphics.DrawRectangle(this.normalPointRectBorderPen, rect);
            }
        }

        /// <summary>
        /// Repaints only the two handle squares whose highlight changed; -1 or a stale index is
        /// skipped by the range checks.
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

        #region Control Code Generated

        /// <summary>
        /// The components container owns newPointTimer, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
