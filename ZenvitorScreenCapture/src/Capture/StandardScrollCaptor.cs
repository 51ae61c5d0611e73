/*
 * Builds one tall image of a vertically scrollable window by repeatedly grabbing its window DC,
 * scrolling one line down and stitching the grabs together. GetScrolledImage picks a bottom
 * padding from the client height. GetImage then checks for vertical scroll info and calls
 * CapturePartImages, which keeps a new grab only when GetImageDiff finds how many pixel rows the
 * content moved. CreateFullImage stacks the first grab with the newly exposed strip of each later
 * grab, and GetImage disposes the grabs. The shared bottom padding keeps the lowest rows of each
 * grab out of matching and out of the middle strips.
 */
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.WinAPI;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Zenvitor.ScreenCapture.Capture
{
    /// <summary>
    /// 竖向滚动截图，标准竖向滚动方法
    /// </summary>
    class StandardScrollCaptor
    {
        private static ILog log = LogManager.GetLogger(typeof(StandardScrollCaptor));

        /// <summary>
        /// 获取匹配时的模式：
        /// 从上往下，并从底部算
        /// 1：先搜索行以匹配的距离作差
        /// 2：搜索行一直匹配完成的情况下的差作为最大差
        /// </summary>
        private int GetImageDiff(Bitmap bmp1, Bitmap bmp2)
        {
            /* 第一步，从bmp1取一小部分作为匹配样本
             * for i in MAX_TRY_LINE and i< bmp1.Height, i++
             * hStep横向取样像素，offset底部padding像素，阀值4
             */
            int actualTryLines = MAX_LINE;

            // Samples up to MAX_LINE rows of bmp1, walking upward from the row just above the
            // bottom padding, reading every HSTEP pixels from x = HSTEP; a 400-pixel-wide image
            // gives 99 samples per row (x = 4..396).
            Color[][] mix1 = new Color[MAX_LINE][];
            for (int i = 0; i < MAX_LINE && i < bmp1.Height; i++)
            {
                int y1 = bmp1.Height - 1 - usedBottomPadding - i;
                if (y1 < 0) break;

                // actualTryLines ends as the number of rows actually sampled, fewer than MAX_LINE
                // when bmp1 is short.
                actualTryLines = i + 1;
                mix1[i] = new Color[bmp1.Width / HSTEP - 1];
                for (int x = 1; x < bmp1.Width / HSTEP; x++)
                {
                    mix1[i][x - 1] = bmp1.GetPixel(x * HSTEP, y1);
                }
            }

            // bmp2 is scanned upward from the same bottom row, t being the distance above it;
            // matchedLines counts consecutive bmp2 rows that equal bmp1's sampled rows in order.
            int matchedLines = 0; //已连续匹配到的行数
            bool found = false;
            Color[] mix2 = new Color[bmp2.Width / HSTEP - 1];

            int t = 0;
            for (; t < bmp2.Height; t++)
            {
                int y2 = bmp2.Height - usedBottomPadding - 1 - t;
                if (y2 < 0)
                {
                    break;
                }

                for (int x2 = 1; x2 < bmp2.Width / HSTEP; x2++)
                {
                    mix2[x2 - 1] = bmp2.GetPixel(x2 * HSTEP, y2);
                }

                // Each bmp2 row is compared with the next expected bmp1 row, over the shorter of
                // the two sample arrays.
                Color[] mixc = mix1[matchedLines];
                bool same = true;
                for (int i = 0; i < mixc.Length && i < mix2.Length; i++)
                {
                    // A difference above 4 in any channel of any sample rejects the row, so slight
                    // colour noise still matches.
                    if (Math.Abs(mixc[i].R - mix2[i].R) > 4
                        || Math.Abs(mixc[i].G - mix2[i].G) > 4
                        || Math.Abs(mixc[i].B - mix2[i].B) > 4)
                    {
                        same = false;
                        break;
                    }
                }
                if (same)
                {
                    matchedLines++;
                    // A run is only accepted once every sampled row has matched.
                    if (matchedLines < MAX_LINE && matchedLines < actualTryLines)
                    {
                        continue;
                    }
                    found = true;
                    break;
                }
                else
                {
                    // After a broken run, t steps back to where that run began, so the loop
                    // increment resumes scanning one row above it.
                    t -= matchedLines;
                    matchedLines = 0;
                }
            }
            if (!found)
            {
                return 0;
            }
            // t is the last matched row, so t + 1 - matchedLines is where the run began, i.e. how
            // far bmp1's bottom content moved up in bmp2. Example: content scrolled 15 rows, the
            // run starts at t = 15 and ends at t = 74 after 60 rows, giving 74 + 1 - 60 = 15. A
            // match at t = 0 also returns 0, the same as no match.
            return t + 1 - matchedLines;
        }

        /// <summary>
        /// 使用滚动栏来移动
        /// </summary>
        private static void MoveBar(int bar, WindowDetails win)
        {
            // Bar 0 sends to the horizontal bar and any other value to the vertical one; wParam 1
            // is the Win32 line-down (line-right) request, and a zero lParam addresses the
            // window's standard scroll bar.
            if (bar == 0)
            {
                User32.SendMessage(win.Handle, WindowsMessages.HSCROLL, new IntPtr(1), IntPtr.Zero);
            }
            else
            {
                User32.SendMessage(win.Handle, WindowsMessages.VSCROLL, new IntPtr(1), IntPtr.Zero);
            }
        }

        /// <summary>
        /// 获取窗口的设备上下文(GDI)绘图，包括窗口边框和非客户区画图，只是用于滚动截图，不推荐使用
        /// </summary>
        private static Bitmap DrawToBitmap(WindowDetails window)
        {
            Bitmap bmi = null;
            // GetWindowDC covers the whole window including its non-client area, so the copy below
            // starts at the window's top-left corner rather than at the client area.
            using (SafeWindowDCHandle desktopDCHandle = new SafeWindowDCHandle(window.Handle, SafeWindowDCHandle.GetWindowDC(window.Handle)))
            {
                if (desktopDCHandle.IsInvalid)
                {
                    log.Error("DesktopDCHandle not valid.");
                    return null;
                }
                using (SafeCompatibleDCHandle hdcDest = GDI32.CreateCompatibleDC(desktopDCHandle))
                {
                    if (hdcDest.IsInvalid)
                    {
                        log.Error("CompatibleDCHandle not valid");
                        return null;
                    }
                    Win32.SetLastError(0);

                    int width = window.ClientRectangle.Height;
                    // Builds a 24-bit DIB sized to the client rectangle; the variable named width
                    // holds the client height.
                    var header = new BitmapInfoHeader(window.ClientRectangle.Width, width, 24);
                    System.IntPtr ppvBits = IntPtr.Zero;
                    using (SafeDibSectionHandle dibSectionHandle = GDI32.CreateDIBSection(desktopDCHandle, ref header, 0, ref ppvBits, IntPtr.Zero, 0))
                    {
                        if (dibSectionHandle.IsInvalid)
                        {
                            log.ErrorFormat("CreateDIBSection:DibSectionHandle not valid, hdcDest:{0}, hdcSrc:{1}.", hdcDest.DangerousGetHandle().ToInt32(), desktopDCHandle.DangerousGetHandle().ToInt32());
                            return null;
                        }
                        using (SafeSelectObjectHandle selectObjectHandle = hdcDest.SelectObject(dibSectionHandle))
                        {
                            // Copies a client-sized block from the window DC into the DIB;
                            // CaptureBlt also takes in layered windows drawn over it.
                            GDI32.BitBlt(hdcDest, 0, 0, window.ClientRectangle.Width, window.ClientRectangle.Height, desktopDCHandle, 0, 0, CopyPixelOperation.SourceCopy | CopyPixelOperation.CaptureBlt);
                        }

                        try
                        {
                            // The HBITMAP is turned into a GDI+ image and redrawn into a new
                            // Bitmap, which is the object returned; the temporary image and the
                            // DIB section are released as their using blocks end. A conversion
                            // failure is logged and yields null.
                            using (Image tmp = Image.FromHbitmap(dibSectionHandle.DangerousGetHandle()))
                            {
                                bmi = new Bitmap(tmp.Width, tmp.Height);
                                using (Graphics tmpGraphics = Graphics.FromImage(bmi))
                                {
                                    tmpGraphics.DrawImageUnscaled(tmp, 0, 0);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error("Failed in FromHbitmap, " + ex.Message);
                            bmi = null;
                        }
                    }
                }
            }
            return bmi;
        }

        private Bitmap GetImage()
        {
            SCROLLINFO si = new SCROLLINFO();
            si.cbSize = Marshal.SizeOf(si);
            si.fMask = (int)(ScrollInfoMask.SIF_POS | ScrollInfoMask.SIF_PAGE | ScrollInfoMask.SIF_RANGE | ScrollInfoMask.SIF_TRACKPOS);

            // Returns null before any scrolling when GetScrollInfo fails for the vertical bar.
            if (!User32.GetScrollInfo(targetWindow.Handle, (int)ScrollBarDirection.SB_VERT, ref si))
            {
                return null;
            }

            List<Bitmap> list1 = new List<Bitmap>(); //存储碎片图
            List<int> list2 = new List<int>(); //存储匹配像素的碎片信息
            // list1 receives the kept grabs in order; list2 holds, for each grab after the first,
            // its row offset from the previous kept grab, so list2 is one entry shorter than
            // list1.
            if (!CapturePartImages(list1, list2))
            {
                return null;
            }

            Bitmap bmp = null;
            try
            {
                // A stitching failure is logged and returns null; the grabs are disposed in both
                // cases.
                bmp = CreateFullImage(list1, list2);
            }
            catch (Exception ex)
            {
                log.Error("Failed to create full image, " + ex.Message);
                bmp = null;
            }

            //释放资源
            for (int i = 0; i < list1.Count; i++)
            {
                if (list1[i] != null)
                {
                    list1[i].Dispose();
                    list1[i] = null;
                }
            }
            list1.Clear();

            return bmp;
        }

        private Bitmap CreateFullImage(List<Bitmap> partImages, List<int> matchedPixels)
        {
            // Total height is the first grab plus every offset. With a 500-row first grab, padding
            // 40 and offsets 15 and 15: 530 rows, filled as 460, then a 15-row middle strip, then
            // 15 + 40 rows from the last grab.
            int height = partImages[0].Height;
            for (int i = 0; i < matchedPixels.Count; i++)
            {
                height += matchedPixels[i];
            }

            int top = 0;
            // The canvas uses the current client width, and every strip is drawn to that full
            // width, so a grab of another width would be scaled.
            Bitmap bmp = new Bitmap(targetWindow.ClientRectangle.Width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int i = 0; i < partImages.Count; i++)
                {
                    if (i == 0) //第一副图拷贝整张图
                    {
                        // A lone grab is copied whole; otherwise its bottom padding is left out,
                        // since later grabs supply what follows.
                        int drawHeight = partImages.Count == 1 ? partImages[i].Height : (partImages[i].Height - usedBottomPadding);
                        g.DrawImage(partImages[i],
                            new Rectangle(0, top, bmp.Width, drawHeight),
                            new Rectangle(0, 0, partImages[i].Width, drawHeight),
                            GraphicsUnit.Pixel);
                        top += partImages[i].Height - usedBottomPadding;
                    }
                    else if (i == partImages.Count - 1) //最后一副图只拷贝匹配像素之前的
                    {
                        // drawWidth holds a row count. The last grab adds its newly exposed rows
                        // plus the padding rows below them, so the result ends with the window's
                        // real bottom rows.
                        int drawWidth = matchedPixels[i - 1];
                        if (drawWidth > 0)
                        {
                            g.DrawImage(partImages[i],
                                new Rectangle(0, top, bmp.Width, drawWidth + usedBottomPadding), //modified for gif animated last line capture 
                                new Rectangle(0, partImages[i].Height - usedBottomPadding - drawWidth, partImages[i].Width, drawWidth + usedBottomPadding),
                                GraphicsUnit.Pixel);
                            top += drawWidth + usedBottomPadding;
                        }
                    }
                    else
                    {
                        // A middle grab adds only the offset rows lying just above its bottom
                        // padding, which are the rows scrolled into view since the previous kept
                        // grab.
                        int drawHeight = matchedPixels[i - 1];
                        if (drawHeight > 0)
                        {
                            g.DrawImage(partImages[i],
                                new Rectangle(0, top, bmp.Width, drawHeight),
                                new Rectangle(0, partImages[i].Height - usedBottomPadding - drawHeight, partImages[i].Width, drawHeight),
                                GraphicsUnit.Pixel);
                            top += drawHeight;
                        }
                    }
                }
            }

            return bmp;
        }

        private bool CapturePartImages(List<Bitmap> partImages, List<int> matchedPixels)
        {
            // si is reused by every GetScrollInfo call in the loop and keeps the mask set here.
            SCROLLINFO si = new SCROLLINFO();
            si.cbSize = Marshal.SizeOf(si);
            si.fMask = (int)(ScrollInfoMask.SIF_POS | ScrollInfoMask.SIF_PAGE | ScrollInfoMask.SIF_RANGE | ScrollInfoMask.SIF_TRACKPOS);

            //获取当前像素位置
            int pos = 0;
            // Each pass grabs, compares with the last kept grab and scrolls one line; the loop
            // ends when a grab fails, scroll info can't be read, or the position stops changing.
            do
            {
                Bitmap part = DrawToBitmap(targetWindow);
                if (part == null)
                {
                    break;
                }
                if (partImages.Count == 0) //第一个都直接加到列表里
                {
                    partImages.Add(part);
                }
                else
                {
                    int num = 0;
                    try
                    {
                        // Offsets are measured against the last kept grab, not the last grab
                        // taken, so a rejected grab doesn't break the chain. An exception is
                        // logged and treated as no movement.
                        num = GetImageDiff(partImages[partImages.Count - 1], part);
                    }
                    catch (Exception ex)
                    {
                        num = 0;
                        log.ErrorFormat("Failed to get image diff, {0}, {1}", partImages.Count - 1, ex.Message);
                    }
                    if (num > 0)
                    {
                        matchedPixels.Add(num);
                        partImages.Add(part); //只有移动后像素不同的才添加到列表里
                    }
                    else
                    {
                        // A grab with no measurable movement is disposed and not kept.
                        part.Dispose();
                    }
                }
                MoveBar(1, targetWindow);
                // pos starts at 0, so if the first scroll leaves the position at 0 the loop ends
                // after one grab.
                if (!User32.GetScrollInfo(targetWindow.Handle, (int)ScrollBarDirection.SB_VERT, ref si)
                    || si.nPos == pos)
                {
                    break;
                }
                pos = si.nPos;
                // Waits 100 ms so the window can repaint before the next grab.
                System.Threading.Thread.Sleep(100);
            }
            while (true);

            return partImages.Count > 0;
        }

        public Image GetScrolledImage()
        {
            // Without a target window there is nothing to capture.
            if (targetWindow == null) return null;

            Rectangle rect = targetWindow.ClientRectangle;
            // Padding is 40 rows for clients taller than 80, 0 for clients under 20, and 20
            // otherwise; e.g. a 60-row client uses 20.
            if (rect.Height > DEFAULT_BOTTOM_PADDING * 2)
            {
                usedBottomPadding = DEFAULT_BOTTOM_PADDING;
            }
            else if (targetWindow.ClientRectangle.Height < DEFAULT_BOTTOM_PADDING / 2)
            {
                usedBottomPadding = 0;
            }
            else
            {
                usedBottomPadding = DEFAULT_BOTTOM_PADDING / 2;
            }
            return this.GetImage();
        }

        private WindowDetails targetWindow;
        /// <summary>
        /// Set by GetScrolledImage before each capture and read by GetImageDiff and
        /// CreateFullImage.
        /// </summary>
        private int usedBottomPadding = DEFAULT_BOTTOM_PADDING;

        //计算使用的最大行
        private static readonly int MAX_LINE = 60;
        /// <summary>
        /// Horizontal step in pixels between samples when matching rows.
        /// </summary>
        private static readonly int HSTEP = 4;

        private static readonly int DEFAULT_BOTTOM_PADDING = 40;

        public StandardScrollCaptor(WindowDetails targetWindow)
        {
            this.targetWindow = targetWindow;
        }
    }
}
