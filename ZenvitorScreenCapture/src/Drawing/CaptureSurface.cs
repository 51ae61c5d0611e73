using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    /// <summary>
    /// The surface of a screenshot. It covers the whole captured screen: WholeImage is the screen shot with
    /// the edits merged so far, and Image is the selected part of it, shown in imageRect (which is also the
    /// canvas). Export gives the selected part with the elements on it.
    /// </summary>
    public class CaptureSurface : QuickEditableSurface
    {
        private Image wholeImage;

        /// <summary>Brush of the mask painted outside the canvas when UseDrawingMask is set.</summary>
        public SolidBrush drawingMaskBrush = new SolidBrush(Color.FromArgb(120, 0, 0, 0));

        public event Action<KeyEventArgs> WhenKeyUp;

        public CaptureSurface(Image image)
        {
            OriginalImage = image;
            wholeImage = image;
            Image = image;
            Size = image.Size;
        }

        public Image WholeImage
        {
            get { return wholeImage; }
            set
            {
                wholeImage = value;
                Invalidate();
            }
        }

        public bool UseDrawingMask { get; set; }

        /// <summary>Where the canvas was on the screen when the capture was taken.</summary>
        public Rectangle ResultRectInScreen { get; set; }

        /// <summary>
        /// Makes the rectangle (surface coordinates) the captured part: the image and canvas, so both
        /// changes are announced.
        /// </summary>
        public void SetImage(Rectangle rect)
        {
            SelectPart(rect);
            SendMessageEvent(this, SurfaceMessageType.CaptureImageRectChange, null);
            SendMessageEvent(this, SurfaceMessageType.CanvasRectChange, null);
        }

        public void SetCanvasRect(Rectangle rect)
        {
            SelectPart(rect);
            SendMessageEvent(this, SurfaceMessageType.CanvasRectChange, null);
        }

        private void SelectPart(Rectangle rect)
        {
            Image part = ImageOperator.CloneArea(wholeImage, rect);
            if (part == null)
            {
                return;
            }
            imageRect = canvasRect = rect;
            Image = part;
        }

        /// <summary>Merges the element into the image for good, as one undo step.</summary>
        public void FlattenElementOnWholeImage(DrawableContainer element)
        {
            FlattenElement(element);
        }

        public override void FlattenElements(DrawableContainerList elementsToFlatten)
        {
            base.FlattenElements(elementsToFlatten);
            SyncWholeImage();
        }

        public override void UndoImageChange(Image previous, Point offset, Rectangle preImageRect)
        {
            base.UndoImageChange(previous, offset, preImageRect);
            SyncWholeImage();
        }

        /// <summary>
        /// Copies the selected part back into a new whole image, so what was merged into it stays when the
        /// selection changes. The original screen shot is never drawn on.
        /// </summary>
        private void SyncWholeImage()
        {
            if (wholeImage == null || Image == null || ReferenceEquals(wholeImage, Image))
            {
                return;
            }
            Bitmap merged = ImageOperator.Clone(wholeImage, wholeImage.PixelFormat);
            using (Graphics graphics = Graphics.FromImage(merged))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.DrawImage(Image, imageRect);
            }
            if (!ReferenceEquals(wholeImage, OriginalImage))
            {
                wholeImage.Dispose();
            }
            wholeImage = merged;
        }

        protected override void OnSurfaceKeyUp(KeyEventArgs e)
        {
            base.OnSurfaceKeyUp(e);
            WhenKeyUp?.Invoke(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            if (wholeImage != null)
            {
                graphics.DrawImage(wholeImage, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);
            }
            PaintSurface(graphics, e.ClipRectangle, Image, imageRect);
            if (UseDrawingMask)
            {
                using (Region mask = new Region(ClientRectangle))
                {
                    mask.Exclude(canvasRect);
                    graphics.FillRegion(drawingMaskBrush, mask);
                }
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                drawingMaskBrush.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
