/*
 * Lets the user cut a polygon out of the screen. A full-screen picture is taken first, and the
 * user draws a polygon on CaptureFormPolygon over that picture. The chosen region is kept in
 * resultRegion, and repeat captures go to RepeateWithRegion.
 */
using SD = System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Drawing.Filters;
using log4net;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    public class PolygonCapture : AbstractCapture
    {
        public override CaptureSurface RepeateCapture()
        {
            return RepeateWithRegion();
        }

        protected override CaptureSurface NewCapture()
        {
            // Should get image before showing.
            CaptureSurface capturedSurface = CaptureHandler.CaptureFullScreen(args.IncludeCursor);

            if (capturedSurface == null)
            {
                log.Error("PolygonCapture: Failed to capture full screen.");
                return null;
            }

            // The form works on the captured surface, and the using block disposes the form once
            // the selection has been read.
            using (CaptureFormPolygon polygonForm = new CaptureFormPolygon(capturedSurface, false))
            {
                polygonForm.ShowDialog();

                // NOT click the OK button
                if (polygonForm.DialogResult != DialogResult.OK || polygonForm.SelectedRegion == null)
                {
                    // On cancel or an empty selection, the screen picture is released and null is
                    // returned, so no region is stored.
                    capturedSurface.Dispose();
                    return null;
                }

                // LOCK it!
                resultRegion = polygonForm.SelectedRegion;
            }

            // CloneArea crops the full-screen image to the polygon. If it returns null, the
            // uncropped full-screen surface is returned instead of null.
            SD.Image finalImage = ImageOperator.CloneArea(capturedSurface.Image, resultRegion);
            if (finalImage != null)
            {
                capturedSurface.Image.Dispose();
                capturedSurface.Dispose();
                return new CaptureSurface(finalImage);
            }
            return capturedSurface;
        }

    }
}
