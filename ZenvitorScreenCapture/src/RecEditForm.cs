/*
 * Implements a top-most layered overlay where the user draws annotation elements with the mouse,
 * driven by a global mouse hook rather than the form's own mouse events. A left press either picks
 * an existing element under the cursor or creates a new one chosen by EditMode. Moves then drag
 * the picked element or stretch the new one, and release commits the new element as an undoable
 * step. Every change is rendered by UpdateShow, which paints all elements into a bitmap clipped to
 * EditRegion and pushes it to the layered window. While a locking element is set, mouse events go
 * to it instead of the normal paths. Undo and redo move memento objects between two stacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using log4net;

using Zenvitor.ScreenCapture.Recording.Edit;
using Zenvitor.ScreenCapture.BaseForms;

namespace Zenvitor.ScreenCapture
{
    public class RecEditForm : LayeredForm, IEditElementParent
    {
        /// <summary>
        /// Element being dragged out by the current left press. It is null when nothing is being
        /// drawn and is cleared on mouse up or at once for DrawOnClick elements.
        /// </summary>
        private EditElement drawingElement;
        private ElementsList Elements = new ElementsList();
        /// <summary>
        /// Client-coordinate point of the last press; the origin from which a drawing element's
        /// size is measured.
        /// </summary>
        private Point mouseStartPos = Point.Empty;
        /// <summary>
        /// Client point of the previous move step, so MoveElement can apply incremental offsets.
        /// </summary>
        private Point mouseLastPos = Point.Empty;
        private ILog log = LogManager.GetLogger(typeof(RecEditForm));

        private Rectangle editRegion = Rectangle.Empty;
        /// <summary>
        /// Held in screen coordinates: hook points are tested against it directly, and UpdateShow
        /// translates it to client space. Setting it does not trigger a redraw.
        /// </summary>
        public Rectangle EditRegion
        {
            get { return editRegion; }
            set
            {
                if (editRegion != value)
                {
                    editRegion = value;
                }
            }
        }

        private Rectangle controlRegion = Rectangle.Empty;
        /// <summary>
        /// Screen-coordinate area excluded from editing. Left presses inside it neither hit-test
        /// nor draw, and a right press inside it clears the selection.
        /// </summary>
        public Rectangle ControlRegion
        {
            get { return controlRegion; }
            set
            {
                controlRegion = value;
            }
        }
        /// <summary>
        /// When false, the down, move and up handlers all return before doing anything.
        /// </summary>
        public bool EnableEditOperation
        {
            get;
            set;
        }

        /// <summary>
        /// Set and cleared together with CurrentLockingElement. Both must be set for events to be
        /// routed to the locking element.
        /// </summary>
        public bool ElementLock
        {
            get;
            private set;
        }
        public EditElement CurrentLockingElement
        {
            get;
            private set;
        }

        /// <summary>
        /// Element hit by the last left press inside the edit area. A non-null value makes moves
        /// drag it, and a left release clears it.
        /// </summary>
        private EditElement mouseDownElement;
        private EditMode editMode;
        /// <summary>
        /// Changing the mode deselects everything, redraws if any elements exist and raises
        /// EditModeChanged. EditMode.None makes mouse-down handling return early.
        /// </summary>
        public EditMode EditMode
        {
            get { return editMode; }
            set 
            {
                if (editMode != value)
                {
                    editMode = value;
                    OnEditModeChanged();
                }
            }
        }
        /// <summary>
        /// Starts with an empty delegate so OnEditModeChanged can raise it without a null check.
        /// </summary>
        public event EventHandler EditModeChanged = delegate { };

        #region CTOR
        public RecEditForm()
        {
            InitializeComponent();
            TopMost = true;

            this.Bounds = ScreenProcessor.GetAllScreenBounds();

            ElementLock = false;

            DisableUserClose = true;
            EnableEditOperation = true;

            // Manual start position keeps the Bounds assigned above from being replaced when the
            // form is shown.
            StartPosition = FormStartPosition.Manual;
        }
        #endregion

        /// <summary>
        /// While locked, the locking element receives the parent mouse callbacks and the normal
        /// draw/move paths are skipped. CancelElementLock restores them.
        /// </summary>
        public void SetElementLock(EditElement lockingElement)
        {
            CurrentLockingElement = lockingElement;
            ElementLock = true;
        }
        public void CancelElementLock()
        {
            CurrentLockingElement = null;
            ElementLock = false;
        }
        /// <summary>
        /// Returns without drawing when EditRegion has zero width or height.
        /// </summary>
        public void UpdateShow()
        {
            if (EditRegion.Width == 0 || EditRegion.Height == 0)
            {
                return;
            }

            // A bitmap of the whole form is used so only the clipped edit area receives element
            // drawing.
            using (Bitmap bmp = new Bitmap(this.Width, this.Height))
            {
                if (!Image.IsCanonicalPixelFormat(bmp.PixelFormat) || !Image.IsAlphaPixelFormat(bmp.PixelFormat))
                {
                    // bitmap format not supported
                    return;
                }

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Rectangle clipRegion = EditRegion;

                    // Converts EditRegion from screen to client space. For example, region
                    // (100,50) on a form at (-1920,0) becomes a clip at (2020,50).
                    clipRegion.Offset(-Location.X, -Location.Y);
                    g.SetClip(clipRegion);
                    Elements.Draw(g);

                    UpdateLayeredWindow(bmp);
                }
            }
        }
        /// <summary>
        /// With canUndo, each element gets its own delete memento, so undo brings them back one
        /// step at a time. Selection is cleared first so restored elements come back unselected.
        /// </summary>
        public void RemoveAllElements(bool canUndo)
        {
            foreach (EditElement element in Elements)
            {
                element.Selected = false;
                if (canUndo)
                {
                    MakeUndoable(new DeleteElementMemto(this, element));
                }
            }
            Elements.Clear();

            UpdateShow();
        }

        #region form event overrides
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTransparent();

            try
            {
                // A failed registration is only logged; the form then receives no mouse input for
                // drawing.
                RegisterGloableMouseEvents();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in RegisterGloableMouseEvents, {0}.", ex.Message);
            }

            WindowDetails.RegisterIgnoreHandle(this.Handle);
        }
        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // If the close was cancelled, the hook stays registered and the handle stays
            // registered with WindowDetails.
            if (e.Cancel)
            {
                return;
            }

            try
            {
                UnregisterGloableMouseEvents();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in UnregisterGloableMouseEvents, {0}.", ex.Message);
            }

            WindowDetails.UnregisterIgnoreHandle(this.Handle);
        }
        #endregion

        #region global mouse event
        private void RegisterGloableMouseEvents()
        {
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.Monopolize = false;
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.GlobalMouseDown += OnGlobalMouseDown;
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.GlobalMouseMove += OnGlobalMouseMove;
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.GlobalMouseUp += OnGlobalMouseUp;
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.GlobalMouseClick += OnGloablMouseClick;
            // The hook is enabled only after all handlers are attached, and on unregister it is
            // disabled before they are detached.
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.Enabled = true;
            log.Info("Gloable mouse events registered.");
        }
        private void UnregisterGloableMouseEvents()
        {
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.Enabled = false;
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.GlobalMouseDown -= OnGlobalMouseDown;
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.GlobalMouseMove -= OnGlobalMouseMove;
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.GlobalMouseUp -= OnGlobalMouseUp;
            Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.GlobalMouseClick -= OnGloablMouseClick;
            log.Info("Gloable mouse events unregistered.");
        }

        /// <summary>
        /// Hook coordinates are screen coordinates and arrive for presses anywhere on the desktop,
        /// so every test here is explicit. A right press outside EditRegion or inside ControlRegion
        /// deselects all and sets EditMode.None, ending drawing until a mode is chosen again.
        /// </summary>
        private void OnGlobalMouseDown(object sender, Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.MouseEventArgs e)
        {
            if (!this.Visible 
                || !this.EnableEditOperation
                || this.EditMode == EditMode.None)
            {
                return;
            }

            Point ptInClient = this.PointToClient(new Point(e.X, e.Y));
            mouseStartPos = mouseLastPos = ptInClient;

            //Right Button
            if (e.Button == Zenvitor.Utils.MouseHook.WindowsMouseHook.Buttons.Right)
            {
                // mouseLastPos was just converted from this same point, so converting it back
                // yields the original screen point.
                if (!this.EditRegion.Contains(this.PointToScreen(mouseLastPos))
                    || this.ControlRegion.Contains(e.X, e.Y))
                {
                    this.DeSelectAllElements();
                    this.EditMode = EditMode.None;
                }
                return;
            }

            // Left Button
            if (e.Button == Zenvitor.Utils.MouseHook.WindowsMouseHook.Buttons.Left)
            {
                // ClickableElementAt takes client coordinates, hence ptInClient while the region
                // tests use screen coordinates.
                mouseDownElement = (this.EditRegion.Contains(e.X, e.Y) && !ControlRegion.Contains(e.X, e.Y))
                    ? Elements.ClickableElementAt(ptInClient.X, ptInClient.Y)
                    : null;
                // On the locked path a press inside ControlRegion is not forwarded, and the event
                // is never marked handled.
                if (ElementLock && CurrentLockingElement != null)
                {
                    if (!ControlRegion.Contains(e.X, e.Y))
                    {
                        CurrentLockingElement.OnParentMouseLeftDown(ptInClient.X, ptInClient.Y);
                    }
                }
                else if(this.EditRegion.Contains(e.X, e.Y))
                {
                    if (!ControlRegion.Contains(e.X, e.Y))
                    {
                        if (MouseDownInValidDrawingArea(ptInClient))
                        {
                            // Only presses that hit or start an element mark the hook event
                            // handled; other presses are left unmarked.
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when the press lands on an existing element, which is then dragged and no
        /// new element is created. Otherwise it creates an element for the current mode and returns
        /// false if the mode maps to none. DrawOnClick elements are committed with undo
        /// immediately. Other elements are added without undo and become an undo step later in
        /// FinishDrawingNewElement.
        /// </summary>
        private bool MouseDownInValidDrawingArea(Point mouseDownPos)
        {
            // check mouse down on element
            if (mouseDownElement != null) 
            {
                return true;
            }
            
            drawingElement = CreateElement();
            if (drawingElement == null)
            {
                return false;
            }

            drawingElement.Location = mouseDownPos;
            drawingElement.HandleDrawingMouseDown(mouseDownPos);
            drawingElement.Selected = true;
            if (drawingElement.DrawOnClick)
            {
                AddElement(drawingElement, true);
                drawingElement.Show();
                drawingElement = null;
            }
            else
            {
                AddElement(drawingElement, false);
            }
            return true;
        }
        /// <summary>
        /// Unlike mouse down, this is not gated by EditMode. On the locked path the element is told
        /// about every move, but it is dragged only if it was also the pressed element. That branch
        /// does not redraw here.
        /// </summary>
        private void OnGlobalMouseMove(object sender, Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.MouseEventArgs e)
        {
            if (!this.Visible || !this.EnableEditOperation)
            {
                return;
            }

            Point ptInClient = this.PointToClient(new Point(e.X, e.Y));
            if (ElementLock && CurrentLockingElement != null)
            {
                CurrentLockingElement.OnParentMouseMove(ptInClient.X, ptInClient.Y);
                if (mouseDownElement == CurrentLockingElement)
                {
                    if (mouseDownElement.CanMove)
                    {
                        MoveElement(mouseDownElement, ptInClient);
                    }
                }
            }
            else if (mouseDownElement != null && mouseDownElement.CanMove)
            {
                MoveElement(mouseDownElement, ptInClient);
                UpdateShow();
            }
            else if (drawingElement != null)
            {

                // The size is a signed difference, so dragging up or left gives negative sizes.
                // For example, start (100,100) and cursor (60,130) give Size(-40,30).
                drawingElement.Size = new Size(ptInClient.X - mouseStartPos.X, ptInClient.Y - mouseStartPos.Y);
                drawingElement.HandleDrawingMouseMove(ptInClient);

                UpdateShow();
            }
        }
        /// <summary>
        /// Any button's release redraws, but only a left release ends dragging and drawing.
        /// </summary>
        private void OnGlobalMouseUp(object sender, Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.MouseEventArgs e)
        {
            if (!this.Visible || !this.EnableEditOperation)
            {
                return;
            }

            Point ptInClient = this.PointToClient(new Point(e.X, e.Y));
            if (e.Button == Zenvitor.Utils.MouseHook.WindowsMouseHook.Buttons.Left)
            {
                mouseDownElement = null;
                if (drawingElement != null)
                {
                    // The element is committed before HandleDrawingMouseUp is called with the
                    // release point.
                    FinishDrawingNewElement();
                    drawingElement.HandleDrawingMouseUp(ptInClient);

                    drawingElement = null;
                }

                if (ElementLock && CurrentLockingElement != null)
                {
                    CurrentLockingElement.OnParentMouseLeftUp(ptInClient.X, ptInClient.Y);
                }
                else
                {
                    // Uses client coordinates, like the locked path.
                    Elements.OnMouseLeftUp(ptInClient.X, ptInClient.Y);
                }
            }

            UpdateShow();
        }
        private void FinishDrawingNewElement()
        {
            this.RemoveElement(drawingElement, false, false);
            if (drawingElement.Width != 0 || drawingElement.Height != 0)
            {
                drawingElement.Selected = false;
                AddElement(drawingElement, true);
            }
        }
        private void OnGloablMouseClick(object sender, Zenvitor.Utils.MouseHook.WindowsMouseHook.MouseHook.MouseEventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
        }
        #endregion global mouse event

        #region utils
        /// <summary>
        /// Modes without a case, such as None, yield null, which MouseDownInValidDrawingArea treats
        /// as nothing to draw. Parent is set so the element can reach this form through
        /// IEditElementParent.
        /// </summary>
        private EditElement CreateElement()
        {
            EditElement element = null;
            switch (editMode)
            {
                case ScreenCapture.Recording.Edit.EditMode.Line:
                    element = new LineElement();
                    break;
                case ScreenCapture.Recording.Edit.EditMode.Rectangle:
                    element = new RectangleElement();
                    break;
                case ScreenCapture.Recording.Edit.EditMode.Text:
                    element = new TextElement();
                    break;
                case ScreenCapture.Recording.Edit.EditMode.Brush:
                    element = new BrushElement();
                    break;
                case ScreenCapture.Recording.Edit.EditMode.Highlighter:
                    element = new HighlighterElement();
                    break;
                case ScreenCapture.Recording.Edit.EditMode.Ellipse:
                    element = new EllipseElement();
                    break;
                case ScreenCapture.Recording.Edit.EditMode.Arrow:
                    element = new ArrowElement();
                    break;
            }

            if (element != null)
            {
                element.Parent = this;
            }

            return element;
        }
        private void DeSelectAllElements()
        {
            Elements.DeSelect();
        }

        /// <summary>
        /// Every add redraws the overlay.
        /// </summary>
        public void AddElement(EditElement element, bool canUndo)
        {
            Elements.Add(element);
            if (canUndo)
            {
                MakeUndoable(new AddElementMemto(this, element));
            }

            this.UpdateShow();
        }
        public void RemoveElement(EditElement element, bool canUndo)
        {
            RemoveElement(element, canUndo, true);
        }
        /// <summary>
        /// FinishDrawingNewElement passes updateShow false to avoid a redraw between removing and
        /// re-adding the same element.
        /// </summary>
        private void RemoveElement(EditElement element, bool canUndo, bool updateShow)
        {
            Elements.Remove(element);
            if (canUndo)
            {
                MakeUndoable(new DeleteElementMemto(this, element));
            }

            if (updateShow)
            {
                this.UpdateShow();
            }
        }
        /// <summary>
        /// Applies the offset since the previous step and stores the current point. For example,
        /// last (10,10) and current (15,8) give MoveBy(5,-2).
        /// </summary>
        private void MoveElement(EditElement element, Point mouseMovePos)
        {
            if (element == null)
            {
                return;
            }

            int xOffset = mouseMovePos.X - mouseLastPos.X;
            int yOffset = mouseMovePos.Y - mouseLastPos.Y;
            mouseLastPos = mouseMovePos;
            element.MoveBy(xOffset, yOffset);
        }
        private void OnEditModeChanged()
        {
            if (Elements.Count > 0)
            {
                DeSelectAllElements();
                UpdateShow();
            }

            EditModeChanged(this, EventArgs.Empty);
        }
        #endregion utils
        
        #region undo redo
        /// <summary>
        /// Both report false while an undo or redo is running.
        /// </summary>
        public bool CanUndo { get { return undoStack.Count > 0 && !isInUndoRedo; } }
        public bool CanRedo { get { return redoStack.Count > 0 && !isInUndoRedo; } }
        private Stack<IEditMemto> undoStack = new Stack<IEditMemto>();
        private Stack<IEditMemto> redoStack = new Stack<IEditMemto>();
        private bool isInUndoRedo = false;
        /// <summary>
        /// Ignored during undo or redo, so add and remove calls made while a memento restores do
        /// not record new steps. Any new step discards the redo history.
        /// </summary>
        public void MakeUndoable(IEditMemto memto)
        {
            if (isInUndoRedo || memto == null)
            {
                return;
            }

            redoStack.Clear();
            undoStack.Push(memto);
        }
        /// <summary>
        /// Pumps messages until a running undo or redo finishes, then clears both stacks under the
        /// same flag.
        /// </summary>
        public void ClearUndoRedoState()
        {
            while (isInUndoRedo)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }

            isInUndoRedo = true;
            undoStack.Clear();
            redoStack.Clear();
            isInUndoRedo = false;
        }
        /// <summary>
        /// Pops a memento and pushes the memento returned by its Restore onto the redo stack. If
        /// Restore throws, the exception is swallowed and the popped memento is pushed onto neither
        /// stack.
        /// </summary>
        public void Undo()
        {
            if (!this.CanUndo)
            {
                return;
            }

            isInUndoRedo = true;
            try
            {
                IEditMemto memto = undoStack.Pop();
                redoStack.Push(memto.Restore());
            }
            catch
            {
            }
            isInUndoRedo = false;
        }
        public void Redo()
        {
            if (!this.CanRedo)
            {
                return;
            }

            isInUndoRedo = true;
            try
            {
                IEditMemto memto = redoStack.Pop();
                undoStack.Push(memto.Restore());
            }
            catch
            {
            }
            isInUndoRedo = false;
        }
        #endregion undo redo

        #region windows generated
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // RecEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RecEditForm";
            this.ShowInTaskbar = false;
            this.Text = "RecEditForm";
            this.ResumeLayout(false);
		}
		#endregion
    }
}
