using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using log4net;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Drawing.Containers;
using Zenvitor.ScreenCapture.Drawing.Fields;
using Zenvitor.ScreenCapture.Memento;

namespace Zenvitor.ScreenCaptureImage
{
    public class SurfaceMessageEventArgs : EventArgs
    {
        public SurfaceMessageType MessageType { get; set; }
        public string Message { get; set; }
        public Surface Surface { get; set; }
    }

    public delegate void SurfaceMessageEventHandler(object sender, SurfaceMessageEventArgs eventArgs);

    public class SurfaceDrawingModeEventArgs : EventArgs
    {
        public DrawingModes DrawingMode { get; set; }
    }

    public delegate void SurfaceDrawingModeEventHandler(object sender, SurfaceDrawingModeEventArgs eventArgs);

    /// <summary>
    /// A control that shows an image with the elements drawn over it. It holds the element list, the selection,
    /// the drawing-mode mouse handling, undo and redo, the element clipboard and the export of image plus
    /// elements. Element coordinates are control coordinates; the image is shown in imageRect, scaled by
    /// ShowScale percent.
    /// </summary>
    public class Surface : Control, ISurface
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Surface));

        /// <summary>Copied elements, shared by all surfaces of the process.</summary>
        private static readonly List<DrawableContainer> clipboardElements = new List<DrawableContainer>();

        protected DrawableContainerList elements = new DrawableContainerList();
        protected DrawableContainerList selectedElements = new DrawableContainerList();
        protected DrawableContainer undrawnElement;
        protected DrawableContainer drawingElement;
        protected DrawableContainer mouseDownElement;
        protected Point mouseStartPos = Point.Empty;
        protected Rectangle imageRect = Rectangle.Empty;
        protected Rectangle canvasRect = Rectangle.Empty;
        protected bool isMouseDown;
        protected bool isSurfaceMoveMadeUndoable;
        protected bool modified;
        protected DrawingModes drawingMode = DrawingModes.None;

        private readonly Stack<IMemento> undoStack = new Stack<IMemento>();
        private readonly Stack<IMemento> redoStack = new Stack<IMemento>();
        private bool inUndoRedo;
        private Image image;
        private Color canvasBackgroundColor = Color.White;
        private Brush canvasBackgroundBrush;
        private readonly FieldAggregator fieldAggregator = new FieldAggregator();

        public event SurfaceMessageEventHandler SurfaceMessage;
        public event SurfaceDrawingModeEventHandler DrawingModeChanged;

        public Surface()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            DoubleBuffered = true;
            ShowScale = 100f;
            CanDrawNewElement = true;
            MouseDown += SurfaceMouseDown;
            MouseMove += SurfaceMouseMove;
            MouseUp += SurfaceMouseUp;
            DoubleClick += SurfaceDoubleClick;
        }

        #region properties
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                if (image != null && imageRect.IsEmpty)
                {
                    imageRect = canvasRect = new Rectangle(Point.Empty, image.Size);
                }
                OnImageChanged();
                Invalidate();
            }
        }

        /// <summary>The image as it was captured or opened, before any change.</summary>
        public Image OriginalImage { get; set; }

        public string ImageName { get; set; }

        public Rectangle ImageRectangle => imageRect;

        public Rectangle CanvasRectangle => canvasRect;

        public Color CanvasBackgroundColor
        {
            get { return canvasBackgroundColor; }
            set
            {
                canvasBackgroundColor = value;
                canvasBackgroundBrush?.Dispose();
                canvasBackgroundBrush = null;
                Invalidate();
            }
        }

        public Brush CanvasBackgroundBrush
        {
            get
            {
                if (canvasBackgroundBrush == null && canvasBackgroundColor != Color.Empty)
                {
                    canvasBackgroundBrush = new SolidBrush(canvasBackgroundColor);
                }
                return canvasBackgroundBrush;
            }
        }

        /// <summary>Zoom in percent.</summary>
        public virtual float ShowScale { get; set; }

        public DrawableContainerList Elements => elements;

        public DrawableContainerList SelectedElements => selectedElements;

        public bool HasSelectedElements => selectedElements.Count > 0;

        public DrawableContainer UndrawnElement => undrawnElement;

        public FieldAggregator FieldAggregator => fieldAggregator;

        /// <summary>Set when the capture goes on to the editor; the next export then skips the watermark.</summary>
        public bool AdvanceEdit { get; set; }

        public bool CanDrawNewElement { get; set; }

        /// <summary>Set while a text element has the keyboard, so the surface keys do nothing.</summary>
        public bool KeysLocked { get; set; }

        /// <summary>When set, a drag moves the selection to the pointer instead of by the pointer's offset.</summary>
        public bool MoveLock { get; set; }

        public bool ManualCorping { get; set; }

        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public bool CanUndo => undoStack.Count > 0;

        public bool CanRedo => redoStack.Count > 0;

        public DrawingModes DrawingMode
        {
            get { return drawingMode; }
            set
            {
                if (drawingMode == value)
                {
                    return;
                }
                drawingMode = value;
                if (undrawnElement != null)
                {
                    undrawnElement.Dispose();
                    undrawnElement = null;
                }
                if (value != DrawingModes.None && value != DrawingModes.Cursor)
                {
                    DeselectAllElements();
                }
                Cursor = GetDrawingCursor(value);
                DrawingModeChanged?.Invoke(this, new SurfaceDrawingModeEventArgs { DrawingMode = value });
            }
        }
        #endregion

        #region element creation
        protected virtual Cursor GetDrawingCursor(DrawingModes drawingMode)
        {
            switch (drawingMode)
            {
                case DrawingModes.None:
                case DrawingModes.Cursor:
                case DrawingModes.Undefined:
                    return Cursors.Default;
                case DrawingModes.Text:
                case DrawingModes.AutosizeText:
                case DrawingModes.ImmediateText:
                    return Cursors.IBeam;
                default:
                    return Cursors.Cross;
            }
        }

        /// <summary>
        /// The element a drag in the given mode draws, or null when the mode draws none.
        /// </summary>
        protected virtual DrawableContainer CreateNewElementByDrawingMode(DrawingModes mode)
        {
            switch (mode)
            {
                case DrawingModes.Rect:
                    return new RectangleContainer(this);
                case DrawingModes.Ellipse:
                    return new EllipseContainer(this);
                case DrawingModes.Line:
                    return new LineContainer(this);
                case DrawingModes.Arrow:
                    return new ShapedArrowContainer(this);
                case DrawingModes.CurveArrow:
                    return new CurveArrowContainer(this);
                case DrawingModes.Curve:
                case DrawingModes.Brush:
                    return new FreehandContainer(this);
                case DrawingModes.Text:
                    return new EditableTextContainer(this);
                case DrawingModes.AutosizeText:
                    return CreateAutosizeTextContainer();
                case DrawingModes.ImmediateText:
                    return new AutoTextContainer(this);
                case DrawingModes.Highlighter:
                    return new FilterContainer(this, FilterContainer.PreparedFilter.HIGHLIGHT);
                case DrawingModes.ExHighLighter:
                    return new BrushHighlightContainer(this);
                case DrawingModes.Blur:
                    return new FilterContainer(this, FilterContainer.PreparedFilter.BLUR);
                case DrawingModes.Pixelate:
                    return new FilterContainer(this, FilterContainer.PreparedFilter.PIXELIZE);
                case DrawingModes.Filter:
                    return new FilterContainer(this, FilterContainer.PreparedFilter.BLUR);
                case DrawingModes.ExBlur:
                    return new BrushObfuscateContainer(this);
                case DrawingModes.ExPixelate:
                    return new BrushPixelateContainer(this);
                case DrawingModes.Eraser:
                    return new FreeEraserContainer(this);
                case DrawingModes.ExEraser:
                    return new RectEraserContainer(this);
                case DrawingModes.Magnifier:
                    return new EraserContainer(this);
                case DrawingModes.SerialNumber:
                    return new StepContainer(this);
                case DrawingModes.Freeze:
                    return new SelectMoveContainer(this);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Kept apart because the element types in a WPF window, which loads only when this mode is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DrawableContainer CreateAutosizeTextContainer()
        {
            return new AutosizeTextContainer(this);
        }

        protected virtual void CreateUndrawnElement()
        {
            if (undrawnElement != null)
            {
                undrawnElement.Dispose();
            }
            undrawnElement = CreateNewElementByDrawingMode(DrawingMode);
        }
        #endregion

        #region element list and selection
        public void AddElement(DrawableContainer element, bool makeUndoable)
        {
            if (element == null || elements.Contains(element))
            {
                return;
            }
            element.Parent = this;
            elements.Add(element);
            if (makeUndoable)
            {
                MakeUndoable(new AddElementMemento(this, element), false);
            }
            modified = true;
            element.Invalidate();
        }

        public void RemoveElement(DrawableContainer element, bool makeUndoable)
        {
            if (element == null || !elements.Contains(element))
            {
                return;
            }
            DeselectElement(element);
            element.OnParentRemovingSelf();
            elements.Remove(element);
            element.PropertyChanged -= ElementPropertyChanged;
            if (mouseDownElement == element)
            {
                mouseDownElement = null;
            }
            if (makeUndoable)
            {
                MakeUndoable(new DeleteElementMemento(this, element), false);
            }
            modified = true;
            Invalidate();
        }

        public void RemoveElements(DrawableContainerList elementsToRemove, bool makeUndoable)
        {
            foreach (IDrawableContainer element in new DrawableContainerList(elementsToRemove))
            {
                RemoveElement(element as DrawableContainer, makeUndoable);
            }
        }

        public void RemoveAllElements(bool makeUndoable)
        {
            RemoveElements(elements, makeUndoable);
        }

        public void RemoveSelectedElements()
        {
            RemoveElements(selectedElements, true);
        }

        public void SelectElement(DrawableContainer container)
        {
            if (container == null)
            {
                return;
            }
            if (!selectedElements.Contains(container))
            {
                selectedElements.Add(container);
            }
            container.Selected = true;
            fieldAggregator.BindElement(container);
            SendMessageEvent(this, SurfaceMessageType.SelectionChanged, null);
            Invalidate();
        }

        public void DeselectElement(DrawableContainer container)
        {
            if (container == null || !selectedElements.Contains(container))
            {
                return;
            }
            selectedElements.Remove(container);
            fieldAggregator.UnbindElement(container);
            container.Selected = false;
            SendMessageEvent(this, SurfaceMessageType.SelectionChanged, null);
            Invalidate();
        }

        public void DeselectAllElements()
        {
            foreach (IDrawableContainer element in new DrawableContainerList(selectedElements))
            {
                DeselectElement(element as DrawableContainer);
            }
        }

        public void SelectAllElements()
        {
            foreach (IDrawableContainer element in elements.ToArray())
            {
                SelectElement(element as DrawableContainer);
            }
        }

        protected void ElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }
        #endregion

        #region undo and redo
        /// <summary>
        /// Records an undo step; a new step empties the redo list. With allowMerge, a step of the same kind
        /// and target as the last one is folded into it.
        /// </summary>
        public void MakeUndoable(IMemento memento, bool allowMerge)
        {
            if (inUndoRedo)
            {
                memento.Dispose();
                return;
            }
            if (allowMerge && undoStack.Count > 0 && undoStack.Peek().Merge(memento))
            {
                memento.Dispose();
            }
            else
            {
                undoStack.Push(memento);
            }
            while (redoStack.Count > 0)
            {
                redoStack.Pop().Dispose();
            }
            modified = true;
        }

        public void Undo()
        {
            Step(undoStack, redoStack);
        }

        public void Redo()
        {
            Step(redoStack, undoStack);
        }

        private void Step(Stack<IMemento> from, Stack<IMemento> to)
        {
            if (from.Count == 0)
            {
                return;
            }
            DeselectAllElements();
            inUndoRedo = true;
            try
            {
                IMemento memento = from.Pop();
                to.Push(memento.Restore());
                memento.Dispose();
            }
            finally
            {
                inUndoRedo = false;
            }
            modified = true;
            Invalidate();
        }

        /// <summary>
        /// Puts back an image that a flatten, crop or effect replaced.
        /// </summary>
        public virtual void UndoImageChange(Image previous, Point offset, Rectangle preImageRect)
        {
            image = previous;
            imageRect = canvasRect = preImageRect;
            OnImageChanged();
            Invalidate();
        }
        #endregion

        #region flatten
        /// <summary>
        /// Draws the element into the image for good and removes it from the list, as one undo step.
        /// </summary>
        public virtual void FlattenElement(IDrawableContainer element)
        {
            if (element is DrawableContainer dc && elements.Contains(dc))
            {
                FlattenElements(new DrawableContainerList { dc });
            }
        }

        public virtual void FlattenElements(DrawableContainerList elementsToFlatten)
        {
            if (elementsToFlatten == null || elementsToFlatten.Count == 0 || image == null)
            {
                return;
            }
            try
            {
                Image flattened = RenderImage(elementsToFlatten, RenderMode.EXPORT);
                MakeUndoable(new SurfaceBackgroundChangeMemento(this, elementsToFlatten), false);
                image = flattened;
                foreach (IDrawableContainer element in new DrawableContainerList(elementsToFlatten))
                {
                    RemoveElement(element as DrawableContainer, false);
                }
                OnImageChanged();
                Invalidate();
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to flatten elements, {0}.", e.Message);
            }
        }

        public void FlattenAllElements()
        {
            FlattenElements(new DrawableContainerList(elements));
        }
        #endregion

        #region export
        public Image GetImageForExport()
        {
            OnExporting();
            return GetImage(RenderMode.EXPORT);
        }

        protected virtual void OnExporting()
        {
        }

        protected virtual void OnImageChanged()
        {
        }

        protected virtual Image GetImage(RenderMode renderMode)
        {
            return RenderImage(elements, renderMode);
        }

        /// <summary>
        /// The image at its own size with the given elements drawn on it. Elements and their filters work in
        /// control coordinates, so they are drawn on a control-sized buffer that holds the image at imageRect,
        /// and the image part of it is then scaled back to the image's size.
        /// </summary>
        protected Image RenderImage(DrawableContainerList elementsToDraw, RenderMode renderMode)
        {
            Rectangle rect = imageRect;
            PixelFormat format = Image.IsAlphaPixelFormat(image.PixelFormat) ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb;
            using (Bitmap buffer = ImageOperator.CreateEmptyBitmap(Math.Max(rect.Right, 1), Math.Max(rect.Bottom, 1), format, Color.Empty, image.HorizontalResolution, image.VerticalResolution))
            {
                using (Graphics graphics = Graphics.FromImage(buffer))
                {
                    graphics.DrawImage(image, rect);
                    elementsToDraw.Draw(graphics, buffer, renderMode, rect);
                }
                Bitmap result = ImageOperator.CreateEmptyBitmap(image.Width, image.Height, format, Color.Empty, image.HorizontalResolution, image.VerticalResolution);
                using (Graphics graphics = Graphics.FromImage(result))
                {
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(buffer, new Rectangle(0, 0, result.Width, result.Height), rect, GraphicsUnit.Pixel);
                }
                return result;
            }
        }

        /// <summary>
        /// The watermark hook of exported screenshots. It prints nothing, like ScreenCaptor.PrintWatermarks,
        /// the same hook of direct captures.
        /// </summary>
        public void PrintWatermarks(Graphics graphics, Rectangle rect)
        {
        }
        #endregion

        #region painting
        /// <summary>
        /// Paints the background image and the elements. Filters need the pixels under them, so when one is in
        /// the clip area everything is drawn on a buffer first.
        /// </summary>
        protected void PaintSurface(Graphics graphics, Rectangle clipRectangle, Image background, Rectangle backgroundRect)
        {
            if (background == null)
            {
                return;
            }
            if (elements.HasIntersectingFilters(clipRectangle))
            {
                using (Bitmap buffer = new Bitmap(Math.Max(ClientSize.Width, 1), Math.Max(ClientSize.Height, 1), PixelFormat.Format32bppArgb))
                {
                    using (Graphics bufferGraphics = Graphics.FromImage(buffer))
                    {
                        bufferGraphics.DrawImage(background, backgroundRect);
                        bufferGraphics.SetClip(canvasRect);
                        elements.Draw(bufferGraphics, buffer, RenderMode.EDIT, clipRectangle);
                    }
                    graphics.DrawImage(buffer, clipRectangle, clipRectangle, GraphicsUnit.Pixel);
                }
            }
            else
            {
                graphics.DrawImage(background, backgroundRect);
                graphics.SetClip(Rectangle.Intersect(clipRectangle, canvasRect));
                elements.Draw(graphics, null, RenderMode.EDIT, clipRectangle);
                graphics.SetClip(clipRectangle);
            }
        }
        #endregion

        #region mouse
        protected virtual void SurfaceMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                SendMessageEvent(this, canvasRect.Contains(e.Location) ? SurfaceMessageType.RightClickInsideCanvas : SurfaceMessageType.RightClickOutsideCanvas, null);
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Focus();
            isMouseDown = true;
            mouseStartPos = e.Location;
            isSurfaceMoveMadeUndoable = false;

            foreach (IDrawableContainer element in selectedElements.ToArray())
            {
                if (element is DrawableContainer dc && dc.CheckGrippersMouseDown(e))
                {
                    return;
                }
            }
            elements.OnMouseDown(e);
            mouseDownElement = elements.ClickableElementAt(e.X, e.Y) as DrawableContainer;
            if (mouseDownElement != null)
            {
                if (!mouseDownElement.Selected)
                {
                    if ((ModifierKeys & Keys.Shift) == 0)
                    {
                        DeselectAllElements();
                    }
                    SelectElement(mouseDownElement);
                }
                mouseDownElement.Status = EditStatus.MOVING;
                isSurfaceMoveMadeUndoable = true;
                return;
            }
            DeselectAllElements();
            if (CanDrawNewElement && canvasRect.Contains(mouseStartPos))
            {
                BeginDrawNewElement();
            }
        }

        protected virtual void SurfaceMouseMove(object sender, MouseEventArgs e)
        {
            Point pos = e.Location;
            if (!isMouseDown)
            {
                SetCursorStyle(pos, false);
                return;
            }
            foreach (IDrawableContainer element in selectedElements)
            {
                if (element is DrawableContainer dc && dc.Status == EditStatus.RESIZING)
                {
                    return;
                }
            }
            if (mouseDownElement != null)
            {
                if (MoveLock)
                {
                    selectedElements.MoveOnSpecialPoint(pos);
                    return;
                }
                int dx = pos.X - mouseStartPos.X;
                int dy = pos.Y - mouseStartPos.Y;
                if (dx != 0 || dy != 0)
                {
                    if (isSurfaceMoveMadeUndoable)
                    {
                        isSurfaceMoveMadeUndoable = false;
                        MakeUndoable(new DrawableContainerBoundsChangeMemento(MovableSelection()), false);
                    }
                    selectedElements.MoveBy(dx, dy);
                    mouseStartPos = pos;
                    modified = true;
                }
            }
            else if (drawingElement != null && !drawingElement.DrawOnClick)
            {
                if (!drawingElement.CanDrawOutsideCanvas)
                {
                    pos.X = Math.Max(canvasRect.Left, Math.Min(canvasRect.Right, pos.X));
                    pos.Y = Math.Max(canvasRect.Top, Math.Min(canvasRect.Bottom, pos.Y));
                }
                drawingElement.HandleMouseMove(pos.X, pos.Y);
                modified = true;
            }
        }

        protected virtual void SurfaceMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            isMouseDown = false;
            if (mouseDownElement != null)
            {
                DrawableContainer element = mouseDownElement;
                mouseDownElement = null;
                element.Status = EditStatus.IDLE;
                selectedElements.OnMouseUp(e);
                element.OnClick(e);
            }
            if (drawingElement != null)
            {
                EndDrawNewElement(e.Location);
                drawingElement = null;
            }
            Invalidate();
        }

        private void SurfaceDoubleClick(object sender, EventArgs e)
        {
            Point pos = PointToClient(MousePosition);
            if (elements.ClickableElementAt(pos.X, pos.Y) is DrawableContainer dc)
            {
                dc.OnDoubleClick();
                return;
            }
            SendMessageEvent(this, canvasRect.Contains(pos) ? SurfaceMessageType.LeftDoubleClickInsideCanvas : SurfaceMessageType.LeftDoubleClickOutsideCanvas, null);
        }

        private IEnumerable<DrawableContainer> MovableSelection()
        {
            foreach (IDrawableContainer element in selectedElements)
            {
                if (element is DrawableContainer dc && dc.CanMove)
                {
                    yield return dc;
                }
            }
        }

        /// <summary>
        /// The cursor for the point: a gripper's resize cursor, the move cursor over an element, or the drawing
        /// mode's cursor.
        /// </summary>
        protected void SetCursorStyle(Point pos, bool mouseDown)
        {
            foreach (IDrawableContainer element in selectedElements)
            {
                Gripper gripper = (element as DrawableContainer)?.GripperAt(pos);
                if (gripper != null)
                {
                    Cursor = gripper.Cursor;
                    return;
                }
            }
            if (!mouseDown && elements.ClickableElementAt(pos.X, pos.Y) is DrawableContainer dc && dc.CanMove)
            {
                Cursor = Cursors.SizeAll;
                return;
            }
            Cursor = GetDrawingCursor(DrawingMode);
        }

        private void BeginDrawNewElement()
        {
            if (undrawnElement == null)
            {
                CreateUndrawnElement();
            }
            drawingElement = undrawnElement;
            undrawnElement = null;
            if (drawingElement == null)
            {
                return;
            }
            drawingElement.DisableAllGrippers();
            drawingElement.Status = EditStatus.UNDRAWN;
            drawingElement.PropertyChanged += ElementPropertyChanged;
            drawingElement.HandleMouseDown(mouseStartPos.X, mouseStartPos.Y);
            AddElement(drawingElement, true);
            SelectElement(drawingElement);
        }

        /// <summary>
        /// A click without a drag discards the element unless it is placed by a click. An element that merges
        /// into the image at once is flattened; any other stays selected.
        /// </summary>
        private void EndDrawNewElement(Point pos)
        {
            DrawableContainer element = drawingElement;
            if (Math.Abs(pos.X - mouseStartPos.X) <= 1 && Math.Abs(pos.Y - mouseStartPos.Y) <= 1 && !element.DrawOnClick)
            {
                RemoveElement(element, false);
                undoStack.Pop().Dispose();
                element.Dispose();
                return;
            }
            if (!element.InitContent())
            {
                RemoveElement(element, false);
                return;
            }
            element.HandleMouseUp(pos.X, pos.Y);
            element.Status = EditStatus.IDLE;
            if (elements.Contains(element))
            {
                if (element.AutoFlatten)
                {
                    FlattenElement(element);
                }
                else if (element.Selected)
                {
                    element.ShowGrippers();
                    // It was selected while it had no size; now that it has one, the tool bars look again (crop follows a selected part).
                    SendMessageEvent(this, SurfaceMessageType.SelectionChanged, null);
                }
            }
            element.Invalidate();
        }
        #endregion

        #region keys and clipboard
        /// <summary>
        /// The surface's keys: Delete, Ctrl+Z/Y undo and redo, Ctrl+A, Ctrl+C/X/V/D and the arrow keys, which
        /// move the selection (ten pixels with Shift). Returns whether the key was handled.
        /// </summary>
        public bool ProcessCmdKey(Keys keyData)
        {
            if (KeysLocked)
            {
                return false;
            }
            int step = (keyData & Keys.Shift) == Keys.Shift ? 10 : 1;
            switch (keyData & ~Keys.Shift)
            {
                case Keys.Delete:
                    if (!HasSelectedElements)
                    {
                        return false;
                    }
                    RemoveSelectedElements();
                    return true;
                case Keys.Control | Keys.Z:
                    Undo();
                    return true;
                case Keys.Control | Keys.Y:
                    Redo();
                    return true;
                case Keys.Control | Keys.A:
                    SelectAllElements();
                    return true;
                case Keys.Control | Keys.C:
                    CopySelectedElements();
                    return HasSelectedElements;
                case Keys.Control | Keys.X:
                    CutSelectedElements();
                    return true;
                case Keys.Control | Keys.V:
                    PasteElementFromClipboard();
                    return clipboardElements.Count > 0;
                case Keys.Control | Keys.D:
                    DuplicateSelectedElements();
                    return true;
                case Keys.Left:
                    return MoveSelectedBy(-step, 0);
                case Keys.Right:
                    return MoveSelectedBy(step, 0);
                case Keys.Up:
                    return MoveSelectedBy(0, -step);
                case Keys.Down:
                    return MoveSelectedBy(0, step);
            }
            return false;
        }

        private bool MoveSelectedBy(int dx, int dy)
        {
            if (!HasSelectedElements)
            {
                return false;
            }
            MakeUndoable(new DrawableContainerBoundsChangeMemento(MovableSelection()), true);
            selectedElements.MoveBy(dx, dy);
            return true;
        }

        public void CopySelectedElements()
        {
            if (!HasSelectedElements)
            {
                return;
            }
            foreach (DrawableContainer old in clipboardElements)
            {
                old.Dispose();
            }
            clipboardElements.Clear();
            foreach (IDrawableContainer element in selectedElements)
            {
                if (element is DrawableContainer dc && dc.CanCopy)
                {
                    DrawableContainer copy = CloneElement(dc);
                    if (copy != null)
                    {
                        clipboardElements.Add(copy);
                    }
                }
            }
        }

        public void CutSelectedElements()
        {
            CopySelectedElements();
            RemoveSelectedElements();
        }

        /// <summary>
        /// Adds copies of the copied elements, a little offset, and selects them.
        /// </summary>
        public void PasteElementFromClipboard()
        {
            AddCopies(clipboardElements);
        }

        public void DuplicateSelectedElements()
        {
            List<DrawableContainer> sources = new List<DrawableContainer>();
            foreach (IDrawableContainer element in selectedElements)
            {
                if (element is DrawableContainer dc && dc.CanCopy)
                {
                    sources.Add(dc);
                }
            }
            AddCopies(sources);
        }

        private void AddCopies(List<DrawableContainer> sources)
        {
            if (sources.Count == 0)
            {
                return;
            }
            DeselectAllElements();
            foreach (DrawableContainer source in sources.ToArray())
            {
                DrawableContainer copy = CloneElement(source);
                if (copy == null)
                {
                    continue;
                }
                copy.MoveBy(10, 10);
                copy.PropertyChanged += ElementPropertyChanged;
                AddElement(copy, true);
                SelectElement(copy);
            }
        }

        private DrawableContainer CloneElement(DrawableContainer source)
        {
            try
            {
                DrawableContainer copy = (DrawableContainer)Activator.CreateInstance(source.GetType(), this);
                copy.CloneData(source);
                return copy;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to copy {0}, {1}.", source.GetType(), e.Message);
                return null;
            }
        }
        #endregion

        public void SendMessageEvent(object source, SurfaceMessageType messageType, string message)
        {
            SurfaceMessage?.Invoke(source, new SurfaceMessageEventArgs { MessageType = messageType, Message = message, Surface = this });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                while (undoStack.Count > 0)
                {
                    undoStack.Pop().Dispose();
                }
                while (redoStack.Count > 0)
                {
                    redoStack.Pop().Dispose();
                }
                foreach (IDrawableContainer element in elements.ToArray())
                {
                    element.Dispose();
                }
                elements.Clear();
                undrawnElement?.Dispose();
                canvasBackgroundBrush?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
