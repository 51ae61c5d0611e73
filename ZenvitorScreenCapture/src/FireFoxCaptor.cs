/*
 * Captures a full-length image of a scrolling browser window by grabbing its client area,
 * scrolling it one wheel notch at a time and stitching the frames together. GetScrolledImage sets
 * the left and bottom margins from the client size. GetImage then runs CapturePartImages to
 * collect frames and the scroll offsets between them, and CreateFullImage stacks those frames into
 * one bitmap. Each offset comes from GetImageDiff, which finds where a band of rows from the
 * previous frame reappears in the new one. The margins are instance state shared by the comparison
 * and the stitching, so they must be set before capturing. The capture loop also reads the static
 * ScrollCaptorHelper.Interupted flag, which it clears on entry.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture
{
    class FireFoxCaptor
    {
        private static ILog log = LogManager.GetLogger(typeof(FireFoxCaptor));

        /// <summary>
        /// Number of rows that GetImageDiff takes from the previous frame, counted upward from just
        /// above the bottom margin, and must find again in the new frame. Fewer rows are used when
        /// the frame is shorter.
        /// </summary>
        private static readonly int MAX_LINE = 70;
        private static readonly int DEFAULT_BOTTOM_PADDING = 100;
        private static readonly int DEFAULT_LEFT_PADDING = 40;
        /// <summary>
        /// Horizontal sampling step: only every tenth column, starting one step right of the left
        /// margin, is compared.
        /// </summary>
        private static readonly int HSTEP = 10;
        private static readonly int MAX_PART_IMAGE = 300;
        /// <summary>
        /// Number of consecutive captures without a found offset after which the capture loop gives
        /// up.
        /// </summary>
        private static readonly int MAX_ZERO_DIFF_ALLOWED = 10;
        /// <summary>
        /// Columns cut from the right edge of frames taken by DrawToBitmap.
        /// </summary>
        private static readonly int FIREFOX_VSCROLLBAR_WIDTH = 16;

        private WindowDetails targetWindow;

        /// <summary>
        /// Declaration with an unsigned wParam, used by MoveBar for message 0x8310.
        /// </summary>
        [DllImport("user32", SetLastError = true)]
        public static extern IntPtr
            SendMessage(IntPtr hWnd, uint wMsg, uint wParam, int lParam);

        public FireFoxCaptor(WindowDetails targetWindow)
        {
            this.targetWindow = targetWindow;
        }

        /// <summary>
        /// Columns at the left edge that the row comparison skips; GetScrolledImage sets this.
        /// </summary>
        private int usedLeftPadding = DEFAULT_LEFT_PADDING;

        /// <summary>
        /// Band at the bottom of every frame that is left out of matching. Only the last frame, or
        /// a lone frame, contributes this band to the stitched image.
        /// </summary>
        private int usedBottomPadding = DEFAULT_BOTTOM_PADDING;

        /// <summary>
        /// Margins scale with the client size: above twice the default the full default is used,
        /// below half the default none, and otherwise half. For example, a client height of 150
        /// gives a bottom margin of 50, and a width of 100 gives a left margin of 40. Returns null
        /// when no window was given or no frame was captured.
        /// </summary>
        public Bitmap GetScrolledImage()
        {
            if (targetWindow == null)
            {
                return null;
            }

            if (targetWindow.ClientRectangle.Width > DEFAULT_LEFT_PADDING * 2)
            {
                usedLeftPadding = DEFAULT_LEFT_PADDING;
            }
            else if (targetWindow.ClientRectangle.Width < DEFAULT_LEFT_PADDING / 2)
            {
                usedLeftPadding = 0;
            }
            else
            {
                usedLeftPadding = DEFAULT_LEFT_PADDING / 2;
            }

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
            List<Bitmap> partImages = new List<Bitmap>();
            List<int> matchedPixels = new List<int>();

            if (!CapturePartImages(partImages, matchedPixels))
            {
                return null;
            }
            Bitmap fullImage = null;
            try
            {
                // Stitching errors are logged and yield null instead of propagating, so the part
                // frames below are still released.
                fullImage = CreateFullImage(partImages, matchedPixels);
            }
            catch(Exception ex)
            {
                log.Error("Failed to create full image, " + ex.Message);
                fullImage = null;
            }

            // The full image holds its own pixels, so every frame can be disposed whether
            // stitching worked or not.
            for (int i = 0; i < partImages.Count; ++i)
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

        /// <summary>
        /// Expects matchedPixels to hold one offset per frame after the first, so the total height
        /// is the first frame's height plus all offsets. The first frame is drawn without its
        /// bottom margin. Each middle frame adds only its newly revealed rows just above its
        /// margin, and the last frame adds those rows plus the margin. Example: height 600, margin
        /// 100 and offsets 200 and 150 give 950 rows: rows 0-499 of frame one, rows 300-499 of
        /// frame two at y 500, then rows 350-599 of frame three at y 700.
        /// </summary>
        private Bitmap CreateFullImage(List<Bitmap> partImages, List<int> matchedPixels)
        {
            int height = partImages[0].Height;
            for (int i = 0; i < matchedPixels.Count; ++i) height += matchedPixels[i];
            int draw_y = 0;
            Bitmap fullImage = new Bitmap(partImages[0].Width, height);
            using (Graphics g = Graphics.FromImage(fullImage))
            {
                for (int i = 0; i < partImages.Count; ++i)
                {
                    if (i == 0)
                    {
                        // A lone frame has nothing after it, so its margin is kept.
                        int draw_height = partImages.Count == 1 ? partImages[i].Height : partImages[i].Height - usedBottomPadding;
                        g.DrawImage(partImages[i],
                            new Rectangle(0, draw_y, fullImage.Width, draw_height),
                            new Rectangle(0, 0, partImages[i].Width, draw_height),
                            GraphicsUnit.Pixel);
                        // draw_y moves past the first frame minus its margin, so the next frame's
                        // new rows start where that margin would have begun.
                        draw_y += partImages[i].Height - usedBottomPadding;
                    }
                    else if (i == partImages.Count - 1)
                    {
                        int diff = matchedPixels[i - 1];
                        if (diff > 0)
                        {
                            // The source starts diff rows above the margin and runs to the bottom
                            // edge, so the page end inside the margin is included.
                            g.DrawImage(partImages[i],
                                new Rectangle(0, draw_y, partImages[i].Width, diff + usedBottomPadding),
                                new Rectangle(0, partImages[i].Height - usedBottomPadding - diff, partImages[i].Width, diff + usedBottomPadding),
                                GraphicsUnit.Pixel);
                            draw_y += diff + usedBottomPadding;
                        }
                    }
                    else
                    {
                        int diff = matchedPixels[i - 1];
                        if (diff > 0)
                        {
                            // Only the diff rows above the margin are new compared with the
                            // previous frame.
                            g.DrawImage(partImages[i],
                                new Rectangle(0, draw_y, partImages[i].Width, diff),
                                new Rectangle(0, partImages[i].Height - usedBottomPadding - diff, partImages[i].Width, diff),
                                GraphicsUnit.Pixel);
                            draw_y += diff;
                        }
                    }
                }
            }

            return fullImage;
        }

        /// <summary>
        /// Repeats capture, compare and scroll until the page stops moving, the flag is raised, a
        /// capture fails or a limit is hit. A frame is stored only with a positive offset, and its
        /// offset is appended to matchedPixels at the same moment. This keeps the
        /// one-offset-per-later-frame pairing that CreateFullImage relies on. Returns true when at
        /// least the first frame was kept.
        /// </summary>
        private bool CapturePartImages(List<Bitmap> partImages, List<int> matchedPixels)
        {
            int partCount = 0;
            int zero_diff_count = 0;
            bool useWindowAt0_0 = false;
            ScrollCaptorHelper.Interupted = false;
            while (!ScrollCaptorHelper.Interupted)
            {
                Bitmap bmp = null;
                if (!useWindowAt0_0)
                {
                    bmp = DrawToBitmap(targetWindow);
                }

                // An all-black window capture switches this iteration and every later one to the
                // screen-area capture.
                if (bmp != null && IsBlackImage(bmp))
                {
                    useWindowAt0_0 = true;
                    log.ErrorFormat("Get a black image, {0}, {1}, {2}.", targetWindow.Handle, targetWindow.ClassName, targetWindow.ClientRectangle.ToString());
                    bmp.Dispose();
                    bmp = null;
                }
                if(bmp == null)
                {
                    bmp = DrawToBitmap2(targetWindow);
                }
                if(bmp == null)
                {
                    // Neither capture method produced a frame, so the loop ends with whatever was
                    // gathered.
                    break;
                }
                ++partCount;
                log.DebugFormat("Image part {0} got.", partCount);
                // partCount counts every capture, including dropped ones, so this caps scroll attempts
                // rather than stored frames.
                if (partCount > MAX_PART_IMAGE)
                {
                    bmp.Dispose();
                    break;
                }
                if (partImages.Count == 0)
                {
                    partImages.Add(bmp);
                }
                else
                {
                    int diff = 0;
                    try
                    {
                        bool allMatched = false;
                        // Compared with the last stored frame, not the last captured one, so
                        // dropped frames do not shift the reference.
                        diff = GetImageDiff(partImages[partImages.Count - 1], bmp, ref allMatched);
                        // An identical frame after scrolling is taken as the end of the page. That
                        // frame is disposed here, like at the other exits.
                        if (diff == 0 && allMatched) 
                        {
                            log.Debug("diff zero and all matched.");
                            bmp.Dispose();
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed comparison counts as a zero offset: it drops the frame and adds
                        // to the zero-diff count.
                        diff = 0;
                        log.ErrorFormat("Failed to get image diff, {0}, {1}", partImages.Count - 1, ex.Message);
                    }
                    log.DebugFormat("Get diff {0}.", diff);
                    if (diff > 0)
                    {
                        matchedPixels.Add(diff);
                        partImages.Add(bmp);
                        // Only consecutive misses count; any stored frame resets the counter.
                        zero_diff_count = 0;
                    }
                    else
                    {
                        bmp.Dispose();
                        ++zero_diff_count;
                        if (MAX_ZERO_DIFF_ALLOWED == zero_diff_count)
                        {
                            log.DebugFormat("Got {0} times of zero diff, abort...", zero_diff_count);
                            break;
                        }
                    }
                }
                // Scrolls one step and waits for the page to repaint before the next capture.
                MoveBar(1, targetWindow);
                Thread.Sleep(600);
            }

            return partImages.Count > 0;
        }

        /// <summary>
        /// Returns how many rows the content moved between the two frames, or 0 if no match is
        /// found. It samples up to MAX_LINE rows of bmp1 going upward from just above the bottom
        /// margin. It then walks bmp2 upward from the same place, looking for that run of rows,
        /// with each sampled channel allowed to differ by at most 4. Example: content scrolled by
        /// 120 rows, so after 70 matching rows the loop stops at ret_diff 189 with matched_line 70,
        /// giving 189 + 1 - 70 = 120.
        /// </summary>
        private int GetImageDiff(Bitmap bmp1, Bitmap bmp2, ref bool allMatched)
        {
            allMatched = false;
            int max_comp_line = MAX_LINE;
            Color[][] comp = new Color[MAX_LINE][];
            for (int i = 0; i < MAX_LINE && i < bmp1.Height; ++i)
            {
                int ly = bmp1.Height - 1 - usedBottomPadding - i;
                if (ly < 0) break;
                // Records how many reference rows exist, so a short frame is matched on fewer
                // rows.
                max_comp_line = i + 1;
                int bmp1Width = bmp1.Width - usedLeftPadding;
                // Samples per row: with width 800 and margin 40, 760 / 10 - 1 = 75 samples at x =
                // 50, 60, up to 790.
                comp[i] = new Color[bmp1Width / HSTEP - 1];
                for (int j = 1; j < bmp1Width / HSTEP; ++j)
                {
                    comp[i][j - 1] = bmp1.GetPixel(j * HSTEP + usedLeftPadding, ly);
                }
            }
            int matched_line = 0;
            int bmp2Width = bmp2.Width - usedLeftPadding;
            Color[] bmp2Pixels = new Color[bmp2Width / HSTEP - 1];

            int ret_diff = 0;
            for (; ret_diff < bmp2.Height; ++ret_diff)
            {
                int ly = bmp2.Height - usedBottomPadding - 1 - ret_diff;
                if (ly < 0) break;
                for (int j = 1; j < bmp2Width / HSTEP; ++j)
                {
                    bmp2Pixels[j - 1] = bmp2.GetPixel(j * HSTEP + usedLeftPadding, ly);
                }
                Color[] comp_line_pixels = comp[matched_line];
                bool match_ok = true;
                for (int i = 0; i < comp_line_pixels.Length && i < bmp2Pixels.Length; ++i)
                {
                    if (Math.Abs(comp_line_pixels[i].R - bmp2Pixels[i].R) > 4
                        || Math.Abs(comp_line_pixels[i].G - bmp2Pixels[i].G) > 4
                        || Math.Abs(comp_line_pixels[i].B - bmp2Pixels[i].B) > 4)
                    {
                        match_ok = false;
                        break;
                    }
                }
                if (match_ok)
                {
                    ++matched_line;
                    if (matched_line >= MAX_LINE || matched_line >= max_comp_line)
                    {
                        allMatched = true;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                // On a mismatch the search rewinds, so that after the loop increment matching
                // restarts one row past where the failed partial match began.
                ret_diff -= matched_line;
                matched_line = 0;
            }
            // When all rows matched, ret_diff is the offset of the last matched row, so
            // subtracting the matched count and adding one gives the offset of the first. An
            // offset of 0 with allMatched set means the bottom did not move.
            return allMatched ? (ret_diff + 1 - matched_line) : 0;
        }

        /// <summary>
        /// Fallback capture that reads the client rectangle through ScreenCaptor.CaptureRectangle
        /// instead of the window's device context.
        /// </summary>
        private static Bitmap DrawToBitmap2(WindowDetails window)
        {
            return ScreenCaptor.CaptureRectangle(window.ClientRectangle);
        }

        /// <summary>
        /// Copies the window device context into a 24-bit DIB section sized to the client
        /// rectangle, blitting from the context origin with CaptureBlt included. It then converts
        /// the section to a managed bitmap without the rightmost FIREFOX_VSCROLLBAR_WIDTH columns.
        /// Any invalid handle or conversion failure is logged and returns null, which makes the
        /// caller try DrawToBitmap2.
        /// </summary>
        private static Bitmap DrawToBitmap(WindowDetails window)
        {
            IntPtr ppvBits;
            IntPtr hWndTarget = window.Handle;
            Bitmap bmp = null;
            IntPtr hdcDest = SafeWindowDCHandle.GetWindowDC(hWndTarget);
            using (SafeWindowDCHandle hdcSrc = new SafeWindowDCHandle(hWndTarget, hdcDest))
            {
                if (hdcSrc.IsInvalid)
                {
                    log.Error("DesktopDCHandle not valid.");
                    return null;
                }

                using (SafeCompatibleDCHandle hdcDest2 = GDI32.CreateCompatibleDC(hdcSrc))
                {
                    if (hdcDest2.IsInvalid)
                    {
                        log.Error("CompatibleDCHandle not valid");
                        return null;
                    }
                    Win32.SetLastError(0);
                    int height = window.ClientRectangle.Height;
                    BitmapInfoHeader bitmapInfo = new BitmapInfoHeader(window.ClientRectangle.Width, height, 24);
                    using (SafeDibSectionHandle hBitmap = GDI32.CreateDIBSection(hdcSrc, ref bitmapInfo, 0, out ppvBits, IntPtr.Zero, 0))
                    {

                        if (hBitmap.IsInvalid)
                        {
                            log.ErrorFormat("CreateDIBSection:DibSectionHandle not valid, hdcDest:{0}, hdcSrc:{1}.", hdcDest2.DangerousGetHandle().ToInt32(), hdcSrc.DangerousGetHandle().ToInt32());
                            return null;
                        }

                        using (hdcDest2.SelectObject(hBitmap))
                        {
                            GDI32.BitBlt(hdcDest2, 0, 0, window.ClientRectangle.Width, window.ClientRectangle.Height, hdcSrc, 0, 0, CopyPixelOperation.SourceCopy | CopyPixelOperation.CaptureBlt);
                        }
                        try
                        {
                            using (Bitmap bm = System.Drawing.Image.FromHbitmap(hBitmap.DangerousGetHandle()))
                            {
                                // Drawing unscaled into a narrower bitmap clips the right columns
                                // and keeps the full height.
                                bmp = new Bitmap(bm.Width - FIREFOX_VSCROLLBAR_WIDTH, bm.Height);
                                using (Graphics g = Graphics.FromImage(bmp))
                                {
                                    g.DrawImageUnscaled(bm, 0, 0);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error("Failed in FromHbitmap, " + ex.Message);
                            return null;
                        }
                    }
                }
            }
            return bmp;
        }

        /// <summary>
        /// Sends wheel input aimed at the window's centre, packed as x in the low 16 bits and y in
        /// the high 16 bits of lParam: x 500 and y 300 give 500 + 300 * 65536 = 19661300. The
        /// wParam -7864320 is -120 * 65536, a wheel delta of -120 in the high word, one notch
        /// toward the bottom of the page. The same point is then sent with WM_NCHITTEST and with
        /// message 0x8310.
        /// </summary>
        private static void MoveBar(int bar, WindowDetails win)
        {
            int x = win.WindowRectangle.Left + win.WindowRectangle.Width / 2;
            int y = win.WindowRectangle.Top + win.WindowRectangle.Height / 2;
            int lParamMBar = x + (y << 16);
            User32.SendMessage(win.Handle, WindowsMessages.WM_MOUSEWHEEL, (IntPtr)(-7864320), (IntPtr)lParamMBar);
            User32.SendMessage(win.Handle, WindowsMessages.WM_NCHITTEST, IntPtr.Zero, (IntPtr)lParamMBar);
            SendMessage(win.Handle, 0x8310, 0xff880000, lParamMBar);
        }

        /// <summary>
        /// Samples every second pixel in each direction and reports black only when every sampled
        /// pixel has zero red, green and blue. A null bitmap is not black, while a bitmap with no
        /// pixels counts as black.
        /// </summary>
        private static bool IsBlackImage(Bitmap bmp)
        {
            if (bmp == null) return false;
            for (int i = 0; i < bmp.Width; i += 2)
            {
                for (int j = 0; j < bmp.Height; j += 2)
                {
                    var pixel = bmp.GetPixel(i, j);
                    if (pixel.R != 0 || pixel.G != 0 || pixel.B != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
