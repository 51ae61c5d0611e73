/*
 * Lets the user pick a window on a frozen full-screen shot, then captures that window's whole
 * scrolled content. NewCapture shows the picker and outlines the chosen window with a mask form.
 * It then starts GetCapturedData, which runs the captor for that window's scrolling type on a
 * background thread. Meanwhile the UI thread pumps messages until a shared CapturedData object
 * reports Finished. If no scrolled image comes back, the full-screen shot is returned instead.
 */
using Zenvitor.ScreenCapture.Drawing;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System;
using System.Drawing.Imaging;

namespace Zenvitor.ScreenCapture
{
    public class ScrollWindowCapture : AbstractCapture
    {
        /// <summary>
        /// Set from the picker before the worker thread starts and read by that thread, so it must
        /// not change while a capture is running.
        /// </summary>
        private WindowDetails resultWindow = null;

        public override CaptureSurface DoCapture(CaptureArguments args)
        {
            return base.DoCapture(args);
        }

        public override CaptureSurface RepeateCapture()
        {
            return NewCapture();
        }

        protected override CaptureSurface NewCapture()
        {
            CaptureSurface fullScreenImage = CaptureHandler.CaptureFullScreen(args.IncludeCursor);
            if (fullScreenImage == null)
            {
                log.Error("WindowCapture: Failed to capture full screen");
                return null;
            }
            List<WindowDetails> windows = WindowDetails.GetCurrentWindowDetails();
            using (CaptureFormWindow wd = new CaptureFormWindow(fullScreenImage, windows))
            {
                if (wd.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                this.resultWindow = wd.ResultWindow;
                if (this.resultWindow == null)
                {
                    return null;
                }
            }
            windows.Clear();
            Rectangle rect = ScreenProcessor.GetAllScreenBounds();
            Rectangle tempRect = resultWindow.WindowRectangle;
            // The window rectangle is shifted to be relative to the top-left of the combined
            // screen area; e.g. with bounds starting at (-1920,0), a window at (100,50) becomes
            // (2020,50).
            tempRect.Offset(-rect.Left, -rect.Top);
            ScrollCaptureMaskForm f = new ScrollCaptureMaskForm() { TargetRegion = tempRect, ShowTip = true };
            f.Show();

            int time = 0;
            // Twenty 60 ms waits, about 1.2 s, keep the tip visible while DoEvents lets the form
            // paint.
            while (time++ < 20)
            {
                System.Threading.Thread.Sleep(60);
                System.Windows.Forms.Application.DoEvents();
            }
            f.ShowTip = false;
            CapturedData cData = null;

            //开始整个滚动窗口捕获过程并等待结束
            try
            {
                cData = GetCapturedData();
                // Polling with DoEvents keeps the UI thread responsive and the mask form painted
                // while the worker scrolls and captures.
                while (!cData.Finished)
                {
                    System.Threading.Thread.Sleep(50);
                    System.Windows.Forms.Application.DoEvents();
                }

            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in capture data: {0}.", ex.Message);
            }

            f.DoClose();

            if (cData.Img == null)
            {
                log.ErrorFormat("Failed to capture scroll window, {0}, {1}.", resultWindow.Handle.ToString(), resultWindow.ScrollType.ToString());
                log.Error("Using capture simple window...");
                return fullScreenImage;
            }
            else
            {
                return new CaptureSurface(cData.Img);
            }
        }

        private CapturedData GetCapturedData()
        {
            CapturedData data = new CapturedData();
            Thread th = new Thread(new ThreadStart(delegate
            {
                Thread.Sleep(600);   //延时0.6秒
                Image img = null;

                // Esc monitoring is on only while the captor runs, and it is switched off
                // afterwards whether the captor succeeded or threw.
                ScrollCaptorHelper.MonitorEsc(true);
                try
                {
                    log.DebugFormat("Capture scrolling window as {0}.", resultWindow.ScrollType.ToString());
                    // Each listed scrolling type has its own captor; any other type goes to
                    // DefaultScrollCaptor.
                    switch (resultWindow.ScrollType)
                    {
                        case WindowDetails.ScrollingType.StandardScrollWindow:
                            img = new StandardScrollCaptor(this.resultWindow).GetScrolledImage();
                            break;
                        case WindowDetails.ScrollingType.IE:
                            img = new IECaptor(this.resultWindow).GetScrolledImage();
                            break;
                        case WindowDetails.ScrollingType.Edge:
                            img = new EdgeCaptor(this.resultWindow).GetScrolledImage();
                            break;
                        default:
                            img = new DefaultScrollCaptor(this.resultWindow).GetScrolledImage();
                            break;
                    }

                }
                catch (Exception e)
                {
                    log.ErrorFormat("Error in capture scroll window, {0}, {1}, {2}.", resultWindow.Handle.ToString(), resultWindow.ScrollType.ToString(), e.Message);
                    img = null;
                }
                ScrollCaptorHelper.MonitorEsc(false);
                // Img is assigned before Finished is raised, so the polling loop ends only once
                // the image, or null after a failure, is in place.
                data.Img = img;
                data.Finished = true;
            }))
            {
                // As a background thread, it does not keep the process alive if the application
                // exits during a capture.
                IsBackground = true,
                Name = "Scrolling window capture..."
            };
            th.Start();
            return data;
        }

        /// <summary>
        /// Shared by the worker and UI threads: the worker writes each property once, and the UI
        /// thread polls Finished and then reads Img.
        /// </summary>
        private class CapturedData
        {
            public Image Img { get; set; }
            public Boolean Finished { get; set; }
        }
    }
}
