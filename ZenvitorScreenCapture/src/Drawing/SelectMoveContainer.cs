/*
 * Moves a rectangular part of the surface image: when the original rectangle is set, the pixels
 * under it are copied into a separate image, and Draw paints the copy stretched to the current
 * bounds. Draw fills the original rectangle with the canvas background when the element has moved
 * or resized or the copy is hidden. Each mouse-up turns the current bounds into the new original
 * rectangle, which re-copies, and tells the surface the selected part changed. Effects replace the
 * copy and can be made undoable, zoom changes rescale both rectangles and the copy, and
 * deselection hands the element to the surface's FlattenElement.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    /// <summary>
    /// Use to move the selected rectangle of the image.
    /// </summary>
    public class SelectMoveContainer : DrawableContainer
    {
        /// <summary>
        /// The origianl selected rectangle on canvas.
        /// </summary>
        private Rectangle originalRect;
        /// <summary>
        /// Image which original-sized from the original image.
        /// </summary>
        private Image orignialSelImg;
        /// <summary>
        /// Apply effect to the selected/orignial image.
        /// </summary>
        public bool ApplyEffect(IEffect effect, bool canUndo)
        {
            // The effect runs on a clone, so the stored copy is untouched when the effect returns
            // null and false is returned. On success the bounds shift by incPoint and take the
            // result's size; e.g. incPoint (-5,-5) moves Left 100 to 95.
            if (orignialSelImg != null)
            {
                Point incPoint;
                Image expImage = ImageOperator.ApplyEffect(ImageOperator.Clone(orignialSelImg), effect, out incPoint);
                if (expImage != null)
                {
                    if (canUndo)
                    {
                        // The memento is created while the previous image is still in place,
                        // before orignialSelImg is replaced.
                        parent.MakeUndoable(new SelPartImageChangeMemento(this), false);
                    }
                    orignialSelImg = expImage;
                    Left += incPoint.X;
                    Top += incPoint.Y;
                    Width = expImage.Width;
                    Height = expImage.Height;
                    return true;
                }
            }
            return false;
        }

        public Rectangle CurrentRect
        {
            get
            {
                // Current bounds of the element; while it is moved or resized they can differ from
                // OriginalRect.
                return GuiRectangle.GetGuiRectangle(Left, Top, Width, Height);
            }
        }
        /// <summary>
        /// Original selected rectangle.
        /// </summary>
        public Rectangle OriginalRect
        {
            get
            {
                return originalRect;
            }
            set
            {
                // A different rectangle re-copies the image under it; the same rectangle keeps the
                // current copy, including any applied effect.
                if (!this.originalRect.Equals(value))
                {
                    originalRect = value;
                    UpdateOriginalImage();
                }
            }
        }
        public Image OriginalSelImg
        {
            get
            {
                return orignialSelImg;
            }
            set
            {
                // Repaints only when a different image reference is assigned.
                if (orignialSelImg != value)
                {
                    orignialSelImg = value;
                    Invalidate();
                }
            }
        }
        public bool Valid
        {
            get
            {
                // True only for a selected element with nonzero width and height; negative sizes
                // still count.
                return Selected && Width != 0 && Height != 0;
            }
        }
        public bool DrawOriginalSelImage
        {
            // When false, Draw clears the original area but does not paint the copy.
            get;
            set;
        }

        public SelectMoveContainer(Surface parent)
            : base(parent)
        {
            // The element cannot be copied, stays within the canvas, uses hollow grippers and
            // listens to its own property changes for deselection.
            CanCopy = false;
            DrawOriginalSelImage = true;
            CanDrawOutsideCanvas = false;
            SetGrippersStyle(Gripper.Style.Hollow);
            PropertyChanged += this.OnPropertyChanged;
        }
        public override void HandleMouseUp(int x, int y)
        {
            base.HandleMouseUp(x, y);
            // The bounds after the gesture become OriginalRect, which re-copies the image only
            // when they differ from the stored rectangle.
            OriginalRect = GuiRectangle.GetGuiRectangle(Left, Top, Width, Height);
            if (Parent != null)
            {
                // The message lets the surface react to the changed selection.
                Parent.SendMessageEvent(Parent, SurfaceMessageType.MessageUser, "SelectedPartChanged");
            }
        }
        public override void MoveBy(int dx, int dy)
        {
            base.MoveBy(dx, dy);
        }

        public override void OnParentCanvasUpdateLocate(int xoffset, int yoffset)
        {
            // Only the stored rectangle shifts with the canvas; the copied image is unchanged.
            originalRect.Offset(xoffset, yoffset);
        }

        #region 重绘
        public override void Draw(Graphics graphics, Bitmap bmp, RenderMode rm)
        {
            // Nothing is drawn without a target bitmap or with bounds under one pixel in either
            // direction.
            if (bmp == null)
            {
                return;
            }
            Rectangle drawingRect = CurrentRect;
            if (drawingRect.Width < 1 || drawingRect.Height < 1)
            {
                return;
            }
            if (orignialSelImg != null && orignialSelImg.Width > 0 && orignialSelImg.Height > 0)
            {
                // The vacated area is cleared when the bounds no longer match it or the copy is
                // hidden, so the moved pixels do not show twice; saving and restoring the state
                // keeps the clip from affecting later drawing.
                if (!this.originalRect.Equals(drawingRect) || !DrawOriginalSelImage)
                {
                    GraphicsState state = graphics.Save();
                    graphics.SetClip(originalRect, System.Drawing.Drawing2D.CombineMode.Replace);
                    graphics.Clear(parent.CanvasBackgroundColor);
                    graphics.Restore(state);
                }
                // 使用高质量插值绘制图片
                if (DrawOriginalSelImage)
                {
                    // The previous interpolation mode is restored after the stretch so other
                    // drawing keeps its own sampling.
                    InterpolationMode interpolationMode = graphics.InterpolationMode;
                    graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    graphics.DrawImage(orignialSelImg, drawingRect, new Rectangle(0, 0, orignialSelImg.Width, orignialSelImg.Height), GraphicsUnit.Pixel);
                    graphics.InterpolationMode = interpolationMode;
                }
            }
            if (Selected && rm == RenderMode.Normal)
            {
                DrawSelectionBorder(graphics, drawingRect);
            }
        }
        #endregion

        public override bool ClickableAt(int x, int y)
        {
            // Only a selected element takes clicks, and only inside its current bounds.
            if (Selected)
            {
                return CurrentRect.Contains(x, y);
            }
            else
            {
                return false;
            }
        }

        public override void Invalidate()
        {
            base.Invalidate();
            // OriginalRect is also repainted, grown by one pixel on each side, so the vacated area
            // refreshes when the element moves away.
            Rectangle invalidateRect = OriginalRect;
            invalidateRect.Inflate(1, 1);
            this.parent.Invalidate(invalidateRect);
        }

        public override void ChangedShowScale(float newScale, Point oldCanvasLocation, Point newCanvasLocation)
        {
            // Bounds and originalRect use the same mapping: offset from the old canvas location
            // times newScale/ShowScale, plus the new location. E.g. 100 to 50 with originalRect.X
            // 300, old X 100, new X 60: (300-100)*0.5+60 = 160. The copy is resampled by the same
            // ratio, and ShowScale is set last.
            float scaledCount = newScale / ShowScale;
            Left = (int)((Left - oldCanvasLocation.X) * scaledCount) + newCanvasLocation.X;
            Top = (int)((Top - oldCanvasLocation.Y) * scaledCount) + newCanvasLocation.Y;
            Width = (int)(Width * scaledCount);
            Height = (int)(Height * scaledCount);
            originalRect.X = (int)((originalRect.X - oldCanvasLocation.X) * scaledCount) + newCanvasLocation.X;
            originalRect.Y = (int)((originalRect.Y - oldCanvasLocation.Y) * scaledCount) + newCanvasLocation.Y;
            originalRect.Width = (int)(originalRect.Width * scaledCount);
            originalRect.Height = (int)(originalRect.Height * scaledCount);
            ScaleOriginalSelImg(scaledCount);
            ShowScale = newScale;
        }
        /// <summary>
        /// Resizes the bounds of the drawable, keeping at least one pixel in each direction
        /// </summary>
        protected override void OnResizingBounds(Gripper gr, RectangleF boundsBeforeResize, ref RectangleF boundsAfterResize)
        {
            // A drag that crosses the opposite edge pins the dragged edge one pixel from the fixed
            // edge. E.g. before Left 10, Right 50, dragging the left gripper to 60 gives X 49 and
            // Width 1; the vertical case works the same way.
            if (boundsAfterResize.Left >= boundsAfterResize.Right)
            {
                if (gr.IsLeft)
                {
                    boundsAfterResize.X = boundsBeforeResize.Right - 1;
                    boundsAfterResize.Width = 1;
                }
                else if (gr.IsRight)
                {
                    boundsAfterResize.X = boundsBeforeResize.Left;
                    boundsAfterResize.Width = 1;
                }
            }
            if (boundsAfterResize.Top >= boundsAfterResize.Bottom)
            {
                if (gr.IsTop)
                {
                    boundsAfterResize.Y = boundsBeforeResize.Bottom - 1;
                    boundsAfterResize.Height = 1;
                }
                else if (gr.IsBottom)
                {
                    boundsAfterResize.Y = boundsBeforeResize.Top;
                    boundsAfterResize.Height = 1;
                }
            }
        }

        #region Binding event to the method
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Selected"))
            {
                // On deselection the surface flattens the element; any Selected change repaints
                // the whole surface.
                if (!Selected)
                {
                    parent.FlattenElement(this);
                }
                this.parent.Invalidate();
            }
        }

        #endregion

        private void UpdateOriginalImage()
        {
            // Copies originalRect out of the surface image, translating by ImageRectangle's
            // top-left; e.g. ImageRectangle at (20,30) and originalRect at (120,80) copy from
            // (100,50). A null copy keeps the previous image.
            if (this.parent != null && this.parent.Image != null)
            {
                Image orgImg = parent.Image;
                Image selImg;
                // At 100% screen and image pixels match, so the area is copied directly from the
                // image.
                if (parent.ShowScale == 100f)
                {
                    selImg = ImageOperator.CloneArea(
                        orgImg,
                        new Rectangle(
                            originalRect.Left - parent.ImageRectangle.Left,
                            originalRect.Top - parent.ImageRectangle.Top,
                            originalRect.Width,
                            originalRect.Height
                        )
                    );
                    if (selImg != null)
                    {
                        this.orignialSelImg = selImg;
                    }
                    return;
                }
                // 重拉缩放后的背景
                int width = parent.ImageRectangle.Width;
                Rectangle imageRectangle = parent.ImageRectangle;
                // Otherwise the whole image is first drawn at ImageRectangle's size with
                // nearest-neighbour sampling, so the copy holds on-screen pixels matching
                // originalRect.
                using (Image scaledImg = ImageOperator.CreateEmptyBitmap(width, imageRectangle.Height, orgImg.PixelFormat, Color.Empty, orgImg.HorizontalResolution, orgImg.VerticalResolution))
                {
                    using (Graphics graphics = Graphics.FromImage(scaledImg))
                    {
                        graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                        graphics.DrawImage(orgImg, new Rectangle(0, 0, scaledImg.Width, scaledImg.Height));
                    }
                    selImg = ImageOperator.CloneArea(
                        scaledImg,
                        new Rectangle(originalRect.Left - parent.ImageRectangle.Left,
                            originalRect.Top - parent.ImageRectangle.Top,
                            originalRect.Width,
                            originalRect.Height
                        )
                    );
                    if (selImg != null)
                    {
                        this.orignialSelImg = selImg;
                    }
                }
            }
        }

        private void ScaleOriginalSelImg(float scale)
        {
            // A scale of 1 or no copy leaves the image as is.
            if (scale == 1 || this.OriginalSelImg == null)
            {
                return;
            }
            // Sizes truncate: 101 pixels at 0.5 give 50.
            int scaledWidth = (int)(this.OriginalSelImg.Width * scale);
            int scaledHeight = (int)(this.OriginalSelImg.Height * scale);
            Image scaledImage = ImageOperator.CreateEmptyBitmap(scaledWidth, scaledHeight, orignialSelImg.PixelFormat, Color.Empty, orignialSelImg.HorizontalResolution, orignialSelImg.VerticalResolution);
            // If no bitmap is created the old copy is kept.
            if (scaledImage != null)
            {
                using (Graphics graphics = Graphics.FromImage(scaledImage))
                {
                    graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    graphics.DrawImage(this.orignialSelImg, new Rectangle(0, 0, scaledWidth, scaledHeight));
                }
                this.orignialSelImg = scaledImage;
            }
        }
    }
}
