using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCapture.Processors;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Zenvitor.ScreenCaptureLanguage;
using System.Threading;

namespace Zenvitor.ScreenCapture.Capture
{
    /// <summary>
    /// The user picks a window on a frozen full-screen image. Its scrolled contents are then
    /// captured on a worker thread, and the full screen is kept if that fails.
    /// </summary>
    public class ScrollWindowCapture : AbstractCapture
    {
        private WindowDetails resultWindow = null;

        public override CaptureSurface DoCapture(CaptureArguments args)
        {
            return base.DoCapture(args);
        }
        
        /// <summary>
        /// A repeat always asks for a new window, because scrolled content cannot be reused.
        /// </summary>
        public override CaptureSurface RepeateCapture()
        {
            return NewCapture();
        }

        /// <summary>
        /// Shared between the worker and the UI thread. Img is assigned before Finished is set.
        /// </summary>
        private class CapturedData
        {
            public Image Img
            {
                get;
                set;
            }
            public bool Finished
            {
                get;
                set;
            }
        }

        protected override CaptureSurface NewCapture()
        {
            CaptureSurface fullScreenCapture = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (fullScreenCapture == null)
            {
                log.Error("WindowCapture: Failed to capture full screen");
                return null;
            }

            List<WindowDetails> windows = WindowDetails.GetCurrentWindowDetails();
            using (CaptureFormWindow cfw = new CaptureFormWindow(fullScreenCapture, windows))
            {
                if (cfw.ShowDialog() != DialogResult.OK)
                {
                    fullScreenCapture.Dispose();
                    return null;
                }
                resultWindow = cfw.ResultWindow;
                if (resultWindow == null)
                {
                    fullScreenCapture.Dispose();
                    return null;
                }
            }
            windows.Clear();
            var data = GetCapturedData();
            // Polls every 50 ms and pumps messages, so the UI thread keeps processing while the
            // worker scrolls and captures.
            while (!data.Finished)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            // On failure the untrimmed full-screen image is returned instead of nothing.
            if (data.Img == null)
            {
                log.ErrorFormat("Failed to capture scroll window, {0}, {1}.", resultWindow.Handle.ToString(), resultWindow.ScrollType.ToString());
                log.Error("Using capture simple window...");
                return fullScreenCapture;
            }
            else
            {
                fullScreenCapture.Dispose();
                return new CaptureSurface(data.Img);
            }
        }

        private CapturedData GetCapturedData()
        {
            CapturedData data = new CapturedData();
            Thread newThread = new Thread(new ThreadStart(() =>
            {
                // Waits 600 ms after the selection dialog has closed before capturing.
                Thread.Sleep(600);
                Image img = null;
                try
                {
                    log.DebugFormat("Capture scrolling window as {0}.", resultWindow.ScrollType.ToString());
                    switch (resultWindow.ScrollType)
                    {
                        case WindowDetails.ScrollingType.StandardScrollWindow:
                            img = new StandardScrollCaptor(resultWindow).GetScrolledImage();
                            break;
                        case WindowDetails.ScrollingType.IE:
                            img = new IECaptor(resultWindow).GetScrolledImage();
                            break;
                        case WindowDetails.ScrollingType.Chrome:
                            img = new ChromeCaptor(resultWindow).GetScrolledImage();
                            break;
                        case WindowDetails.ScrollingType.FireFox:
                            img = new FireFoxCaptor(resultWindow).GetScrolledImage();
                            break;
                        // Any other scroll type uses the default captor.
                        default:
                            img = new DefaultScrollCaptor(resultWindow).GetScrolledImage();
                            break;
                    }
                }
                catch (Exception e)
                {
                    // Any exception ends as a null image, so Finished is still set and the waiting
                    // loop ends.
                    log.ErrorFormat("Error in capture scroll window, {0}, {1}, {2}.", resultWindow.Handle.ToString(), resultWindow.ScrollType.ToString(), e.Message);
                    img = null;
                }
                data.Img = img;
                data.Finished = true;
            }));
            newThread.Name = "Scrolling window capture...";
            // A background thread does not keep the process alive on exit.
            newThread.IsBackground = true;
            newThread.Start();
            return data;
        }
    }
}
