/*
 * Runs a full-screen capture overlay with two states. While capturing, mouse moves either
 * highlight the window under the cursor, animating a frame toward it, or, while the left button is
 * held, stretch a rectangle from the press point. Releasing the button hands a non-empty rectangle
 * to the CaptureSurface and switches to editing, where the surface is shown and gets first pick of
 * keys. Escape or a right click outside the surface canvas returns to capturing, which clears the
 * surface; Escape while capturing, or by default a right mouse release on the form, cancels the
 * dialog. Surface events arrive through OnSurfaceMessage and are routed to virtual hooks that
 * subclasses override.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.WinAPI;
using log4net;

namespace Zenvitor.ScreenCapture
{
    public class CaptureFormEditable : CaptureForm
    {
        public enum CaptureState
        {
            CAPTURING,
            EDITING
        }
        
        private ILog log = LogManager.GetLogger(typeof(CaptureFormEditable));
        /// <summary>
        /// Read directly in many places but changed only through CurrentCaptureState, so
        /// OnCurrentCaptureStateChanged runs on each real change.
        /// </summary>
        private CaptureState curCaptureState;
        private CaptureRectangle captureRectangle = new CaptureRectangle();
        /// <summary>
        /// Current selection in form client coordinates: the dragged rectangle, the hovered
        /// window's rectangle, or the surface's image rectangle once editing; ResultRect exposes
        /// it.
        /// </summary>
        private Rectangle captureRect = Rectangle.Empty;
        /// <summary>
        /// Client rectangle of the last window picked by hovering; a click without dragging selects
        /// it in HandleLeftMouseUp.
        /// </summary>
        private Rectangle capWindowRect = Rectangle.Empty;
        /// <summary>
        /// Scanned in list order while hovering, and the first window containing the cursor wins.
        /// </summary>
        private List<WindowDetails> winDetails;
        /// <summary>
        /// Animates the highlight frame toward captureRect; OnPaint and Animate read its Current
        /// frame when no drag is in progress.
        /// </summary>
        private RectangleAnimator windowAnimator;

        private WindowDetails selectedCaptureWindow = null;
        private SizeIndicator sizeIndicator = new SizeIndicator();
        /// <summary>
        /// When set, each mouse move samples the colour under the cursor and the zoomer shows it as
        /// RGB or html text.
        /// </summary>
        protected bool ShowCurColor = false;
        

        public Rectangle ResultRect
        {
            get { return captureRect; }
        }

        public CaptureFormEditable.CaptureState CurrentCaptureState
        {
            get
            {
                return curCaptureState;
            }
            set
            {
                // Assigning the current state again does nothing, so the surface is not reset
                // twice.
                if (curCaptureState != value)
                {
                    curCaptureState = value;
                    OnCurrentCaptureStateChanged();
                }
            }
        }

        protected Rectangle CaptureRect
        {
            get
            {
                return captureRect;
            }

            set
            {
                captureRect = value;
            }
        }

        public CaptureFormEditable()
        {
        }

        /// <summary>
        /// Subscribing to SurfaceMessage here routes every surface notification through
        /// OnSurfaceMessage for this form's lifetime.
        /// </summary>
        public CaptureFormEditable(CaptureSurface surf, List<WindowDetails> winDetails)
            : base(surf)
        {
            InitializeComponent();

            this.winDetails = winDetails;
            captureRectangle.SourceImage = this.orginalImage;

            Surf.SurfaceMessage += OnSurfaceMessage;
        }

        /// <summary>
        /// Call before the form loads to start with a fixed selection: OnLoad builds the window
        /// animator from captureRect, so a preset rectangle becomes its first frame instead of the
        /// whole client area.
        /// </summary>
        public void SetPresetCaptureRect(Rectangle rect)
        {
            captureRect = rect;
            Surf.SetImage(rect);
        }

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Bounds must cover all screens before InitializeWindowAnimator, which falls back to
            // ClientRectangle when no selection was preset.
            Bounds = ScreenProcessor.GetAllScreenBounds();

            InitializeCrossLine();
            InitializeWindowAnimator();
            InitializeZoomer();
            // When the form opens already in editing state, the cursor is shown here as the change
            // hook would do.
            if (CurrentCaptureState == CaptureState.EDITING)
            {
                ShowCursor(true);
            }
        }
        /// <summary>
        /// Leaving editing resets the surface: the system cursor is hidden, the surface is hidden,
        /// its whole image goes back to the original screenshot, all drawn elements are removed and
        /// focus returns to the form so keys reach OnKeyMsg. Entering editing only shows the
        /// surface; its image rectangle was already set by HandleLeftMouseUp or
        /// SetPresetCaptureRect.
        /// </summary>
        protected virtual void OnCurrentCaptureStateChanged()
        {
            switch(CurrentCaptureState)
            {
                case CaptureState.CAPTURING:
                    ShowCursor(false);
                    Surf.DrawingMode = DrawingModes.None;
                    Surf.Visible = false;
                    Surf.WholeImage = Surf.OriginalImage;
                    Surf.RemoveAllElements(false);
                    Focus();
                    break;

                case CaptureState.EDITING:
                    ShowCursor(true);
                    Surf.Visible = true;
                    break;
            }
            Invalidate();
        }

        protected virtual void OnSurfaceImageRectChanged()
        {
            // Keeps the selection in step when the surface moves or resizes its image rectangle,
            // so ResultRect reports the edited area.
            captureRect = Surf.ImageRectangle;
        }

        protected virtual void OnSurfaceCanvasRectChanged()
        {
            Surf.Invalidate();
        }

        protected virtual void OnSurfaceCanvasResizing(bool resizing, bool changing)
        {
        }

        protected virtual void OnSurfaceRightClickInsideCanvas()
        {
        }

        /// <summary>
        /// A right click outside the canvas abandons the current selection and goes back to
        /// picking.
        /// </summary>
        protected virtual void OnSurfaceRightClickOutsideCanvas()
        {
            CurrentCaptureState = CaptureState.CAPTURING;
        }

        #region Key
        /// <summary>
        /// Key order is the visible surface first, then OnKeyMsg, then the base form; the || chain
        /// stops at the first handler that returns true. While the surface has its keys locked,
        /// false is returned at once, so neither OnKeyMsg nor the base sees the key and Escape
        /// cannot leave editing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;

            if (Surf.Visible)
            {
                if (Surf.KeysLocked)
                {
                    return false;
                }

                result = this.Surf.ProcessCmdKey(keyData);
            }

            return (result ||
                this.OnKeyMsg(ref msg, keyData) ||
                base.ProcessCmdKey(ref msg, keyData));
        }

        #endregion

        #region Mouse
        /// <summary>
        /// Records the drag origin for left presses only; UpdateCaptureRects and HandleLeftMouseUp
        /// rely on mouseDownPos and mouseIsDown.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                mouseDownPos = e.Location;
                mouseIsDown = true;
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                this.HandleLeftMouseUp(e.Location);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // By default HandRightMouseUp cancels the dialog in either state.
                this.HandRightMouseUp(e.Location);
            }
        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            mouseCurPos = e.Location;

            if (ShowCurColor)
            {
                UpdateCurColor();
            }
            // When the base form's fixedMouseMoving is on during a drag, the cursor point is
            // adjusted before the rectangle is built from it.
            if (mouseIsDown && fixedMouseMoving)
            {
                FixMouseCoordinates(ref mouseCurPos);
            }
            if (curCaptureState == CaptureState.CAPTURING)
            {
                // Remembered so that a change of hovered window can be detected after
                // UpdateCaptureRects replaces it.
                WindowDetails oldSelectedWindow = selectedCaptureWindow;

                UpdateCaptureRects();
                VerifyZoomAnimation(PointToScreen(mouseCurPos), captureRect);

                // While dragging, the highlight follows the rectangle on every move; while
                // hovering, it only animates, over 400 ms worth of frames, when a different window
                // comes under the cursor, so moving within one window does not restart the
                // animation.
                if (mouseIsDown)
                {
                    windowAnimator.ChangeDestination(captureRect);
                }
                else if (selectedCaptureWindow != null && ! selectedCaptureWindow.Equals(oldSelectedWindow))
                {
                    windowAnimator.ChangeDestination(captureRect, this.FramesForMillis(400));
                }
            }

            Invalidate();
        }

        /// <summary>
        /// Nearest-neighbour writes the screenshot pixels unsmoothed under the mask.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The screenshot is scaled to the whole client area as the background; OnPaint then
            // darkens everything outside the selection with maskBrush.
            base.OnPaintBackground(e);
            Image img = Surf.OriginalImage;
            if (img != null)
            {
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                e.Graphics.DrawImage(img, this.ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if(DesignMode)
            {
                return;
            }

            Graphics graphics = e.Graphics;
            GraphicsContainer container = graphics.BeginContainer();

            try
            {
                // During a drag the live rectangle is used so the cut-out follows the cursor
                // exactly; otherwise the animated frame is used.
                Rectangle workRect = mouseIsDown ? this.captureRect : this.windowAnimator.Current;

                // Excluding the selection from the clip makes the mask fill skip it, leaving the
                // background screenshot visible there; the clip is then reset to the whole client
                // area for the overlays.
                if (captureRectangle != null && workRect.Width > 0 && workRect.Height > 0)
                {
                    Rectangle outer = workRect;
                    graphics.SetClip(outer, CombineMode.Exclude);
                }
                graphics.FillRectangle(maskBrush, ClientRectangle);
                graphics.SetClip(ClientRectangle);

                if (sizeIndicator != null)
                {
                    // The size label is hidden while the highlight is still animating toward a
                    // hovered window, and shown while dragging or once the animation ends.
                    if(!(windowAnimator.HasNext && !mouseIsDown))
                    {
                        // Placed 2 pixels above the selection's top-left corner; a selection at Y
                        // = 0 would put it off-screen, so it moves inside at Y = 1, and it is
                        // shifted left when it would pass the right edge of the client area.
                        var posIndicator = new Point(captureRect.X, captureRect.Y - 2 - SizeIndicator.HEIGHT);
                        if (posIndicator.Y < 0)
                        {
                            posIndicator.Y = captureRect.Y + 1;
                        }
                        if(posIndicator.X + SizeIndicator.WIDTH > ClientRectangle.Right)
                        {
                            posIndicator.X = ClientRectangle.Right - SizeIndicator.WIDTH;
                        }
                        sizeIndicator.Draw(graphics, posIndicator, string.Format("{0} × {1}", this.CaptureRect.Width, this.CaptureRect.Height));
                    }
                }

                if (curCaptureState == CaptureState.CAPTURING)
                {
                    if (crossLine != null)
                    {
                        crossLine.Draw(graphics, mouseCurPos);
                    }
                    if (Zoomer != null)
                    {
                        // Shows the selection size when there is a work rectangle, otherwise the
                        // cursor's client coordinates.
                        string valueText = !workRect.IsEmpty
                            ? string.Format("{0} × {1}", workRect.Width, workRect.Height)
                            : string.Format("{0}, {1}", this.mouseCurPos.X, this.mouseCurPos.Y);

                        var colorString = "";
                        if(ShowCurColor)
                        {
                            colorString = ColorValueProcessor.ColorToFormattedText(IsRGB ? "RGB" : "html", PickedColor);
                        }
                        Zoomer.Draw(graphics, mouseCurPos, valueText, colorString);
                    }
                }
            }
            finally
            {
                graphics.EndContainer(container);
            }
        }

        /// <summary>
        /// Ends a left drag. A press and release at the same point with a hovered window counts as
        /// a click on that window, so its rectangle replaces whatever the drag produced; a press at
        /// (0, 0) never counts, since IsEmpty treats it as unset. Only a selection with positive
        /// width and height is handed to the surface and moves to editing; otherwise the form stays
        /// in capturing and just repaints.
        /// </summary>
        protected virtual void HandleLeftMouseUp(Point mouseLocation)
        {
            if (mouseIsDown)
            {
                mouseIsDown = false;

                if (!mouseDownPos.IsEmpty && mouseLocation == mouseDownPos && capWindowRect != Rectangle.Empty)
                {
                    captureRect = capWindowRect;
                }

                if (captureRect.Width > 0 && captureRect.Height > 0)
                {
                    Surf.SetImage(captureRect);
                    CurrentCaptureState = CaptureState.EDITING;
                }

                Invalidate();
            }
        }

        protected virtual void HandRightMouseUp(Point mouseLocation)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected virtual void OnSurfaceLeftDoubleClickInsideCanvas()
        {
        }

        protected virtual void OnSurfaceLeftDoubleClickOutsideCanvas()
        {
        }

        #endregion

        /// <summary>
        /// Each animation tick repaints the old and the next frame areas, each grown by
        /// INVALIDATE_SAFETY_SIZE so pixels just around the rectangle are repainted too. After the
        /// last frame the whole form is repainted, since OnPaint draws the size label only once the
        /// animation has finished.
        /// </summary>
        protected override void Animate()
        {
            base.Animate();
            if (windowAnimator != null && windowAnimator.HasNext)
            {
                Rectangle c = windowAnimator.Current;
                c.Inflate(INVALIDATE_SAFETY_SIZE, INVALIDATE_SAFETY_SIZE);
                Invalidate(c);
                c = windowAnimator.Next();
                c.Inflate(INVALIDATE_SAFETY_SIZE, INVALIDATE_SAFETY_SIZE);
                Invalidate(c);
                if (!windowAnimator.HasNext)
                {
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Escape cancels the dialog while capturing and steps back from editing to capturing;
        /// either way it is reported as handled so the base form does not process it. Other keys
        /// return false.
        /// </summary>
        protected virtual bool OnKeyMsg(ref Message msg, Keys keyData)
        {
            bool result = false;
            if (keyData == Keys.Escape)
            {
                if (curCaptureState != CaptureState.EDITING)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    CurrentCaptureState = CaptureState.CAPTURING;
                }
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Start and destination are the same rectangle with one frame, so nothing moves until the
        /// first ChangeDestination; with no preset selection the whole client area is the starting
        /// frame.
        /// </summary>
        private void InitializeWindowAnimator()
        {
            if (captureRect.IsEmpty)
            {
                captureRect = this.ClientRectangle;
            }
            windowAnimator = new RectangleAnimator(captureRect, captureRect, 1,
                        EasingType.Quadratic, EasingMode.EaseOut);
        }
        #endregion

        /// <summary>
        /// Maps each surface message to a virtual hook; the three resize messages become (resizing,
        /// changing) pairs: start (true, false), in progress (true, true), end (false, false).
        /// Other message types are ignored.
        /// </summary>
        private void OnSurfaceMessage(object sender, SurfaceMessageEventArgs eventArgs)
        {
            switch(eventArgs.MessageType)
            {
                case SurfaceMessageType.CaptureImageRectChange:
                    this.OnSurfaceImageRectChanged();
                    break;
                case SurfaceMessageType.CanvasRectChange:
                    this.OnSurfaceCanvasRectChanged();
                    break;
                case SurfaceMessageType.CanvasStartResizing:
                    this.OnSurfaceCanvasResizing(true, false);
                    break;
                case SurfaceMessageType.CanvasResizing:
                    this.OnSurfaceCanvasResizing(true, true);
                    break;
                case SurfaceMessageType.CanvasEndResizing:
                    this.OnSurfaceCanvasResizing(false, false);
                    break;
                case SurfaceMessageType.RightClickInsideCanvas:
                    this.OnSurfaceRightClickInsideCanvas();
                    break;
                case SurfaceMessageType.RightClickOutsideCanvas:
                    this.OnSurfaceRightClickOutsideCanvas();
                    break;
                case SurfaceMessageType.LeftDoubleClickInsideCanvas:
                    this.OnSurfaceLeftDoubleClickInsideCanvas();
                    break;
                case SurfaceMessageType.LeftDoubleClickOutsideCanvas:
                    this.OnSurfaceLeftDoubleClickOutsideCanvas();
                    break;
            }
        }

        /// <summary>
        /// Recomputes captureRect from the pointer. While dragging, the rectangle runs from the
        /// current point to the press point, so width and height are negative when dragging right
        /// or down: press (100, 50) and cursor (300, 200) pass width -200 and height -150 to
        /// GuiRectangle.GetGuiRectangle. While hovering, the first listed window containing the
        /// screen cursor is narrowed to its child under the cursor.
        /// </summary>
        private void UpdateCaptureRects()
        {
            WindowDetails oldWindow = selectedCaptureWindow;
            selectedCaptureWindow = null;

            if (mouseIsDown)
            {
                captureRect = GuiRectangle.GetGuiRectangle(mouseCurPos.X, mouseCurPos.Y,
                    mouseDownPos.X - mouseCurPos.X, mouseDownPos.Y - mouseCurPos.Y);
            }
            else
            {
                // The lock is taken on the list itself, so another holder of that lock cannot
                // change it during the scan.
                lock (winDetails)
                {
                    foreach (WindowDetails window in winDetails)
                    {
                        if (window.Contains(Cursor.Position))
                        {
                            selectedCaptureWindow = window.FindChildUnderPoint(Cursor.Position);
                            break;
                        }
                    }
                }
            }

            // Only a newly hovered window changes the selection; its rectangle is converted from
            // all-screen to client coordinates and kept in capWindowRect for a click. Over no
            // window, over the same one, or during a drag, this step leaves captureRect unchanged.
            if (selectedCaptureWindow != null && !selectedCaptureWindow.Equals(oldWindow))
            {
                Rectangle tmpRect = selectedCaptureWindow.WindowRectangle;
                captureRect = capWindowRect = ScreenProcessor.AllScreenToClient(tmpRect);
            }
        }

        private void CaptureFormEditable_KeyUp(object sender, KeyEventArgs e)
        {
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// KeyPreview makes the form's key events fire before those of a focused child control.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CaptureFormEditable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "CaptureFormEditable";
            this.Text = "CaptureFormEditable";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CaptureFormEditable_KeyUp);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
