using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Base of the full-screen capture overlays: it holds the screenshot surface (Surf, hidden
    /// until a subclass shows it) and the original image, the magnifier, cross lines and tip, the
    /// mouse positions, the colour under the cursor, and a timer that runs Animate. Shift held
    /// while dragging keeps the drag square; Ctrl shows the colour as RGB.
    /// </summary>
    public class CaptureForm : Form
    {
        protected const int INVALIDATE_SAFETY_SIZE = 10;
        private const int FramesPerSecond = 30;

        private readonly Timer animationTimer;
        private bool cursorVisible = true;

        protected Image orginalImage;
        protected Brush maskBrush = new SolidBrush(Color.FromArgb(120, 0, 0, 0));
        protected Zoomer zoomer;
        protected RectangleAnimator zoomAnimator;
        protected CrossLine crossLine;
        protected CaptureTips captureTips;
        protected bool showCaptureTips;

        protected Point mouseCurPos;
        protected Point mouseDownPos;
        protected Point mouseMovePos;
        protected Point cursorPos;
        protected bool mouseIsDown;
        protected bool fixedMouseMoving;

        private Image dimmedImage;

        public CaptureSurface Surf { get; private set; }

        /// <summary>
        /// The screenshot under the mask, made on first use (the older capture forms paint it as
        /// their background).
        /// </summary>
        protected Image backgroundImage
        {
            get
            {
                if (dimmedImage == null && orginalImage != null)
                {
                    dimmedImage = new Bitmap(orginalImage);
                    using (Graphics g = Graphics.FromImage(dimmedImage))
                    {
                        g.FillRectangle(maskBrush, 0, 0, dimmedImage.Width, dimmedImage.Height);
                    }
                }
                return dimmedImage;
            }
        }

        protected Zoomer Zoomer { get { return zoomer; } }

        /// <summary>
        /// The colour of the screenshot pixel under the cursor, set by UpdateCurColor.
        /// </summary>
        public Color PickedColor { get; protected set; }

        /// <summary>
        /// Colour values are shown as RGB rather than in the preferred format (while Ctrl is held).
        /// </summary>
        public bool IsRGB { get; set; }

        public CaptureForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);

            animationTimer = new Timer { Interval = 1000 / FramesPerSecond };
            animationTimer.Tick += (s, e) => Animate();
        }

        public CaptureForm(CaptureSurface surf) : this()
        {
            Surf = surf;
            orginalImage = surf.OriginalImage;
            surf.Dock = DockStyle.Fill;
            surf.Visible = false;
            Controls.Add(surf);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_DLGMODALFRAME, which Mono adds for ShowIcon off and frames even a borderless form with, so
                // the client area fell 3 px short of the screen on each side.
                cp.ExStyle &= ~0x1;
                return cp;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            animationTimer.Start();
        }

        protected override void OnClosed(EventArgs e)
        {
            animationTimer.Stop();
            ShowCursor(true);
            base.OnClosed(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            UpdateModifiers(e.Modifiers);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            UpdateModifiers(e.Modifiers);
        }

        private void UpdateModifiers(Keys modifiers)
        {
            fixedMouseMoving = (modifiers & Keys.Shift) != 0;
            bool rgb = (modifiers & Keys.Control) != 0;
            if (rgb != IsRGB)
            {
                IsRGB = rgb;
                Invalidate();
            }
        }

        /// <summary>
        /// Called on every timer tick; repaints while the magnifier moves to its new corner.
        /// </summary>
        protected virtual void Animate()
        {
            if (zoomer != null && zoomer.CanAnimate)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// The number of timer ticks in the given time.
        /// </summary>
        protected int FramesForMillis(int milliseconds)
        {
            return Math.Max(1, milliseconds * FramesPerSecond / 1000);
        }

        protected void InitializeZoomer()
        {
            zoomAnimator = new RectangleAnimator(Rectangle.Empty, Rectangle.Empty, 1, EasingType.Quadratic, EasingMode.EaseOut);
            zoomer = new Zoomer { SourceImage = orginalImage, ZoomAnimator = zoomAnimator };
        }

        protected void InitializeCrossLine()
        {
            crossLine = new CrossLine();
        }

        /// <summary>
        /// Moves the magnifier to a corner of pos that keeps it on the screen and, unless allowed,
        /// off destRect.
        /// </summary>
        protected void VerifyZoomAnimation(Point pos, Rectangle destRect = default(Rectangle), bool allowZoomOverDestRect = false)
        {
            zoomer?.VerifyZoomAnimation(pos, destRect, allowZoomOverDestRect);
        }

        /// <summary>
        /// Reads the colour under mouseCurPos from the screenshot.
        /// </summary>
        protected void UpdateCurColor()
        {
            Bitmap bitmap = orginalImage as Bitmap;
            if (bitmap != null && mouseCurPos.X >= 0 && mouseCurPos.Y >= 0 && mouseCurPos.X < bitmap.Width && mouseCurPos.Y < bitmap.Height)
            {
                PickedColor = bitmap.GetPixel(mouseCurPos.X, mouseCurPos.Y);
            }
        }

        /// <summary>
        /// Shows or hides the system cursor over the overlay (the cross lines replace it).
        /// </summary>
        protected void ShowCursor(bool show)
        {
            if (show != cursorVisible)
            {
                cursorVisible = show;
                if (show)
                {
                    Cursor.Show();
                }
                else
                {
                    Cursor.Hide();
                }
            }
        }

        /// <summary>
        /// With Shift held, turns the drag from mouseDownPos into a square.
        /// </summary>
        protected void FixMouseCoordinates(ref Point point)
        {
            int dx = point.X - mouseDownPos.X;
            int dy = point.Y - mouseDownPos.Y;
            int side = Math.Max(Math.Abs(dx), Math.Abs(dy));
            point = new Point(mouseDownPos.X + (dx < 0 ? -side : side), mouseDownPos.Y + (dy < 0 ? -side : side));
        }

        protected static Point GetCursorLocation()
        {
            return Cursor.Position;
        }

        protected static Rectangle GetScreenBounds()
        {
            return ScreenProcessor.GetAllScreenBounds();
        }

        protected static Point GetLocationRelativeToScreenBounds(Point screenLocation)
        {
            Rectangle bounds = GetScreenBounds();
            return new Point(screenLocation.X - bounds.X, screenLocation.Y - bounds.Y);
        }

        protected void SetBoundsToWholeScreen()
        {
            Bounds = GetScreenBounds();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                animationTimer.Dispose();
                maskBrush.Dispose();
                dimmedImage?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
