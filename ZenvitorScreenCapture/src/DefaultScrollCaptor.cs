/*
 * Captures a scrolling window as one tall bitmap by alternating client-area captures with
 * one-notch mouse-wheel messages, then stitching strips of those captures. Row matching ignores a
 * band at each side and compares every eighth column, and each kept part is credited with its
 * measured offset. Windows of one class name are always captured from the screen. Captures whose
 * offset is zero without being a repeat are dropped, and ten in a row end the run; a repeated
 * capture, 300 parts, a failed capture or ScrollCaptorHelper.Interupted also end it.
 * GetScrolledImage sets both paddings before CapturePartImages, GetImageDiff and CreateFullImage
 * read them.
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
    class DefaultScrollCaptor
    {
        private static readonly int MAX_LINE = 80;
        /// <summary>
        /// Bottom band excluded from matching; only the last part keeps it when stitched.
        /// </summary>
        private static readonly int DEFAULT_BOTTOM_PADDING = 40;
        /// <summary>
        /// Columns ignored at each side when comparing rows.
        /// </summary>
        private static readonly int DEFAULT_HORIZON_PADDING = 40;
        /// <summary>
        /// Only every eighth column is compared.
        /// </summary>
        private static readonly int HSTEP = 8;
        private static readonly int MAX_PART_IMAGE = 300;
        /// <summary>
        /// Number of consecutive zero-offset captures tolerated before the run stops.
        /// </summary>
        private static readonly int MAX_ZERO_DIFF_ALLOWED = 10;

        private WindowDetails targetWindow;
        private int usedHorizonPadding = DEFAULT_HORIZON_PADDING;
        private int usedBottomPadding = DEFAULT_BOTTOM_PADDING;
        
        private static ILog log = LogManager.GetLogger(typeof(DefaultScrollCaptor));

        public DefaultScrollCaptor(WindowDetails targetWindow)
        {
            this.targetWindow = targetWindow;
        }

        /// <summary>
        /// Both paddings follow the same rule from the client size. Above twice the default, the
        /// default is used; below half of it, none is used; otherwise half is used. Example: a
        /// client area 600 wide and 60 high gives horizontal 40 and bottom 20.
        /// </summary>
        public Bitmap GetScrolledImage()
        {
            if (targetWindow == null)
            {
                return null;
            }

            if (targetWindow.ClientRectangle.Width > DEFAULT_HORIZON_PADDING * 2)
            {
                this.usedHorizonPadding = DEFAULT_HORIZON_PADDING;
            } else if (this.targetWindow.ClientRectangle.Width < DEFAULT_HORIZON_PADDING / 2)
            {
                this.usedHorizonPadding = 0;
            } else
            {
                this.usedHorizonPadding = DEFAULT_HORIZON_PADDING / 2;
            }

            if (this.targetWindow.ClientRectangle.Height > DEFAULT_BOTTOM_PADDING * 2 )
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
            
            // Every part is disposed after stitching, whether stitching succeeded or failed.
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
        /// Width comes from the current client rectangle, so a part of another width is scaled to
        /// it. Example: parts 500 high, bottom padding 40 and offsets {120, 95} give a total of
        /// 715. Part 0 gives rows 0 to 460. Part 1 gives its source rows 340 to 460 into rows 460
        /// to 580. Part 2 gives its bottom 135 rows into rows 580 to 715.
        /// </summary>
        private Bitmap CreateFullImage(List<Bitmap> partImages, List<int> matchedPixels)
        {
            int totalHeight = partImages[0].Height;
            for (int i = 0; i < matchedPixels.Count; i++)
            {
                totalHeight += matchedPixels[i];
            }
            int focusPixel = 0;
       
            Bitmap fullImage = new Bitmap(targetWindow.ClientRectangle.Width, totalHeight);
            using (Graphics graphics = Graphics.FromImage(fullImage))
            {
                for (int i = 0; i < partImages.Count; i++)
                {
                    if (i == 0)
                    {
                        int height = (partImages.Count == 1 ? partImages[i].Height : partImages[i].Height - this.usedBottomPadding);
                        graphics.DrawImage(partImages[i], new Rectangle(0, focusPixel, fullImage.Width, height), 
                            new Rectangle(0, 0, partImages[i].Width, height),  GraphicsUnit.Pixel);
                        focusPixel += partImages[i].Height - this.usedBottomPadding;
                    }
                    else if (i == partImages.Count - 1)
                    {
                        int lastHeight = matchedPixels[i - 1];

                        // A non-positive offset draws nothing for the last part, padding band
                        // included.
                        if (lastHeight > 0)
                        {
                            graphics.DrawImage(partImages[i], new Rectangle(0, focusPixel, fullImage.Width, lastHeight + this.usedBottomPadding), 
                                new Rectangle(0, partImages[i].Height - this.usedBottomPadding - lastHeight, 
                                partImages[i].Width, lastHeight + this.usedBottomPadding), GraphicsUnit.Pixel);
                            focusPixel += lastHeight + this.usedBottomPadding;
                        }
                        
                    } else
                    {
                        int divV = matchedPixels[i - 1];
                        if (divV > 0)
                        {
                            graphics.DrawImage(partImages[i], new Rectangle(0, focusPixel, fullImage.Width, divV), 
                                new Rectangle(0, partImages[i].Height - this.usedBottomPadding - divV, 
                                partImages[i].Width, divV), GraphicsUnit.Pixel);
                            focusPixel += divV;
                        }
                    }
                }
            }
            return fullImage;
        }

        /// <summary>
        /// Keeps matchedPixels one entry shorter than partImages, because a later capture is added
        /// only with a positive measured offset, which becomes its entry. Returns true when at
        /// least one part was kept.
        /// </summary>
        private bool CapturePartImages(List<Bitmap> partImages, List<int> matchedPixels)
        {         
            int partCount = 0;
            int zeroDiffCount = 0;
            ScrollCaptorHelper.Interupted = false;
            while (!ScrollCaptorHelper.Interupted)
            {  
                // Windows of this class name skip both the window-DC attempt and the black check.
                bool useDesktopCapture = checkUseDesktopCapture(this.targetWindow);

                Bitmap imgPart = useDesktopCapture ? DrawToBitmap2(targetWindow) : DrawToBitmap(targetWindow);

                if (!useDesktopCapture)
                {
                    // A null or all-black window-DC capture is replaced by a screen capture for
                    // this pass only; the next pass tries the window DC again.
                    if (imgPart == null || IsBlackImage(imgPart))
                    {
                        log.ErrorFormat("Get a black image, {0}, {1}, {2}.",
                            targetWindow.Handle, targetWindow.ClassName, targetWindow.ClientRectangle.ToString());
                        if (imgPart != null)
                        {
                            imgPart.Dispose();
                        }
                        imgPart = DrawToBitmap2(targetWindow);
                    }
                }
                
                if (imgPart == null)
                {
                    break;
                }

                partCount++;
                log.DebugFormat("Image part {0} got.", partCount);
                // The 301st capture is discarded and ends the run.
                if (partCount > MAX_PART_IMAGE)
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
                        // A zero offset with every pattern row matched means scrolling had no
                        // effect, so the run ends.
                        if (diff == 0 && allMatched)
                        {
                            log.Debug("diff zero and all matched.");
                            imgPart.Dispose();
                            break;
                        }
                    }
                    catch (Exception err)
                    {
                        // A comparison exception counts as a zero offset.
                        diff = 0;
                        log.ErrorFormat("Failed to get image diff, {0}, {1}", partImages.Count - 1, err.Message);
                    }
                    log.DebugFormat("Get diff {0}.", diff);

                    if (diff > 0)
                    {
                        matchedPixels.Add(diff);
                        partImages.Add(imgPart);
                        zeroDiffCount = 0;
                    }
                    else
                    {
                        // A capture with no usable offset is dropped instead of added.
                        imgPart.Dispose();
                        zeroDiffCount++;
                        // MAX_ZERO_DIFF_ALLOWED consecutive drops end the run; any positive offset
                        // resets the count.
                        if (MAX_ZERO_DIFF_ALLOWED == zeroDiffCount)
                        {
                            log.DebugFormat("Got {0} times of zero diff, abort...", zeroDiffCount);
                            break;
                        }
                    }
                }
          
                // One wheel notch, then half a second for the window to redraw before the next
                // capture.
                MoveBar(1, targetWindow);
                System.Threading.Thread.Sleep(500);
            }
           
            return partImages.Count > 0;
        }

        /// <summary>
        /// Measures how many rows the content moved up between bmp1 and bmp2. The pattern is up to
        /// MAX_LINE sampled rows of bmp1, read upward from just above the bottom padding. bmp2 is
        /// walked upward from the same row until those rows occur consecutively, with each sample
        /// within 4 in red, green and blue. Returns the run's starting row, or 0 with allMatched
        /// false when no run completes. Example: with an 80-row pattern and a 60-row scroll, the
        /// run spans p = 60 to 139, giving 139 + 1 - 80 = 60.
        /// </summary>
        private int GetImageDiff(Bitmap bmp1, Bitmap bmp2, ref bool allMatched)
        {
            allMatched = false;

            int maxRow = MAX_LINE;
            Color[][] bmp1Color = new Color[MAX_LINE][];

            for (int i = 0; i < MAX_LINE && i < bmp1.Height; i++)
            {
                int y = bmp1.Height - 1 - this.usedBottomPadding -  i;
                if (y < 0)
                {
                    break;
                }
                maxRow = i + 1;
                // Example: a width of 800 with horizontal padding 40 leaves 720, so 89 samples at
                // x = 48 to 752.
                int wValid = bmp1.Width - this.usedHorizonPadding * 2;
                bmp1Color[i] = new Color[wValid / HSTEP - 1];
                for (int x = 1; x < (wValid / HSTEP); x++)
                {
                    bmp1Color[i][x - 1] = bmp1.GetPixel(x * HSTEP + this.usedHorizonPadding, y);
                }
            }

            int matchedRow = 0;
            int checkWidth = bmp2.Width - this.usedHorizonPadding * 2;
            Color[] bmp2Color = new Color[checkWidth / HSTEP - 1];

            int p = 0;
            for (; p < bmp2.Height; p++)
            {
                int y = bmp2.Height - this.usedBottomPadding - 1 - p;
                if (y < 0)
                {
                    break;
                }

                for (int x = 1; x < (checkWidth / HSTEP); x++)
                {
                    bmp2Color[x - 1] = bmp2.GetPixel(x * HSTEP + this.usedHorizonPadding, y);
                }

                // Compares against the pattern row that the current run has reached.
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
                    // The run completes once it spans every collected pattern row.
                    if (matchedRow < MAX_LINE && matchedRow < maxRow)
                    {
                        continue;
                    }
                    allMatched = true;
                    break;
                }
                else
                {
                    // After a break, the next iteration resumes one row past where the failed run
                    // began, with matchedRow back at the first pattern row.
                    p = p - matchedRow;
                    matchedRow = 0;
                }
                
            }
            if (!allMatched)
            {
                return 0;
            }
            return p + 1 - matchedRow;
        }

        /// <summary>
        /// Screen capture of the client rectangle through ScreenCaptor, used for the listed class
        /// name and as the fallback.
        /// </summary>
        private static Bitmap DrawToBitmap2(WindowDetails window)
        {
            return ScreenCaptor.CaptureRectangle(window.ClientRectangle);
        }

        /// <summary>
        /// BitBlts the client-sized area of the window DC into a 24-bit DIB section, then redraws
        /// it unscaled into a new managed bitmap of the same size. Returns null when a DC or the
        /// DIB section is invalid, or when the conversion throws.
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
                        // The DIB section is selected only for the BitBlt inside this block.
                        using (safeCompatibleDCHandle.SelectObject(safeDibSectionHandle))
                        {
                            GDI32.BitBlt(safeCompatibleDCHandle, 0, 0, window.ClientRectangle.Width, window.ClientRectangle.Height, windowDCHandle, 0, 0, CopyPixelOperation.CaptureBlt | CopyPixelOperation.SourceCopy);
                        }

                        try
                        {
                            using (Image capturedBitmap = Image.FromHbitmap(safeDibSectionHandle.DangerousGetHandle()))
                            {
                                returnBitmap = new Bitmap(capturedBitmap.Width, capturedBitmap.Height);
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
        /// Sends WM_MOUSEWHEEL with -120 in the high word of wParam, one notch that moves the view
        /// down. lParam carries the window centre, with x in the low word and y in the high word;
        /// for example, top 50 and height 400 give y = 250.
        /// </summary>
        private static void MoveBar(int bar, WindowDetails win)
        {
            int x = win.WindowRectangle.Left + win.WindowRectangle.Width / 2;
            int y = win.WindowRectangle.Top + win.WindowRectangle.Height / 2;
            User32.SendMessage(win.Handle, WindowsMessages.WM_MOUSEWHEEL, (IntPtr)(-120 << 16), (IntPtr)(x + (y << 16)));
        }

        /// <summary>
        /// Samples every second pixel in both directions and returns true only if all samples are
        /// pure black; a null bitmap is not treated as black.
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

        /// <summary>
        /// True only for the one class name literal below.
        /// </summary>
        private static bool checkUseDesktopCapture(WindowDetails win)
        {
            if (win.ClassName == "_WwG")
            {
                return true;
            }

            return false;
        }
    }
}
