/*
 * Shows a captured image as an editable surface whose background is kept in a separate buffer
 * bitmap, into which drawn elements can be merged as pixels. Creating the surface, changing Image
 * or assigning WholeBufferImage update the buffer and Image together. Flattening draws elements
 * onto a clone of the buffer, records an undo memento, installs the clone and then removes the
 * elements. While Editing is false, the mouse handlers only track the close button's hover and
 * pressed states, and painting adds the close-button and percentage overlays. While Editing is
 * true, the handlers move text containers and draw new elements.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;
using log4net;

namespace Zenvitor.ScreenCapture.Drawing
{
    public class PinSurface : QuickEditableSurface
    {
        /// <summary>
        /// Holds the background pixels that OnPaint and flattening start from. It is disposed with
        /// the control and skipped by serialization.
        /// </summary>
        [NonSerialized]
        private Image wholeBufferImage;

        /// <summary>
        /// Backing field for Editing. It starts false, so a new surface begins in view mode with
        /// close-button handling active.
        /// </summary>
        private bool editting;

        [NonSerialized]
        private ILog log = LogManager.GetLogger(typeof(PinSurface));
     
        /// <summary>
        /// OriginalImage and the buffer are set before Image is assigned. The control is then sized
        /// from imageRect so that it matches the picture.
        /// </summary>
        public PinSurface(Image newImage)
        {
            OriginalImage = newImage;
            wholeBufferImage = ImageOperator.Clone(OriginalImage as Bitmap);
            Image = newImage;
            Size = imageRect.Size;
        }
        

        /// <summary>
        /// Assigning the buffer also sets Image to the result of cloning it. When that result is
        /// null, Image keeps its previous value.
        /// </summary>
        public Image WholeBufferImage
        {
            get => wholeBufferImage;
            set
            {
                wholeBufferImage = value;
                Image clonedImage = ImageOperator.Clone(wholeBufferImage);
                if (clonedImage != null)
                {
                    Image = clonedImage;
                }
            }
        }

        /// <summary>
        /// After any Image change, OriginalImage follows Image and the buffer is rebuilt from it.
        /// Pixels flattened into the old buffer are therefore replaced by the new picture.
        /// </summary>
        protected override void OnImageChanged()
        {
            base.OnImageChanged();
            OriginalImage = Image;
            wholeBufferImage = ImageOperator.Clone(OriginalImage as Bitmap);
        }
        

       
        /// <summary>
        /// Turning editing off returns the surface to cursor mode and then calls
        /// FlattenAllElements, so drawn marks stay on as buffer pixels. Turning editing on does
        /// nothing more than store the flag.
        /// </summary>
        public bool Editing
        {
            get => editting;
            set
            {
                editting = value;
                if (!editting)
                {
                    DrawingMode = DrawingModes.Cursor;
                    FlattenAllElements();
                }
            }
        }
       


        /// <summary>
        /// Change this through CloseVisible, so that the button area is repainted.
        /// </summary>
        [NonSerialized]
        private bool closeVisible = false;

        /// <summary>
        /// Together with mouseDownBtnClose, this picks the image DrawCloseButton uses: the pressed
        /// image wins over the hover image, which wins over the normal one.
        /// </summary>
        [NonSerialized]
        private bool mouseHoverBtnClose;

        [NonSerialized]
        private bool mouseDownBtnClose;

        /// <summary>
        /// The percentage shown by DrawRatio; for example, 150 is drawn as "150%".
        /// </summary>
        public int Ratio { get; set; }
        public bool RatioVisible { get; set; }
        /// <summary>
        /// Repaints only the button rectangle, and only when the value really changes.
        /// </summary>
        public bool CloseVisible {
            get => closeVisible;
            set
            {
                if (closeVisible != value)
                {
                    closeVisible = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }

        /// <summary>
        /// When true, OnPaint uses nearest-neighbour interpolation, so stretched pixels stay blocky
        /// instead of blurred.
        /// </summary>
        public bool UnSmoothDraw { get; set; }

        /// <summary>
        /// Like CloseVisible, these setters invalidate only the button rectangle, and only on a
        /// real change. Repeated mouse moves that report the same state therefore cause no repaint.
        /// </summary>
        private bool MouseHoverBtnClose
        {
            get => mouseHoverBtnClose;
            set
            {
                if (mouseHoverBtnClose != value)
                {
                    mouseHoverBtnClose = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }

        private bool MouseDownBtnClose
        {
            get => mouseDownBtnClose;
            set
            {
                if (mouseDownBtnClose != value)
                {
                    mouseDownBtnClose = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }

        /// <summary>
        /// The buffer is released only on explicit disposal, before the base class cleans up the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                wholeBufferImage.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Restores the previous image and shifts every element by the difference between the
        /// current and previous imageRect origins. For example, a current X of 10 and a previous X
        /// of 4 moves elements by +6.
        /// </summary>
        public override void UndoImageChange(Image previous, Point offset, Rectangle preImageRect)
        {
            // Computed before Image is replaced, while imageRect still holds the current bounds.
            Point pt = new Point(imageRect.X - preImageRect.X, imageRect.Y - preImageRect.Y);

            Image = previous;
            elements.MoveBy(pt.X, pt.Y);
            Invalidate();
        }

        /// <summary>
        /// Merges one element into the buffer. It draws the element in EXPORT mode over the full
        /// area of a buffer clone, records an undo memento, swaps in the clone and removes the
        /// element. Elements not in this surface's list, or not a DrawableContainer, are ignored.
        /// Exceptions are logged, not thrown.
        /// </summary>
        public override void FlattenElement(IDrawableContainer element)
        {
            if (!elements.Contains(element))
            {
                return;
            }

            DrawableContainer container = element as DrawableContainer;
            if (container == null)
            {
                return;
            }
            
            try
            {
                Bitmap clonedBitmap = (ImageOperator.Clone(wholeBufferImage) as Bitmap);
                if (clonedBitmap == null)
                {
                    return;
                }
                using (Graphics graphics = Graphics.FromImage(clonedBitmap))
                {
                    container.DrawContent(graphics, clonedBitmap, RenderMode.EXPORT, new Rectangle(0, 0, clonedBitmap.Width, clonedBitmap.Height));
                }
                // Created while WholeBufferImage still holds the pre-flatten pixels, before the
                // assignment below replaces them.
                MakeUndoable(new SurfaceWholeBufferImageChangeMemento(this), false);
                WholeBufferImage = clonedBitmap;
                RemoveElement(container, false);
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to flatten element, {0}, {1}.", element.GetType().ToString(), e.Message);
            }
        }

        /// <summary>
        /// Follows the same steps as FlattenElement for a whole list in one pass, with one memento
        /// for all of them. A null list is ignored. Inside this method, elements means the
        /// parameter, not the surface's field.
        /// </summary>
        public override void FlattenElements(DrawableContainerList elements)
        {
            if (elements == null)
            {
                return;
            }

            try
            {
                Bitmap clonedBitmap = (ImageOperator.Clone(wholeBufferImage) as Bitmap);
                if (clonedBitmap == null)
                {
                    return;
                }
                using (Graphics graphics = Graphics.FromImage(clonedBitmap))
                {
                    elements.Draw(graphics, clonedBitmap, RenderMode.EXPORT, new Rectangle(0, 0, clonedBitmap.Width, clonedBitmap.Height));
                }
                MakeUndoable(new SurfaceWholeBufferImageChangeMemento(this), false);
                WholeBufferImage = clonedBitmap;
                RemoveElements(elements, false);
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to flatten element, {0}.", e.Message);
            }
        }


         /// <summary>
         /// Places a 22x22 button, scaled for DPI, 12 units from the right edge and 7 from the top.
         /// If scaling leaves values unchanged and Width is 400, the result is (366, 7, 22, 22).
         /// </summary>
         public Rectangle GetCloseButtonRect()
        {
            int distanceX = DpiProcessor.GetScaledValue(12, ScaleXY.X);
            int distanceY = DpiProcessor.GetScaledValue(7, ScaleXY.X);
            Size buttonSize = DpiProcessor.GetScaledSize(22, 22);
            return new Rectangle(Width - distanceX - buttonSize.Width, distanceY, buttonSize.Width, buttonSize.Height);
        }


        /// <summary>
        /// Draws Image and the elements at control size into a temporary bitmap, then stretches
        /// that onto a bitmap of Image's size. The export therefore has the picture's pixel
        /// dimensions even when the control is resized. Watermarks are added unless AdvanceEdit is
        /// set, and AdvanceEdit is cleared on every call. The returned bitmap is not disposed here.
        /// </summary>
        protected override Image GetImage(RenderMode renderMode)
        {
            using (Bitmap tmpBitmap = ImageOperator.CreateEmptyBitmap(Width, Height, Image.PixelFormat, Color.Empty, Image.HorizontalResolution, Image.VerticalResolution))
            {
                using (Graphics graphics = Graphics.FromImage(tmpBitmap))
                {
                    graphics.DrawImage(Image, imageRect);
                    elements.Draw(graphics, tmpBitmap, renderMode, new Rectangle(Point.Empty, tmpBitmap.Size));
                }
                Image finalImage = ImageOperator.CreateEmptyBitmap(Image.Width, Image.Height, Image.PixelFormat, Color.Empty, Image.HorizontalResolution, Image.VerticalResolution);
                using (Graphics graphics = Graphics.FromImage(finalImage))
                {
                    graphics.DrawImage(tmpBitmap, 0, 0, finalImage.Width, finalImage.Height);
                    if (!AdvanceEdit)
                    {
                        PrintWatermarks(graphics, Rectangle.Empty);
                    }
                    AdvanceEdit = false;
                }
                return finalImage;
            }
        }

        /// <summary>
        /// Clears the hover state, so the button goes back to its normal image once the pointer
        /// leaves.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseHoverBtnClose = false;
        }

        /// <summary>
        /// Both rectangles always equal the client area, which OnPaint also uses as the target for
        /// the stretched buffer.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            imageRect = canvasRect = ClientRectangle;
        }

        /// <summary>
        /// Only the left button is handled. Outside edit mode, a press only records whether it
        /// landed on the close button. In edit mode, a press on a text container selects it and
        /// starts a move. Otherwise, in a drawing mode inside the canvas, it starts a new element,
        /// or clears the selection when no new element may be drawn.
        /// </summary>
        protected override void SurfaceMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            isMouseDown = true;
            if (!Editing)
            {
                MouseDownBtnClose = GetCloseButtonRect().Contains(e.Location);
                return;
            }
            mouseStartPos = e.Location;
            isSurfaceMoveMadeUndoable = false;

            // Only TextContainer hits count here. Other element types under the pointer give null
            // and fall through to the drawing branch.
            mouseDownElement = elements.ClickableElementAt(mouseStartPos.X, mouseStartPos.Y) as TextContainer;
            if (mouseDownElement != null)
            {
                SelectElement(mouseDownElement);
                mouseDownElement.Status = EditStatus.MOVING;
                mouseDownElement.Invalidate();
                elements.OnMouseDown(e);
                return;
            }
            if (DrawingMode != DrawingModes.Cursor && canvasRect.Contains(mouseStartPos))
            {
                if (CanDrawNewElement)
                {
                    BeginDrawNewElement();
                    return;
                }
                DeselectAllElements();
                return;
            }
        }

        /// <summary>
        /// Clears the pressed close-button state for any mouse button. In edit mode it then resets
        /// element statuses, ends a move and finishes any element being drawn.
        /// </summary>
        protected override void SurfaceMouseUp(object sender, MouseEventArgs e)
        {
            MouseDownBtnClose = false;
            if (!Editing)
            {
                isMouseDown = false;
                return;
            }
            elements.Status = EditStatus.IDLE;
            if (mouseDownElement != null)
            {
                mouseDownElement.Status = EditStatus.IDLE;
                mouseDownElement.Invalidate();
                mouseDownElement = null;
                selectedElements.OnMouseUp(e);
            }
            isMouseDown = false;
            // drawingElement is cleared after finishing, because BeginDrawNewElement does nothing
            // while it is set.
            if (drawingElement != null)
            {
                EndDrawNewElement(e.Location);
                drawingElement = null;
            }
        }

        /// <summary>
        /// Outside edit mode, only close-button hover and the default cursor are kept up to date.
        /// In edit mode with the button down, it moves the pressed text container or extends the
        /// element being drawn, unless that element draws on click. With the button up, it forwards
        /// the move to an autosize text container under the pointer inside the canvas. If there is
        /// none, it clears hover on all of them and updates the cursor.
        /// </summary>
        protected override void SurfaceMouseMove(object sender, MouseEventArgs e)
        {
            if (!Editing)
            {
                Rectangle closeButtonRect = GetCloseButtonRect();
                MouseHoverBtnClose = closeButtonRect.Contains(e.Location);
                if (!isMouseDown)
                {
                    Cursor = Cursors.Default;
                }
                return;
            }

            Point curMousePos = e.Location;
            if (isMouseDown)
            {
                if (mouseDownElement != null)
                {
                    MouseMoveOnElementWhileDown(curMousePos);
                    Modified = true;
                    return;
                }
                else if (drawingElement != null && !drawingElement.DrawOnClick)
                {
                    drawingElement.HandleMouseMove(curMousePos.X, curMousePos.Y);
                    modified = true;
                    return;
                }
            }
            else
            {
                AutosizeTextContainer clickableElement = elements.ClickableElementAt(e.X, e.Y) as AutosizeTextContainer;
                if (clickableElement != null && CanvasRectangle.Contains(curMousePos))
                {
                    clickableElement.OnMouseMove(e);
                    return;
                }
                foreach (IDrawableContainer container in elements)
                {
                    AutosizeTextContainer textContainer = container as AutosizeTextContainer;
                    if (textContainer != null)
                    {
                        textContainer.MouseHover = false;
                    }
                }
                SetCursorStyle(curMousePos, false);
            }
        }

        /// <summary>
        /// With MoveLock set, the move is handed to MoveOnSpecialPoint. Otherwise the selection
        /// moves by the change since the last event; for example, going from (100,50) to (104,49)
        /// moves it by (4,-1). The first non-zero change in a drag records one bounds-change undo
        /// step for the whole drag.
        /// </summary>
        private void MouseMoveOnElementWhileDown(Point curMousePos)
        {
            if (MoveLock)
            {
                selectedElements.MoveOnSpecialPoint(curMousePos);
            }
            else
            {
                int moveX = curMousePos.X - mouseStartPos.X;
                int moveY = curMousePos.Y - mouseStartPos.Y;
                if (mouseDownElement.Selected)
                {
                    if (!isSurfaceMoveMadeUndoable && (moveX != 0 || moveY != 0))
                    {
                        isSurfaceMoveMadeUndoable = true;
                        selectedElements.MakeBoundsChangeUndoable(false);
                    }
                    selectedElements.MoveBy(moveX, moveY);
                }
                // Advanced even when the pressed element is not selected, so each delta is always
                // measured from the previous event.
                mouseStartPos = curMousePos;
            }
        }


        /// <summary>
        /// When a filter element overlaps the dirty area, elements draw onto a copy of the buffer
        /// and receive that bitmap, whereas the other path passes null. The result is then copied
        /// to the screen, limited to the dirty area when ManualCorping is set and covering the
        /// whole canvas otherwise. Without filters, the buffer is stretched over the client area
        /// and elements are drawn on top, clipped to the dirty part of the canvas. Overlays appear
        /// only outside edit mode.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle clipRectangle = e.ClipRectangle;
            Rectangle imageClipRectangle;
            if (UnSmoothDraw)
            {
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
            }

            if (elements.HasIntersectingFilters(clipRectangle))
            {
                using (Bitmap tmpBmp = ImageOperator.Clone(wholeBufferImage, wholeBufferImage.PixelFormat))
                {
                    imageClipRectangle = clipRectangle;
                    imageClipRectangle.Intersect(imageRect);
                    using (Graphics tmpGraphics = Graphics.FromImage(tmpBmp))
                    {
                        if (ManualCorping)
                        {
                            elements.Draw(tmpGraphics, tmpBmp, RenderMode.EDIT, imageClipRectangle);
                            g.DrawImage(tmpBmp, imageClipRectangle, imageClipRectangle, GraphicsUnit.Pixel);
                        }
                        else
                        {
                            elements.Draw(tmpGraphics, tmpBmp, RenderMode.EDIT, canvasRect);
                            g.DrawImage(tmpBmp, canvasRect, canvasRect, GraphicsUnit.Pixel);
                        }
                    }
                }
            }
            else
            {
                g.DrawImage(wholeBufferImage, ClientRectangle);
                Rectangle intersectionClipRectangle = clipRectangle;
                intersectionClipRectangle.Intersect(CanvasRectangle);
                g.SetClip(intersectionClipRectangle);
                elements.Draw(g, null, RenderMode.EDIT, intersectionClipRectangle);
                // Restores the full dirty-area clip, so the overlays below are not limited to the
                // canvas.
                g.SetClip(clipRectangle);
            }
            if (!Editing && CloseVisible)
            {
                DrawCloseButton(g);
            }
            if (!Editing && RatioVisible)
            {
                DrawRatio(g);
            }
        }

        /// <summary>
        /// BeginContainer and EndContainer keep the smoothing change from affecting later drawing
        /// on the same Graphics, even when drawing throws.
        /// </summary>
        private void DrawCloseButton(Graphics graphics)
        {
            GraphicsContainer container = graphics.BeginContainer();
            try
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                Image closeImage = MouseDownBtnClose ? ResMgr.Table.PinWindowCloseDown : MouseHoverBtnClose ? ResMgr.Table.PinWindowCloseHover : ResMgr.Table.PinWindowCloseNormal;
                if (closeImage != null)
                {
                    graphics.DrawImage(closeImage, GetCloseButtonRect());
                }
            }
            finally
            {
                graphics.EndContainer(container);
            }
        }

        /// <summary>
        /// Centers the percentage label in the part of the control that lies on screen, so it stays
        /// visible when the window is partly off-screen. A label exactly 76 wide uses the
        /// background image whole. Wider labels draw it in three slices, with a stretched middle
        /// and edges of fixed width.
        /// </summary>
        private void DrawRatio(Graphics graphics)
        {
            Rectangle screenBound = ScreenProcessor.GetControlInsideScreenBounds(this, false);
            screenBound.Location = PointToClient(screenBound.Location);
            Rectangle visibleRect = ClientRectangle;
            visibleRect.Intersect(screenBound);

            string ratioText = Ratio.ToString() + '%';
            Size textSize = graphics.MeasureString(ratioText, Fonts.Font24, 1000, StrFormat.BothCentered).ToSize();
            // Adds 16 scaled units of padding, then fixes the height at 35 scaled units, which is
            // the background's source height.
            textSize.Width = textSize.Width + DpiProcessor.GetScaledValue(16, ScaleXY.X);
            textSize.Height = DpiProcessor.GetScaledValue(35, ScaleXY.Y);

            // 76 is the background's full source width (12 + 52 + 12 in the slices below). A
            // 50-wide text plus 16 padding gives 66, which is raised to 76 so the image is drawn
            // whole.
            if (textSize.Width <= 76)
            {
                textSize.Width = 76;
            }
            // For example, a visible width of 400 and a label width of 76 put the left edge at
            // (400 - 76) / 2 = 162.
            Rectangle rect = new Rectangle(visibleRect.Left + (visibleRect.Width - textSize.Width) / 2, visibleRect.Top + (visibleRect.Height - textSize.Height) / 2,
                textSize.Width, textSize.Height);
            if (rect.Width == 76)
            {
                graphics.DrawImage(ResMgr.Table.PinRatioBackground, rect);
            }
            else
            {
                // With a 90-wide text, the label is 106 wide; at unchanged scale, the middle slice
                // is stretched to 106 - 24 = 82.
                int boundsWidth = DpiProcessor.GetScaledValue(12, ScaleXY.X);
                graphics.DrawImage(ResMgr.Table.PinRatioBackground, new Rectangle(rect.Left, rect.Top, boundsWidth, textSize.Height), new Rectangle(0, 0, 12, 35), GraphicsUnit.Pixel);//bg_left
                graphics.DrawImage(ResMgr.Table.PinRatioBackground, new Rectangle(rect.Left + boundsWidth, rect.Top, (textSize.Width - boundsWidth * 2), textSize.Height), new Rectangle(12, 0, 52, 35), GraphicsUnit.Pixel);//bg_center
                graphics.DrawImage(ResMgr.Table.PinRatioBackground, new Rectangle(rect.Right - boundsWidth, rect.Top, boundsWidth, textSize.Height), new Rectangle(64, 0, 12, 35), GraphicsUnit.Pixel);//bg_right
            }
            graphics.DrawString(ratioText, Fonts.Font24, ratioTextForeBrush, rect, StrFormat.BothCentered);
        }



        private static readonly Pen closeButtonBackPen = new Pen(Color.FromArgb(51, 255, 242, 157));
        private static readonly Brush closeButtonBackBrush = new SolidBrush(Color.FromArgb(102, 255, 242, 157));
        private static readonly Brush ratioTextForeBrush = Brushes.White;


        /// <summary>
        /// Does nothing while an element is already being drawn. Otherwise it promotes the prepared
        /// undrawn element, creating one if absent, to drawingElement and clears undrawnElement, so
        /// the next new element is created afresh from the current field values. The element then
        /// receives the press position, is added as an undoable addition and is selected.
        /// </summary>
        private void BeginDrawNewElement()
        {
            if (drawingElement != null)
            {
                return;
            }
            DeselectAllElements();
            if (undrawnElement == null)
            {
                CreateUndrawnElement();
            }
            // Only autosize text containers keep a visible selection border while they are being
            // drawn.
            undrawnElement.HideSelectionBorder = !(undrawnElement is AutosizeTextContainer);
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
        /// A press and release within 1 pixel on both axes discards the element unless it draws on
        /// click; for example, (100,100) to (101,99) is discarded. An element whose InitContent
        /// fails is removed as well. Elements under 5 in both width and height grow to 25x25 before
        /// the final mouse-up. Drag-drawn elements are deselected afterwards, while click-drawn
        /// ones stay selected.
        /// </summary>
        private void EndDrawNewElement(Point curMousePos)
        {
            if (Math.Abs(curMousePos.X - mouseStartPos.X) <= 1 && Math.Abs(curMousePos.Y - mouseStartPos.Y) <= 1 && !drawingElement.DrawOnClick)
            {
                elements.Remove(drawingElement);
                drawingElement.Invalidate();
                drawingElement.Dispose();
                return;
            }
            if (!drawingElement.InitContent())
            {
                elements.Remove(drawingElement);
                drawingElement.Invalidate();
                return;
            }
            if (Math.Abs(drawingElement.Width) < 5 && Math.Abs(drawingElement.Height) < 5)
            {
                drawingElement.Width = (25);
                drawingElement.Height = (25);
            }
            drawingElement.HandleMouseUp(curMousePos.X, curMousePos.Y);
            drawingElement.Invalidate();
            if (!drawingElement.DrawOnClick)
            {
                DeselectElement(drawingElement);
            }
        }
    }
}
