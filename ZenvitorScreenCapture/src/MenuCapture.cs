using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using Zenvitor.ScreenCapture.Drawing;
using SD = System.Drawing;
using SWF = System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCapture.Drawing.Filters;
using log4net;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Capture Menu(Popup and so on)
    /// </summary>
    public class MenuCapture : AbstractCapture
    {
        /// <summary>
        /// When true, each capture first runs a countdown so a menu can be opened before the shot.
        /// </summary>
        public bool NeeDelay
        {
            get;
            set;
        }

        public MenuCapture()
        {
            NeeDelay = false;
        }

        public override CaptureSurface DoCapture(CaptureArguments args)
        {
            if (NeeDelay)
            {
                // Closing the countdown early cancels the capture and returns null.
                if (!Delay())
                {
                    return null;
                }
            }

            // 调用基类实现
            return base.DoCapture(args);
        }

        /// <summary>
        /// Repeats skip the base DoCapture and go straight to NewCapture, keeping the last
        /// arguments.
        /// </summary>
        public override CaptureSurface RepeateCapture()
        {
            if (NeeDelay)
            {
                if (!Delay())
                {
                    return null;
                }
            }

            return NewCapture();
        }
        
        /// <summary>
        /// Get Area of the active menu
        /// </summary>
        protected override CaptureSurface NewCapture()
        {
            // The whole screen is grabbed first so the menu is still open while its area is found
            // afterwards.
            CaptureSurface capturedSurface = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (capturedSurface == null)
            {
                log.Error("MenuCapture: Failed to capture full screen");
                // Nothing to capture, code cannot continue
                return null;
            }

            // Get all the windows on the screen
            List<WindowDetails> openingMenu = WindowDetails.GetCurrentWindowDetails(1000);

            // Find the region where the top window covers the bottom
            Region region = WindowDetails.GetActiveMenuRegionFromWindows(openingMenu);
            if (region == null)
            {
                log.Error("MenuCapture: Failed to get menu area, got whole image.");
                // Nothing to capture, code cannot continue
                return capturedSurface;
            }

            openingMenu.Clear();

            Rectangle allScreenBounds = ScreenProcessor.GetAllScreenBounds();
            // first offset the region to the screens location, this way we can capture multi-screen
            region.Translate(0 - allScreenBounds.X, 0 - allScreenBounds.Y);

            // Get the required piece
            Image finalImage = ImageOperator.CloneArea(capturedSurface.Image, region);
            region.Dispose();
            if (finalImage != null)
            {
                // The full-screen surface is released only after the crop succeeded; on failure it
                // is returned uncropped.
                capturedSurface.Dispose();
                return new CaptureSurface(finalImage);
            }

            return capturedSurface;
        }

        /// <summary>
        /// 延迟显示时间
        /// </summary>
        /// <returns></returns>
        private bool Delay()
        {
            // Countdown of 5000 ms.
            CutDownForm cutdown5 = new CutDownForm(5000);
            cutdown5.Show();
            cutdown5.BringToFront();

            // Polls every 50 ms and pumps messages so the countdown form stays responsive while
            // this method blocks.
            while (cutdown5.Visible)
            {
                Thread.Sleep(50);
                System.Windows.Forms.Application.DoEvents();
            }

            // True only when the countdown ran out by itself; a manual close returns false.
            if (!cutdown5.FormAutoClosed)
            {
                //窗体没有倒计时结束
                return false;
            }

            return true;
        }
    }
}
