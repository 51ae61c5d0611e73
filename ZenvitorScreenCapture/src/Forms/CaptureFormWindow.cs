/*
 * Window-pick capture. As the mouse moves, it finds the first listed window under the cursor and
 * the child window under the point inside it. The highlight rectangle is then animated toward that
 * window's bounds. Animate steps the RectangleAnimator each frame and invalidates the old and new
 * frames, and OnPaint draws CaptureRectangle at the animator's current rectangle. On mouse up, a
 * non-empty rectangle is passed to the surface's SetImage, and the left button accepts while the
 * right button cancels.
 */
using System;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCapture.Drawing;
using System.Drawing;
using System.Collections.Generic;
using Zenvitor.ScreenCapture.Processors;
using System.Windows.Forms;
using log4net;
namespace Zenvitor.ScreenCapture.Forms
{
    public class CaptureFormWindow : CaptureForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Logger for this form.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(CaptureFormWindow));

        /// <summary>
        /// Draws the highlight over the source image it receives in the constructor.
        /// </summary>
        private CaptureRectangle captureRectangle = new CaptureRectangle();
        private RectangleAnimator windowAnimator;
        /// <summary>
        /// Target rectangle for the highlight, in client coordinates; it also becomes ResultRect.
        /// </summary>
        private Rectangle capWindowRect = Rectangle.Empty;

        private WindowDetails selectedCaptureWindow = null;
        /// <summary>
        /// Windows to hit-test, in list order; the list is locked while it is scanned.
        /// </summary>
        private List<WindowDetails> winDetails;

        public Rectangle ResultRect
        {
            get
            {
                return this.capWindowRect;
            }
        }

        public WindowDetails ResultWindow
        {
            get
            {
                return this.selectedCaptureWindow;
            }
        }

        public CaptureFormWindow(CaptureSurface surf, List<WindowDetails> winDetails)
            : base(surf)
        {
            this.InitializeComponent();
            this.SetBoundsToWholeScreen();

            this.winDetails = winDetails;
            this.InitializeWindowAnimator();

            this.captureRectangle.SourceImage = this.orginalImage;
        }

        private void InitializeWindowAnimator()
        {
            // The animator starts and ends at the full client area, so nothing moves until the
            // first mouse move sets a new destination.
            this.capWindowRect = this.ClientRectangle;

            this.windowAnimator = new RectangleAnimator(this.capWindowRect, this.capWindowRect, 1, EasingType.Quadratic, EasingMode.EaseIn);
        }
        protected override void Animate()
        {
            base.Animate();

            if (this.windowAnimator != null && this.windowAnimator.HasNext)
            {
                Rectangle r = this.windowAnimator.Current;
                // Each invalidated frame is enlarged by INVALIDATE_SAFETY_SIZE on every side, so
                // drawing just past the rectangle's edges is also repainted.
                r.Inflate(INVALIDATE_SAFETY_SIZE, INVALIDATE_SAFETY_SIZE);
                this.Invalidate(r);

                r = this.windowAnimator.Next();

                r.Inflate(INVALIDATE_SAFETY_SIZE, INVALIDATE_SAFETY_SIZE);
                this.Invalidate(r);

                // When the animation finishes, the whole form is repainted once.
                if (!this.windowAnimator.HasNext)
                {
                    this.Invalidate();
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Cursor = Cursors.Hand;
            this.ShowCursor(true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // cursorPos is updated on every event with no same-position check, so each move
            // re-targets the animation.
            this.mouseMovePos = this.GetLocationRelativeToScreenBounds(this.GetCursorLocation());

            this.cursorPos = this.mouseMovePos;
            this.UpdateCaptureRects();
            this.Invalidate();

        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // If the rectangle is empty, the release does nothing. Otherwise the surface image is
            // set before either button's result is chosen, including on a right-button cancel.
            if (this.capWindowRect != Rectangle.Empty)
            {
                this.surf.SetImage(this.capWindowRect);
                if (e.Button == MouseButtons.Left)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            Rectangle clipRect = e.ClipRectangle;

            graphics.DrawImage(this.backgroundImage, clipRect, clipRect, GraphicsUnit.Pixel);

            // This local variable holds the animated rectangle, not the field of the same name;
            // only its part inside the clip rectangle is drawn.
            Rectangle capWindowRect = this.windowAnimator.Current;
            if (capWindowRect.Width > 0 && capWindowRect.Height > 0)
            {
                Rectangle drawRect = capWindowRect;
                drawRect.Intersect(clipRect);
                this.captureRectangle.Draw(graphics, drawRect);
            }
        }

        private void UpdateCaptureRects()
        {
            WindowDetails oldSelWindow = this.selectedCaptureWindow;
            this.selectedCaptureWindow = null;
            // The list's lock is held while it is scanned; the first window containing the screen
            // cursor wins, and FindChildUnderPoint then looks for the child window under that
            // point.
            lock (this.winDetails)
            {
                foreach (WindowDetails window in this.winDetails)
                {
                    if (window.Contains(System.Windows.Forms.Cursor.Position))
                    {
                        this.selectedCaptureWindow = window.FindChildUnderPoint(System.Windows.Forms.Cursor.Position, true);
                        break;
                    }
                }
            }

            // When no window is found, or the same one is still hit, the previous target rectangle
            // is kept.
            if (this.selectedCaptureWindow != null && !this.selectedCaptureWindow.Equals(oldSelWindow))
            {
                this.capWindowRect = this.selectedCaptureWindow.WindowRectangle;

                // Converts from screen to client coordinates: with the form at (-1920,0), a window
                // at (100,50) becomes (2020,50).
                this.capWindowRect.Offset(-this.Bounds.Location.X, -this.Bounds.Location.Y);
            }

            // Re-targets the animator on every move, giving it 400 ms worth of frames to reach the
            // destination.
            this.windowAnimator.ChangeDestination(this.capWindowRect, this.FramesForMillis(400));
        }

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
            this.SuspendLayout();
            // 
            // CaptureFormWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "CaptureFormWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "CaptureFormWindow";
            this.ResumeLayout(false);

        }
    }
}
