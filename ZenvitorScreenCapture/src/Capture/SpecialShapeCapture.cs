using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCaptureImage.Memory;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Capture
{
    public class SpecialShapeCapture : AbstractCapture
    {
        #region Constructor

        public SpecialShapeCapture()
            : base()
        {
            // New instances start with a simple rectangle until a shape is chosen.
            args.Shape = SpecialCaptureShape.SimpleRect;
        }

        #endregion

        #region Override func

        public override CaptureSurface RepeateCapture()
        {
            // A repeat reuses the last selected region without showing the selection form.
            return RepeateWithRegion();
        }

        #endregion

        #region Abstract func

        protected override CaptureSurface NewCapture()
        {
            CaptureSurface fullScreenCapture = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (fullScreenCapture == null)
            {
                log.Error("SpecialShapeCapture: Failed to capture full screen");
                return null;
            }

            using (CaptureFormSpecialShape cfss = new CaptureFormSpecialShape(fullScreenCapture))
            {
                cfss.CaptureShape = args.Shape;
                // Cancel or no region drops the screenshot and returns null.
                if (cfss.ShowDialog() != DialogResult.OK || cfss.SelectedRegion == null)
                {
                    fullScreenCapture.Dispose();
                    return null;
                }
                this.resultRegion = cfss.SelectedRegion;
            }

            Image img = fullScreenCapture.Image.CloneArea(resultRegion);
            if (img == null)
            {
                // If the area cannot be cloned, the whole screen is returned instead.
                return fullScreenCapture;
            }
            else
            {
                fullScreenCapture.Dispose();
                return new CaptureSurface(img);
            }
        }

        #endregion
    }
}
