/*
 * Builds one tall image of a window's scrolled content by sending line-down messages to its
 * vertical scroll bar. After each step it copies a client-sized area of the window and counts how
 * many new rows appeared, by matching the previous frame's bottom rows inside the new frame. A
 * frame is kept only when that count is positive. The kept frames and their counts, held in
 * parallel lists, are then stitched top to bottom. A band of rows at the bottom of each frame is
 * left out of matching and is drawn only from the last frame.
 */
namespace Zenvitor.ScreenCapture
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Zenvitor.WinAPI;
    using log4net;

    internal class StandardScrollCaptor
    {
        private static ILog log = LogManager.GetLogger(typeof(StandardScrollCaptor));
        /// <summary>
        /// The overlap test requires up to this many consecutive rows to match.
        /// </summary>
        private static readonly int MAX_LINE = 60;
        /// <summary>
        /// When rows are compared, only every fourth pixel is sampled, starting at x = 4.
        /// </summary>
        private static readonly int HSTEP = 4;
        /// <summary>
        /// Height of the bottom band that is excluded from matching and from stitching on every
        /// frame except the last.
        /// </summary>
        private static readonly int DEFAULT_BOTTOM_PADDING = 40;
        private WindowDetails targetWindow;
        private int usedBottomPadding = DEFAULT_BOTTOM_PADDING;

        public StandardScrollCaptor(WindowDetails targetWindow)
        {
            this.targetWindow = targetWindow;
        }

        public Image GetScrolledImage()
        {
            if (targetWindow == null)
            {
                return null;
            }

            // For example, a client height over 80 keeps 40 rows, a height under 20 uses none, and
            // a height from 20 to 80 uses 20, so a height of 50 gives 20.
            if (targetWindow.ClientRectangle.Height > DEFAULT_BOTTOM_PADDING * 2)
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

            return GetImage();
        }

        private Bitmap GetImage()
        {
            SCROLLINFO scrollInfo = new SCROLLINFO();
            scrollInfo.cbSize = Marshal.SizeOf(scrollInfo);
            scrollInfo.fMask = (int)(ScrollInfoMask.SIF_PAGE | ScrollInfoMask.SIF_RANGE
                | ScrollInfoMask.SIF_POS | ScrollInfoMask.SIF_TRACKPOS);

            // This result serves only as a check: if the window reports no vertical scroll
            // information, no capture is attempted.
            if (!User32.GetScrollInfo(targetWindow.Handle, (int)System.Windows.Forms.Orientation.Vertical, ref scrollInfo))
            {
                return null;
            }

            List<Bitmap> partImages = new List<Bitmap>();
            List<int> matchedPixels = new List<int>();

            if (!CapturePartImages(partImages, matchedPixels))
            {
                return null;
            }

            Bitmap fullImage = null;
            try
            {
                // Stitching runs inside try so that the part images below are still disposed when
                // it throws; null is returned in that case.
                fullImage = CreateFullImage(partImages, matchedPixels);
            }
            catch (Exception ex)
            {
                log.Error("Failed to create full image, " + ex.Message);
                fullImage = null;
            }

            // The part bitmaps are released here, so only the stitched bitmap leaves this method.
            for (int i = 0; i < partImages.Count; i++)
            {
                if (partImages[i] != null)
                {
                    partImages[i].Dispose();
                    partImages[i] = null;
                }
            }

            partImages.Clear();

            return fullImage;
        }

        private Bitmap CreateFullImage(List<Bitmap> partImages, List<int> matchedPixels)
        {
            // The result height is the first frame's height plus every new-row count, because the
            // band skipped on the first frame is added back by the last. Example: frames of 500
            // rows, padding 40 and counts [100, 60] give 660.
            int totalHeight = partImages[0].Height;
            for (int i = 0; i < matchedPixels.Count; i++)
            {
                totalHeight += matchedPixels[i];
            }

            int curHeight = 0;

            Bitmap fullBitmap = new Bitmap(targetWindow.ClientRectangle.Width, totalHeight);
            using (Graphics g = Graphics.FromImage(fullBitmap))
            {
                for (int i = 0; i < partImages.Count; i++)
                {
                    if (i == 0) // copy all
                    {
                        // With a single frame, the whole frame is drawn, band included. Otherwise
                        // the band is left for the last frame, as in the example: 460 rows drawn
                        // at y = 0.
                        int indeed_height = partImages.Count == 1 ? partImages[i].Height : partImages[i].Height - usedBottomPadding;
                        g.DrawImage(partImages[i],
                            new Rectangle(0, curHeight, fullBitmap.Width, indeed_height),
                            new Rectangle(0, 0, partImages[i].Width, indeed_height),
                            GraphicsUnit.Pixel);

                        curHeight += partImages[i].Height - usedBottomPadding;
                    }
                    else if (i == partImages.Count - 1) // copy unmatched lines
                    {
                        // Index i - 1 is used because matchedPixels[n] holds the rows that frame n
                        // + 1 added over frame n. In the last frame the band is drawn as well.
                        // Continuing the example: rows 400 to 499 go to y = 560 and end exactly at
                        // 660.
                        int fixedHeight = matchedPixels[i - 1];
                        if (fixedHeight > 0)
                        {
                            g.DrawImage(partImages[i],
                                new Rectangle(0, curHeight, fullBitmap.Width, fixedHeight + usedBottomPadding),
                                new Rectangle(0, partImages[i].Height - usedBottomPadding - fixedHeight, partImages[i].Width, fixedHeight + (usedBottomPadding)),
                                GraphicsUnit.Pixel);

                            curHeight += fixedHeight + usedBottomPadding;
                        }
                    }
                    else // copy unmatched lines
                    {
                        // A middle frame contributes only its new rows, taken from just above the
                        // band. With the example's count of 100, that is rows 360 to 459, drawn at
                        // y = 460.
                        int fixedHeight = matchedPixels[i - 1];
                        if (fixedHeight > 0)
                        {
                            g.DrawImage(partImages[i],
                                new Rectangle(0, curHeight, fullBitmap.Width, fixedHeight),
                                new Rectangle(0, partImages[i].Height - usedBottomPadding - fixedHeight, partImages[i].Width, fixedHeight),
                                GraphicsUnit.Pixel);

                            curHeight += fixedHeight;
                        }
                    }
                }
            }

            return fullBitmap;
        }

        private bool CapturePartImages(List<Bitmap> partImages, List<int> matchedPixels)
        {
            SCROLLINFO scrollInfo = new SCROLLINFO();
            scrollInfo.cbSize = Marshal.SizeOf(scrollInfo);
            scrollInfo.fMask = (int)(ScrollInfoMask.SIF_PAGE | ScrollInfoMask.SIF_RANGE
                | ScrollInfoMask.SIF_POS | ScrollInfoMask.SIF_TRACKPOS);

            int lastPos = 0;

            // The flag is cleared before the loop, which then stops whenever it is true at the
            // start of an iteration.
            ScrollCaptorHelper.Interupted = false;

            while (!ScrollCaptorHelper.Interupted)
            {
                Bitmap screenshot = DrawToBitmap(targetWindow);
                if (screenshot == null)
                    break;

                // The first frame is always kept as the top of the result.
                if (partImages.Count == 0)
                {
                    partImages.Add(screenshot);
                }
                else
                {
                    int matchedPixel = 0;

                    try
                    {
                        // The new frame is compared with the last kept frame, not the last
                        // captured one, so dropped frames do not break the chain. Any exception
                        // from the comparison counts as no overlap.
                        matchedPixel = GetImageDiff(partImages[partImages.Count - 1], screenshot);
                    }
                    catch (Exception e)
                    {
                        matchedPixel = 0;
                        log.ErrorFormat("Failed to get image diff, {0}, {1}", partImages.Count - 1, e.Message);
                    }

                    // Zero means either that no overlap was found or that nothing new appeared, as
                    // when the content did not move. Such frames are dropped, which keeps
                    // matchedPixels exactly one entry shorter than partImages.
                    if (matchedPixel > 0)
                    {
                        matchedPixels.Add(matchedPixel);
                        partImages.Add(screenshot);
                    }
                    else
                    {
                        screenshot.Dispose();
                    }
                }

                MoveBar(1, targetWindow);

                if (!User32.GetScrollInfo(targetWindow.Handle, (int)System.Windows.Forms.Orientation.Vertical, ref scrollInfo))
                    break;

                // The loop stops when a line-down no longer changes the position, that is, at the
                // end of the content. The frame at that final position was already taken in this
                // iteration.
                if (scrollInfo.nPos == lastPos)
                {
                    break;
                }

                lastPos = scrollInfo.nPos;

                // SendMessage returns once the message is handled, but the window may not have
                // repainted yet, so the pause gives it time before the next copy.
                Thread.Sleep(100);
            }

            return partImages.Count > 0;
        }

        private int GetImageDiff(Bitmap bmp1, Bitmap bmp2)
        {
            // Ends as the number of rows actually sampled from bmp1, which is below MAX_LINE when
            // the area above the band is shorter than that.
            int diff_a = MAX_LINE;
            Color[][] sourceArr = new Color[MAX_LINE][];
            for (int i = 0; i < MAX_LINE && i < bmp1.Height; i++)
            {
                // Rows are read upward from just above the band, so sourceArr[0] holds bmp1's
                // lowest compared row.
                int l = bmp1.Height - 1 - usedBottomPadding - i;
                if (l < 0)
                {
                    break;
                }

                diff_a = i + 1;
                // Samples are taken at x = 4, 8 and so on up to Width - 4 at most, which gives
                // Width / 4 - 1 values.
                sourceArr[i] = new Color[(bmp1.Width / HSTEP) - 1];

                for (int j = 1; j < (bmp1.Width / HSTEP); j++)
                {
                    sourceArr[i][j - 1] = bmp1.GetPixel(j * HSTEP, l);
                }
            }

            int matched = 0;
            bool find = false;
            Color[] tmpArr = new Color[(bmp2.Width / HSTEP) - 1];
            int k = 0;
            // k is the distance upward from bmp2's lowest compared row. The search looks for
            // diff_a consecutive rows of bmp2 that match sourceArr in order, starting at any k.
            for (; k < bmp2.Height; k++)
            {
                int m = bmp2.Height - usedBottomPadding - 1 - k;
                if (m < 0)
                {
                    break;
                }

                for (int p = 1; p < (bmp2.Width / HSTEP); p++)
                {
                    tmpArr[p - 1] = bmp2.GetPixel(p * HSTEP, m);
                }

                Color[] sourceLine = sourceArr[matched];
                bool isEqual = true;

                for (int q = 0; q < sourceLine.Length && q < tmpArr.Length; q++)
                {
                    // A row matches only when every sampled pixel differs by at most 4 in each of
                    // red, green and blue.
                    if (Math.Abs(sourceLine[q].R - tmpArr[q].R) > 4
                        || Math.Abs(sourceLine[q].G - tmpArr[q].G) > 4
                        || Math.Abs(sourceLine[q].B - tmpArr[q].B) > 4)
                    {
                        isEqual = false;
                        break;
                    }
                }

                if (isEqual)
                {
                    matched++;
                    // Both limits are checked because diff_a is smaller than MAX_LINE for short
                    // frames.
                    if (matched < MAX_LINE && matched < diff_a)
                    {
                        continue;
                    }

                    find = true;
                    break;
                }
                else
                {
                    // This backs up to one row past where the failed run began (the loop's k++
                    // adds the one), so overlapping candidate starts are not skipped.
                    k -= matched;
                    matched = 0;
                }
            }

            if (!find)
            {
                return 0;
            }
            else
            {
                // The result is where the matched run starts: how far bmp1's lowest compared row
                // moved up in bmp2, which equals the number of new rows. Example: after a 15-row
                // scroll the run covers k = 15 to 74, giving 74 + 1 - 60 = 15.
                return k + 1 - matched;
            }
        }

        private static Bitmap DrawToBitmap(WindowDetails window)
        {
            IntPtr dibSectionBits = IntPtr.Zero;
            Bitmap returnBitmap = null;

            // The window DC, compatible DC and DIB section are each released when their using
            // block ends. A failure in creating any of them is logged and yields null.
            var windowHDC = SafeWindowDCHandle.GetWindowDC(window.Handle);
            using (SafeWindowDCHandle safeWindow = new SafeWindowDCHandle(window.Handle, windowHDC))
            {
                if (safeWindow.IsInvalid)
                {
                    log.Error("DesktopDCHandle not valid.");
                    return null;
                }

                using (SafeCompatibleDCHandle safeCompatibleDCHandle = GDI32.CreateCompatibleDC(safeWindow))
                {
                    if (safeCompatibleDCHandle.IsInvalid)
                    {
                        log.Error("CompatibleDCHandle not valid");
                        return null;
                    }

                    Win32.SetLastError(0);

                    int height = window.ClientRectangle.Height;
                    // The DIB section is 24 bits per pixel and sized to the client rectangle; the
                    // copy below starts at the DC's origin.
                    BitmapInfoHeader bitmapInfoHeader = new BitmapInfoHeader(window.ClientRectangle.Width, height, 24);
                    using (SafeDibSectionHandle safeDibSectionHandle = GDI32.CreateDIBSection(safeWindow, ref bitmapInfoHeader, (uint)0, ref dibSectionBits, IntPtr.Zero, 0))
                    {

                        if (safeDibSectionHandle.IsInvalid)
                        {
                            log.ErrorFormat("CreateDIBSection:DibSectionHandle not valid, hdcDest:{0}, hdcSrc:{1}.", safeCompatibleDCHandle.DangerousGetHandle().ToInt32(), safeWindow.DangerousGetHandle().ToInt32());
                            return null;
                        }

                        // Select the bitmap into the SafeHandle "compatible DC"
                        using (safeCompatibleDCHandle.SelectObject(safeDibSectionHandle))
                        {
                            // BitBlt copy the entire source to the destination (use SRCCOPY all the way)
                            GDI32.BitBlt(safeCompatibleDCHandle, 0, 0, window.ClientRectangle.Width, window.ClientRectangle.Height, safeWindow, 0, 0, CopyPixelOperation.SourceCopy | CopyPixelOperation.CaptureBlt);
                        }

                        // Create a .NET Image object for the bitmap handle

                        try
                        {
                            // The pixels are redrawn into a new Bitmap, so the returned image does
                            // not depend on the DIB section that is freed when the enclosing using
                            // block ends. Exceptions here are only logged.
                            using (Bitmap bitmap = Bitmap.FromHbitmap(safeDibSectionHandle.DangerousGetHandle()))
                            {
                                returnBitmap = new Bitmap(bitmap.Width, bitmap.Height);
                                using (Graphics graphics = Graphics.FromImage(returnBitmap))
                                {
                                    graphics.DrawImageUnscaled(bitmap, 0, 0);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            log.Error("Failed in FromHbitmap, " + e.Message);
                        }
                    }
                }
            }

            return returnBitmap;
        }

        private static void MoveBar(int bar, WindowDetails win)
        {
            // bar 0 selects the horizontal scroll bar and any other value the vertical one; in
            // both cases one SB_LINEDOWN step is sent.
            WindowsMessages scrollMsg = bar == 0 ? WindowsMessages.WM_HSCROLL : WindowsMessages.WM_VSCROLL;

            User32.SendMessage(win.Handle, scrollMsg, (IntPtr)(int)ScrollBarCommands.SB_LINEDOWN, (IntPtr)0);
        }
    }
}
