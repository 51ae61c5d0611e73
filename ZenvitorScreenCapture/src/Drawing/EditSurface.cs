using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    /// <summary>
    /// The image editor's document: the image shown centred and zoomed in the space its tab gives, with
    /// crop, resize, canvas size and effects, each one undo step.
    /// </summary>
    public class EditSurface : Surface
    {
        private Size parentSize;

        public event EventHandler SurfaceSizeChanged;

        public EditSurface(Image image)
        {
            BackColor = Color.FromArgb(230, 230, 230);
            OriginalImage = image;
            Image = image;
            Size = image.Size;
            DrawingModeChanged += (o, e) => UpdateUndrawnElement();
        }

        public string ImageFullName
        {
            get { return imageFullName; }
            set
            {
                imageFullName = value;
                ImageName = string.IsNullOrEmpty(value) ? null : Path.GetFileNameWithoutExtension(value);
            }
        }
        private string imageFullName;

        public override float ShowScale
        {
            get { return base.ShowScale; }
            set
            {
                if (value > 0 && value != base.ShowScale)
                {
                    DeselectAllElements();
                    Point oldLocation = imageRect.Location;
                    float oldScale = base.ShowScale;
                    base.ShowScale = value;
                    if (oldScale > 0)
                    {
                        UpdateLayout(oldLocation, true);
                    }
                }
            }
        }

        public bool HasSelectPart => SelectedPart != null;

        private SelectMoveContainer SelectedPart
        {
            get
            {
                foreach (IDrawableContainer element in selectedElements)
                {
                    if (element is SelectMoveContainer part && part.Valid)
                    {
                        return part;
                    }
                }
                return null;
            }
        }

        public Rectangle GetSelectedRect()
        {
            SelectMoveContainer part = SelectedPart;
            return part == null ? Rectangle.Empty : part.CurrentRect;
        }

        public void DeSelect()
        {
            DeselectAllElements();
        }

        /// <summary>
        /// A fresh element for the drawing mode. It takes the values the tool bars show, so a colour or width
        /// chosen there stays for the next elements, and the tool bars then work on it while nothing is selected.
        /// </summary>
        public void UpdateUndrawnElement()
        {
            CreateUndrawnElement();
            if (undrawnElement == null)
            {
                return;
            }
            foreach (Field field in undrawnElement.GetFields())
            {
                Field shown = FieldAggregator.GetField(field.FieldType);
                if (field.Aggregated && shown.HasValue)
                {
                    field.Value = shown.Value;
                }
            }
            if (!HasSelectedElements)
            {
                FieldAggregator.Clear();
                FieldAggregator.BindElement(undrawnElement);
            }
        }

        protected override void SurfaceMouseUp(object sender, MouseEventArgs e)
        {
            base.SurfaceMouseUp(sender, e);
            if (undrawnElement == null)
            {
                UpdateUndrawnElement();
            }
        }

        #region layout
        /// <summary>
        /// The space the editor gives the surface; the image is centred in it, and the surface grows past it
        /// when the zoomed image is larger.
        /// </summary>
        public void ResizeByParent(int width, int height)
        {
            parentSize = new Size(width, height);
            UpdateLayout(imageRect.Location, false);
        }

        private void UpdateLayout(Point oldLocation, bool scaleChanged)
        {
            if (Image == null)
            {
                return;
            }
            Size scaled = new Size((int)(Image.Width * ShowScale / 100f), (int)(Image.Height * ShowScale / 100f));
            Size = new Size(Math.Max(parentSize.Width, scaled.Width), Math.Max(parentSize.Height, scaled.Height));
            imageRect = canvasRect = new Rectangle((Width - scaled.Width) / 2, (Height - scaled.Height) / 2, scaled.Width, scaled.Height);
            foreach (IDrawableContainer element in elements.ToArray())
            {
                DrawableContainer dc = (DrawableContainer)element;
                if (scaleChanged)
                {
                    dc.ChangedShowScale(ShowScale, oldLocation, imageRect.Location);
                }
                else if (oldLocation != imageRect.Location)
                {
                    dc.MoveBy(imageRect.X - oldLocation.X, imageRect.Y - oldLocation.Y);
                    dc.OnParentCanvasUpdateLocate(imageRect.X - oldLocation.X, imageRect.Y - oldLocation.Y);
                }
            }
            SurfaceSizeChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        public override void UndoImageChange(Image previous, Point offset, Rectangle preImageRect)
        {
            Point oldLocation = imageRect.Location;
            base.UndoImageChange(previous, offset, preImageRect);
            UpdateLayout(oldLocation, false);
        }
        #endregion

        #region image operations
        /// <summary>
        /// Applies the effect to the selected part when there is one, otherwise to the whole image with the
        /// elements merged into it.
        /// </summary>
        public void ApplyBitmapEffect(IEffect effect)
        {
            SelectMoveContainer part = SelectedPart;
            if (part != null)
            {
                part.ApplyEffect(effect, true);
                Invalidate();
                return;
            }
            ReplaceImage(image => ImageOperator.ApplyEffect(image, effect), true);
        }

        /// <summary>Keeps only the rectangle (surface coordinates) of the image.</summary>
        public void Corp(Rectangle rect)
        {
            float k = 100f / ShowScale;
            Rectangle area = new Rectangle((int)((rect.X - imageRect.X) * k), (int)((rect.Y - imageRect.Y) * k), (int)(rect.Width * k), (int)(rect.Height * k));
            ReplaceImage(image => ImageOperator.CloneArea(image, area), true);
        }

        public void ResizeImage(int width, int height)
        {
            ReplaceImage(image => ImageOperator.ApplyEffect(image, new ResizeEffect(width, height, false)), true);
        }

        /// <summary>
        /// Gives the image a new size without scaling it; new space is the canvas colour and the elements stay.
        /// </summary>
        public void ResizeCanvas(int width, int height)
        {
            ReplaceImage(image =>
            {
                Bitmap result = ImageOperator.CreateEmptyBitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb, CanvasBackgroundColor, image.HorizontalResolution, image.VerticalResolution);
                using (Graphics graphics = Graphics.FromImage(result))
                {
                    graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
                }
                return result;
            }, false);
        }

        private void ReplaceImage(Func<Image, Image> operation, bool flatten)
        {
            DeselectAllElements();
            DrawableContainerList flattened = flatten ? new DrawableContainerList(elements) : new DrawableContainerList();
            Image source = flattened.Count > 0 ? RenderImage(flattened, RenderMode.EXPORT) : Image;
            Image result = operation(source);
            if (!ReferenceEquals(source, Image))
            {
                source.Dispose();
            }
            if (result == null)
            {
                return;
            }
            MakeUndoable(new SurfaceBackgroundChangeMemento(this, flattened), false);
            RemoveElements(flattened, false);
            Point oldLocation = imageRect.Location;
            base.UndoImageChange(result, Point.Empty, new Rectangle(imageRect.Location, result.Size));
            UpdateLayout(oldLocation, false);
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintSurface(e.Graphics, e.ClipRectangle, Image, imageRect);
        }
    }
}
