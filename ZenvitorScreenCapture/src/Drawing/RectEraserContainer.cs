/*
 * A rectangle eraser that fills its own rectangle with a texture brush made from the surface's
 * original image, so the unedited capture shows there again. It cannot be moved, copied, rotated
 * or drawn outside the canvas, and it hides its selection border. It never reports a click hit and
 * deselects itself once the mouse is released.
 */
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
	public class RectEraserContainer : DrawableContainer
	{
		public RectEraserContainer(Surface parent)  : base(parent)
		{
			HideSelectionBorder = true;
            CanMove = false;
            CanDrawOutsideCanvas = false;
            CanCopy = false;
            CanRotate = false;
		}

        public override void Draw(System.Drawing.Graphics graphics, System.Drawing.Bitmap bmp, RenderMode rm)
        {
            System.Drawing.Rectangle rect = GuiRectangle.GetGuiRectangle(Left, Top, Width, Height);
            using (var appliedBrush = new System.Drawing.TextureBrush(parent.OriginalImage))
            {
                graphics.FillRectangle(appliedBrush, rect);
            }
        }

        public override bool ClickableAt(int x, int y)
        {
            return false;
        }

        public override void HandleMouseUp(int mouseX, int mouseY)
        {
            base.HandleMouseUp(mouseX, mouseY);
            Selected = false;
        }
    }
}
