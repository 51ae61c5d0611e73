/*
 * Lets the user mark a free-hand screen area. Holding the left button and dragging records cursor
 * points, and painting previews the enclosed shape filled with the original image and outlined
 * with a border. On release the points become a closed Bezier path, stored as SelectedRegion with
 * DialogResult OK; a right click cancels. The mouse handlers and OnPaint share capturePoints and
 * mouseIsDown: a press clears the list, moves append to it and the release consumes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureLanguage;
using log4net;

namespace Zenvitor.ScreenCapture.Forms
{
    public class CaptureFormHandFree : CaptureForm
    {
        /// <summary>
        /// Fractions of the point count at which CalculateCapturePath inserts duplicate points. At
        /// most two inserts are ever needed, so three entries are enough.
        /// </summary>
        private static readonly float[] POINT_OFFSET = { 0.5f,0.25f,0.75f};
        /// <summary>
        /// Set only after a left release with more than two recorded points, in coordinates
        /// relative to the screen bounds.
        /// </summary>
        public Region SelectedRegion { get; private set; }

        private System.ComponentModel.IContainer components = null;
        private Pen regionBorderPen = new Pen(Color.FromArgb(255, 84, 170, 212), 3);
        private Brush regionBrush;
        /// <summary>
        /// Points of the current stroke, kept free of consecutive duplicates by OnMouseMove.
        /// </summary>
        private List<Point> capturePoints = new List<Point>();
        private ILog log = LogManager.GetLogger(typeof(CaptureFormHandFree));
        public CaptureFormHandFree(CaptureSurface surf,bool showTips)
            : base(surf)
        {
            // Init Window
            InitializeComponent();
            SetBoundsToWholeScreen();
            // Filling the traced shape with this brush shows the original image inside the
            // selection over the background image.
            regionBrush = new TextureBrush(orginalImage);

            // Init UI
            InitializeCrossLine();
            InitializeZoomer();

            showCaptureTips = showTips;
            if (showCaptureTips) {
                captureTips = new CaptureTips(Lang.commCaptureFreeHandTip);
                captureTips.Bounds = GetScreenBounds();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                capturePoints.Clear();
                mouseIsDown = true;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // A stroke of fewer than three points yields no region and leaves the form open
                // for another try.
                if (mouseIsDown && capturePoints.Count > 2)
                {
                    using (GraphicsPath selectedPath = CalculateCapturePath())
                    {
                        if (selectedPath != null) {
                            // Joins the last point back to the first so the region is enclosed.
                            selectedPath.CloseAllFigures();
                            SelectedRegion = new Region(selectedPath);
                            // For a form shown with ShowDialog, setting DialogResult closes it.
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
                mouseIsDown = false;
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouseMovePos = GetCursorLocation();
            mouseMovePos = GetLocationRelativeToScreenBounds(mouseMovePos);

            // An unchanged position skips both recording and repainting.
            if (cursorPos.Equals(mouseMovePos)) {
                return;
            }

            cursorPos = mouseMovePos;
            VerifyZoomAnimation(cursorPos,Rectangle.Empty,true);

            if (mouseIsDown)
            {
                if (capturePoints.Count == 0)
                {
                    capturePoints.Add(cursorPos);
                }
                else {
                    Point p = capturePoints[capturePoints.Count - 1];
                    if (!cursorPos.Equals(p)) {
                        capturePoints.Add(mouseMovePos);
                    }
                    
                }
            }

            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle clip = e.ClipRectangle;
            GraphicsState gsave = g.Save();
            
            g.DrawImage(backgroundImage, clip, clip, GraphicsUnit.Pixel);

            // The live preview uses straight lines between the points, while the final region uses
            // Bezier curves, so the two can differ slightly.
            if (mouseIsDown && capturePoints.Count > 1)
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddLines(capturePoints.ToArray());
                    path.CloseAllFigures();
                    g.SmoothingMode = SmoothingMode.HighSpeed;
                    using (Region fillRegion = new Region(path))
                    {
                        g.FillRegion(regionBrush, fillRegion);
                    }
                }

                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddLines(capturePoints.ToArray());
                    // The outline is left open and is drawn with high-quality smoothing. The fill
                    // above uses high-speed smoothing.
                    g.SmoothingMode = SmoothingMode.HighQuality;     
                    g.DrawPath(regionBorderPen, path);
                }
            }

            //
            // painter
            //
            if (crossLine != null)
            {
                crossLine.Draw(g, cursorPos);
            }
            if (zoomer != null && zoomAnimator != null)
            {
                zoomer.Draw(g,cursorPos, zoomAnimator.Current, 
                    string.Format("{0}, {1}",cursorPos.X,cursorPos.Y));
            }
            // Tips are hidden while a stroke is being drawn.
            if (captureTips != null && !mouseIsDown) {
                captureTips.Draw(g, cursorPos);
            }
            // Restoring the saved state keeps the smoothing-mode changes from leaking into later
            // drawing.
            g.Restore(gsave);
        }

        private GraphicsPath CalculateCapturePath()
        {
            if (capturePoints.Count >= 3)
            {
                GraphicsPath path = new GraphicsPath();
                int i = 0;
                // AddBeziers needs 3n+1 points, so points are duplicated until that holds. For
                // example, with 5 points the list gets a copy of index 2 at index 2, giving 6.
                // Then a copy of index (int)(6*0.25)=1 goes in at index 1, giving 7, which is two
                // segments. This changes capturePoints itself.
                while ((capturePoints.Count-1) % 3 != 0)
                {
                    capturePoints.Insert((int)(capturePoints.Count * POINT_OFFSET[i]),capturePoints[(int)(capturePoints.Count*POINT_OFFSET[i++])]);
                }
                // After the first point, each group of three points forms one cubic segment.
                path.AddBeziers(capturePoints.ToArray());
                return path;
            }
            return null;
        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CaptureFormHandFree";
            this.Text = "CaptureFormHandFree";
            this.ResumeLayout(false);
        }
    }
}
