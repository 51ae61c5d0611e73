/*
 * Provides the shared flow for screenshots where the user selects an area. DoCapture records the
 * arguments and hands control to the subclass's NewCapture, which stores the chosen area in
 * resultRect or resultRegion. A later RepeateCapture takes a fresh full-screen shot and applies
 * the stored area to it through RepeateWithRect or RepeateWithRegion. While no area is stored, a
 * repeat falls back to a new capture.
 */
namespace Zenvitor.ScreenCapture
{
    using System.Drawing;
    using log4net;
    using Zenvitor.ScreenCaptureImage;
    using Zenvitor.ScreenCapture.Drawing;
    using Zenvitor.CommUtilities;

    public abstract class AbstractCapture : ICapture
    {
        protected ILog log = LogManager.GetLogger("CaptureClass");
        /// <summary>
        /// Set only by DoCapture and read by both repeat helpers and the subclasses' NewCapture, so
        /// DoCapture must run before any repeat.
        /// </summary>
        protected CaptureArguments args;
        protected Rectangle resultRect;
        protected Region resultRegion;

        protected AbstractCapture()
        {
        }

        public bool ResultToEditor { get; set; }

        public bool ResultPinToScreen { get; set; }

        // 调用者
        public object Caller { get; set; }

        #region ICapture Members

        // 第一次截图或重新截图
        public virtual CaptureSurface DoCapture(CaptureArguments args)
        {
            this.args = args;
            return NewCapture();
        }

        // 重复上一次截图
        public abstract CaptureSurface RepeateCapture();

        #endregion

        protected abstract CaptureSurface NewCapture();

        protected CaptureSurface RepeateWithRect()
        {
            // A default Rectangle has zero size, so this also covers the case where no rectangle
            // was ever selected.
            if (resultRect.Width == 0 || resultRect.Height == 0)
            {
                return NewCapture();
            }

            // Default, take a new snapshot of the entire screen
            CaptureSurface returnImage = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (returnImage == null)
            {
                log.Error("Failed to capture full screen.");
                return null;
            }

            returnImage.SetImage(resultRect);
            return returnImage;
        }

        protected CaptureSurface RepeateWithRegion()
        {
            if (resultRegion == null)
            {
                return NewCapture();
            }

            CaptureSurface returnImage = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (returnImage == null)
            {
                log.Error("Failed to capture full screen");
                return null;
            }

            var newImage = ImageOperator.CloneArea(returnImage.Image, resultRegion);
            // If clipping yields no image, the uncut full-screen surface is returned instead of
            // failing.
            if (newImage == null)
            {
                return returnImage;
            }
            
            returnImage.Image.Dispose();
            return new CaptureSurface(newImage);
        }
    }
}
