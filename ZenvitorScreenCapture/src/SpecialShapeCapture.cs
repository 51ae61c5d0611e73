/*
 * Captures the full screen, lets the user mark a region of the shape in args.Shape on it in a
 * modal form, and returns a new surface holding only that region. The region is kept in the
 * resultRegion field. RepeateCapture delegates to RepeateWithRegion. The constructor makes
 * SimpleRect the default shape.
 */
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 特殊形状截图
    /// </summary>
    public class SpecialShapeCapture : AbstractCapture
    {
        public SpecialShapeCapture()
            : base()
        {
            args.Shape = SpecialCaptureShape.SimpleRect;
        }

        public override CaptureSurface RepeateCapture()
        {
            return RepeateWithRegion();
        }

        protected override CaptureSurface NewCapture()
        {
            CaptureSurface surface = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (surface == null)
            {
                log.Error("SpecialShapeCapture: Failed to capture full screen");
                return null;
            }

            Image captureImage = null;
            using (CaptureFormSpecialShape capForm = new CaptureFormSpecialShape(surface))
            {
                capForm.CaptureShape = args.Shape;
                // Cancelling, or confirming without a region, disposes the full-screen surface and
                // yields null.
                if (capForm.ShowDialog() != DialogResult.OK || capForm.SelectedRegion == null)
                {
                    surface.Dispose();
                    return null;
                }
                resultRegion = capForm.SelectedRegion;
            }
            captureImage = ImageOperator.CloneArea(surface.Image, resultRegion);
            if (captureImage != null)
            {
                // The full-screen image and surface are released because the returned surface is
                // built from the cropped copy alone.
                surface.Image.Dispose();
                surface.Dispose();
                return new CaptureSurface(captureImage);
            }
            else
                return surface;
        }
    }
}
