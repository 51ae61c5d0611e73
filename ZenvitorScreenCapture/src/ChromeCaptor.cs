/*
 * Builds one tall bitmap of a scrolling window. It captures the client area, sends one mouse-wheel
 * notch, waits, and repeats until a capture matches the previous one with no offset, the part
 * limit is hit, capture fails, or ScrollCaptorHelper.Interupted is set. GetImageDiff looks for the
 * previous part's rows from just above a bottom padding band inside the new part, and
 * CreateFullImage appends one strip per part. GetScrolledImage sets usedBottomPadding first, and
 * CapturePartImages, GetImageDiff and CreateFullImage all read it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows;
using Zenvitor.WinAPI;
using log4net;

namespace Zenvitor.ScreenCapture
{
    class ChromeCaptor
    {
        /// <summary>
        /// Number of rows of the previous part used as the pattern that GetImageDiff searches for.
        /// </summary>
        private static readonly int MAX_LINE = 80;
        /// <summary>
        /// Bottom band skipped when matching and stitching; GetScrolledImage uses all of it, half
        /// of it or none, depending on the client height.
        /// </summary>
        private static readonly int DEFAULT_BOTTOM_PADDING = 80;
        private static readonly int HSTEP = 2;
        private static readonly int MAX_PART_IMAGE = 300;
        /// <summary>
        /// Fixed height credited to every added part except the last, in place of that part's
        /// measured offset.
        /// </summary>
        private static readonly int PIXEL_PER_WHEEL = 100;
        /// <summary>
        /// Columns cut off the right edge of each window-DC capture.
        /// </summary>
        private static readonly int CHROME_VSCROLLBAR_WIDTH = 17;

        private WindowDetails targetWindow;

        private int usedBottomPadding = DEFAULT_BOTTOM_PADDING;

        private static ILog log = LogManager.GetLogger(typeof(ChromeCaptor));

        public ChromeCaptor(WindowDetails targetWindow)
        {
            this.targetWindow = targetWindow;
        }

        /// <summary>
        /// Returns null when there is no window, nothing was captured, or stitching threw. Padding
        /// by client height: 500 gives 80, 100 gives 40, 30 gives 0.
        /// </summary>
        public Bitmap GetScrolledImage()
        {
            if (targetWindow == null)
            {
                return null;
            }

            if (this.targetWindow.ClientRectangle.Height > DEFAULT_BOTTOM_PADDING * 2)
            {
                this.usedBottomPadding = DEFAULT_BOTTOM_PADDING;
            } else if (this.targetWindow.ClientRectangle.Height < DEFAULT_BOTTOM_PADDING / 2)
            {
                this.usedBottomPadding = 0;
            } else
            {
                this.usedBottomPadding = DEFAULT_BOTTOM_PADDING / 2;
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
                fullImage = CreateFullImage(partImages, matchedPixels);
            } catch (Exception err)
            {
                log.Error("Failed to create full image, " + err.Message);
                fullImage = null;
            }
            
            // Parts are disposed whether or not stitching succeeded; the result is a separate
            // bitmap.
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

        
        /// <summary>
        /// Expects one matchedPixels entry per part after the first. Example: parts 600 high,
        /// padding 80, entries {100, 100, 37} give a total of 837. Part 0 fills rows 0 to 520.
        /// Parts 1 and 2 each take source rows 420 to 520. Part 3 takes its bottom 117 rows,
        /// padding included, into rows 720 to 837.
        /// </summary>
        private Bitmap CreateFullImage(List<Bitmap> partImages, List<int> matchedPixels)
        {
            int totalHeight = partImages[0].Height;
            for (int i = 0; i < matchedPixels.Count; i++)
            {
                totalHeight += matchedPixels[i];
            }
            int focusPixel = 0;
            // Width comes from the first part, and each part is drawn to that width. A part
            // of another width is scaled horizontally.
            Bitmap fullImage = new Bitmap(partImages[0].Width, totalHeight);
            using (Graphics graphics = Graphics.FromImage(fullImage))
            {
                for (int i = 0; i < partImages.Count; i++)
                {
                    if (i == 0)
                    {
                        // A lone part is drawn whole, padding band included, which matches
                        // totalHeight in that case.
                        int height = (partImages.Count == 1 ? partImages[i].Height : partImages[i].Height - this.usedBottomPadding);
                        graphics.DrawImage(partImages[i], new Rectangle(0, focusPixel, fullImage.Width,
                            height), new Rectangle(0, 0, partImages[i].Width, height), 
                            GraphicsUnit.Pixel);
                        focusPixel += partImages[i].Height - this.usedBottomPadding;
                    }
                    else if (i == partImages.Count - 1)
                    {
                        int lastHeight = matchedPixels[i - 1] + this.usedBottomPadding;
                        if (lastHeight > 0)
                        {
                            graphics.DrawImage(partImages[i], new Rectangle(0, focusPixel, fullImage.Width,
                                lastHeight),
                                new Rectangle(0, partImages[i].Height - lastHeight, partImages[i].Width,
                                lastHeight), GraphicsUnit.Pixel);
                            focusPixel += lastHeight;
                        }
                    }
                    else
                    {
                        int divV = matchedPixels[i - 1];
                        if (divV > 0)
                        {
                            graphics.DrawImage(partImages[i], new Rectangle(0, focusPixel, fullImage.Width,
                                divV),
                                new Rectangle(0, partImages[i].Height - this.usedBottomPadding -divV, partImages[i].Width,
                                divV), GraphicsUnit.Pixel);
                            focusPixel += divV;
                        }
                    }
                }
            }
            return fullImage;
        }

        /// <summary>
        /// A part after the first is added together with one PIXEL_PER_WHEEL entry. After the loop
        /// the final entry is overwritten with the offset measured for the last added part, so
        /// {100, 100, 100} can become {100, 100, 37}. Returns true when at least one part was
        /// captured.
        /// </summary>
        private bool CapturePartImages(List<Bitmap> partImages, List<int> matchedPixels)
        {
            int focusPixel = 0;

            int duplicatedCount = 0;
            // Set after the first all-black window-DC capture; from then on every part comes from
            // the screen.
            bool useDesktopCapture = false;
            
            ScrollCaptorHelper.Interupted = false;
            while (!ScrollCaptorHelper.Interupted)
            {  
                Bitmap imgPart = null;
                if (!useDesktopCapture)
                {
                    imgPart = DrawToBitmap(targetWindow);
                }
                if (imgPart != null && IsBlackImage(imgPart))
                {
                    useDesktopCapture = true;
                    log.ErrorFormat("Get a black image, {0}, {1}, {2}.",
                        targetWindow.Handle, targetWindow.ClassName, targetWindow.ClientRectangle.ToString());
                    imgPart.Dispose();
                    imgPart = null;
                }
                // Also reached when the window-DC capture returned null.
                if (imgPart == null)
                {
                    imgPart = DrawToBitmap2(targetWindow);
                }

                if (imgPart == null)
                {
                    break;
                }

                duplicatedCount++;
                if (duplicatedCount > MAX_PART_IMAGE)
                {
                    imgPart.Dispose();
                    break;
                }

                if (partImages.Count == 0)
                {
                    partImages.Add(imgPart);
                }
                else
                {
                    int diff = 0;
                    try
                    {
                        bool allMatched = false;
                        diff = GetImageDiff(partImages[partImages.Count - 1], imgPart, ref allMatched);
                        // A zero offset with a full match means the wheel no longer moved the
                        // content, so the run ends.
                        if (diff == 0 && allMatched)
                        {
                            imgPart.Dispose();
                            break;
                        }

                        // A zero offset without a full match still adds the part.
                        matchedPixels.Add(PIXEL_PER_WHEEL);
                        focusPixel = diff;
                        partImages.Add(imgPart);
                    }
                    catch (Exception err)
                    {
                        // A comparison exception leaves the capture out of both lists.
                        diff = 0;
                        log.ErrorFormat("Failed to get image diff, {0}, {1}", partImages.Count - 1, err.Message);
                    }
                }
                // The pause lets the window redraw after the wheel message before the next
                // capture.
                MoveBar(1, targetWindow);
                System.Threading.Thread.Sleep(500);
            }

            if (matchedPixels.Count > 0)
            {
                matchedPixels[matchedPixels.Count - 1] = focusPixel;
            }

            return partImages.Count > 0;
        }

        /// <summary>
        /// Returns how far the content moved up, or 0 when no full match is found; allMatched tells
        /// those two zero cases apart. Up to MAX_LINE rows of bmp1, read upward from just above its
        /// padding, must appear as a consecutive run in bmp2, with each sample within 4 per
        /// channel. Example: if the content moved 100 rows, the run starts at p = 100 and completes
        /// at p = 179 with matchedRow 80, giving 179 + 1 - 80 = 100.
        /// </summary>
        private int GetImageDiff(Bitmap bmp1, Bitmap bmp2, ref bool allMatched)
        {
            allMatched = false;

            int maxRow = MAX_LINE;
            Color[][] bmp1Color = new Color[MAX_LINE][];

            for (int i = 0; i < MAX_LINE && i < bmp1.Height; i++)
            {
                // maxRow counts the pattern rows actually taken, which is fewer when bmp1 is
                // short.
                int y = bmp1.Height - 1 - this.usedBottomPadding - i;
                if (y < 0)
                {
                    break;
                }
                maxRow = i + 1;
                // Samples every HSTEP columns starting at x = HSTEP; a width of 783 gives 390
                // samples, at x = 2 to 780.
                bmp1Color[i] = new Color[bmp1.Width / HSTEP - 1];
                for (int x = 1; x < (bmp1.Width / HSTEP); x++)
                {
                    bmp1Color[i][x - 1] = bmp1.GetPixel(x * HSTEP, y);
                }
            }

            int matchedRow = 0;
            Color[] bmp2Color = new Color[bmp2.Width / HSTEP - 1];

            int p = 0;
            for (; p < bmp2.Height; p++)
            {
                int y = bmp2.Height - this.usedBottomPadding - 1 - p;
                if (y < 0)
                {
                    break;
                }

                for (int x = 1; x < (bmp2.Width / HSTEP); x++)
                {
                    bmp2Color[x - 1] = bmp2.GetPixel(x * HSTEP, y);
                }

                Color[] checkColor = bmp1Color[matchedRow];
                bool matched = true;
                for (int i = 0; i < checkColor.Length && i < bmp2Color.Length; i++)
                {
                    if (Math.Abs(checkColor[i].R - bmp2Color[i].R) > 4
                        || Math.Abs(checkColor[i].G - bmp2Color[i].G) > 4
                        || Math.Abs(checkColor[i].B - bmp2Color[i].B) > 4)
                    {
                        matched = false;
                        break;
                    }
                }

                if (matched)
                {
                    matchedRow += 1;
                    if (matchedRow < MAX_LINE && matchedRow < maxRow)
                    {
                        continue;
                    }
                    allMatched = true;
                    break;
                }
                else
                {
                    // After a mismatch, the next iteration retries one row after the failed run's
                    // start, with the pattern restarted.
                    p = p - matchedRow;
                    matchedRow = 0;
                }
                
            }
            if (!allMatched)
            {
                return 0;
            }
            // p is where the run completed, so this is where it began.
            return p + 1 - matchedRow;
        }

        /// <summary>
        /// Captures the client rectangle through ScreenCaptor; unlike DrawToBitmap, its result
        /// keeps the full width.
        /// </summary>
        private static Bitmap DrawToBitmap2(WindowDetails window)
        {
            return ScreenCaptor.CaptureRectangle(window.ClientRectangle);
        }

        /// <summary>
        /// BitBlts the client-sized area of the window DC into a 24-bit DIB section, then redraws
        /// it unscaled into a new bitmap narrower by CHROME_VSCROLLBAR_WIDTH, which clips the right
        /// edge. Returns null when a handle is invalid or the conversion throws.
        /// </summary>
        private static Bitmap DrawToBitmap(WindowDetails window)
        {
            Bitmap returnBitmap = null;
            IntPtr ppvBits = IntPtr.Zero;
            IntPtr hdcSrc = SafeWindowDCHandle.GetWindowDC(window.Handle);
            using (SafeWindowDCHandle windowDCHandle = new SafeWindowDCHandle(window.Handle, hdcSrc))
            {
                if (windowDCHandle.IsInvalid)
                {
                    log.Error("DesktopDCHandle not valid.");
                    return null;
                }

                using (SafeCompatibleDCHandle safeCompatibleDCHandle = GDI32.CreateCompatibleDC(windowDCHandle))
                {
                    if (safeCompatibleDCHandle.IsInvalid)
                    {
                        log.Error("CompatibleDCHandle not valid");
                        return null;
                    }
                    Win32.SetLastError(0);

                    int height = window.ClientRectangle.Height;

                    BitmapInfoHeader header = new BitmapInfoHeader(window.ClientRectangle.Width, height, 24);
                    
                    IntPtr ptrNull = IntPtr.Zero;
                    using (SafeDibSectionHandle safeDibSectionHandle = GDI32.CreateDIBSection(windowDCHandle, ref header, 0, ref ppvBits, ptrNull, 0))
                    {
                        if (safeDibSectionHandle.IsInvalid)
                        {
                            log.ErrorFormat("CreateDIBSection:DibSectionHandle not valid, hdcDest:{0}, hdcSrc:{1}.",
                                safeCompatibleDCHandle.DangerousGetHandle().ToInt32(),
                                windowDCHandle.DangerousGetHandle().ToInt32());
                            return null;
                        }
                        using (safeCompatibleDCHandle.SelectObject(safeDibSectionHandle))
                        {
                            GDI32.BitBlt(safeCompatibleDCHandle, 0, 0, window.ClientRectangle.Width, window.ClientRectangle.Height, windowDCHandle, 0, 0, CopyPixelOperation.CaptureBlt | CopyPixelOperation.SourceCopy);
                        }

                        try
                        {
                            using (Image capturedBitmap = Image.FromHbitmap(safeDibSectionHandle.DangerousGetHandle()))
                            {
                                returnBitmap = new Bitmap(capturedBitmap.Width - CHROME_VSCROLLBAR_WIDTH, capturedBitmap.Height);
                                using (Graphics graphics = Graphics.FromImage(returnBitmap))
                                {
                                    graphics.DrawImageUnscaled(capturedBitmap, 0, 0);
                                }
                            }
                        }
                        catch (Exception ee)
                        {
                            log.Error("Failed in FromHbitmap, " + ee.Message);
                        }
                    }
                }
            }
            return returnBitmap;
        }

        /// <summary>
        /// Sends -120 in the high word of wParam, one notch that moves the view down. lParam packs
        /// the window centre, with x in the low word and y in the high word; for example, left 100
        /// and width 800 give x = 500.
        /// </summary>
        private static void MoveBar(int bar, WindowDetails win)
        {
            int x = win.WindowRectangle.Left + win.WindowRectangle.Width / 2;
            int y = win.WindowRectangle.Top + win.WindowRectangle.Height / 2;
            User32.SendMessage(win.Handle, WindowsMessages.WM_MOUSEWHEEL, (IntPtr)(-120 << 16), (IntPtr)(x + (y << 16)));
        }

        /// <summary>
        /// True only when every sample on a grid of every second row and column is exactly black; a
        /// null bitmap gives false.
        /// </summary>
        private static bool IsBlackImage(Bitmap bmp)
        {
            if (bmp == null)
            {
                return false;
            }

            for (int w = 0; w < bmp.Width; w += 2)
            {
                for (int h = 0; h < bmp.Height; h += 2)
                {
                    Color color = bmp.GetPixel(w, h);
                    if (color.R != 0 || color.G != 0 || color.B != 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
