/*
 * Captures a tall image of a scrolling window by repeatedly grabbing its client area, scrolling it
 * one wheel notch and stitching the grabs together. GetScrolledImage sizes the left and bottom
 * paddings to the window. GetImage then has CapturePartImages collect the parts and the offset
 * between each neighbouring pair, and CreateFullImage joins them into one bitmap before the parts
 * are disposed. Each offset comes from GetImageDiff, which finds the bottom rows of the previous
 * part inside the new one. The two padding fields are the state shared by comparison and
 * stitching, so they are set before either runs.
 */
using Zenvitor.ScreenCapture.Drawings;
using Zenvitor.ScreenCapture.DrawingUtils;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.WinAPI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Zenvitor.ScreenCapture.Capture
{
    class FireFoxCaptor
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(DefaultScrollCaptor));

        private static readonly int MAX_LINE = 70; //比较70行
        private static readonly int DEFAULT_BOTTOM_PADDING = 100; //比较时,底部跳过100像素高
        private static readonly int DEFAULT_LEFT_PADDING = 40; //比较时,左部跳过40像素宽
        private static readonly int HSTEP = 10; //比较时,从左到右每10个像素取一个点比较
        /// <summary>
        /// Caps the captures per run: the capture after the 300th is disposed and ends the loop, so
        /// a window that never stops scrolling cannot grow the part list without bound.
        /// </summary>
        private static readonly int MAX_PART_IMAGE = 300;
        private static readonly int MAX_ZERO_DIFF_ALLOWED = 10; //允许diff 0的最大次数，超过则不再比较
        private static readonly int FIREFOX_VSCROLLBAR_WIDTH = 16; //Firefox垂直滚动条宽度，不是Windows Forms默认的17

        private WindowDetails targetWindow;

        /// <summary>
        /// Local P/Invoke used only for the third message sent in MoveBar, whose wParam is passed
        /// as an unsigned 32-bit value.
        /// </summary>
        [DllImport("user32", SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint wMsg, uint wParam, Int32 lParam);
        
        /// <summary>
        /// Paddings chosen for the current capture; GetImageDiff and CreateFullImage both read
        /// them, so the rows skipped while comparing are the same rows handled specially while
        /// stitching.
        /// </summary>
        private int usedLeftPadding = DEFAULT_LEFT_PADDING;
        private int usedBottomPadding = DEFAULT_BOTTOM_PADDING;



        public FireFoxCaptor(WindowDetails targetWindow)
        {
            this.targetWindow = targetWindow;
        }

        public Bitmap GetScrolledImage()
        {
            // Width rule: above 80 px the padding is 40, below 20 px it is 0, otherwise 20; a 60
            // px wide client area therefore gets 20.
            if (targetWindow == null)
                return null;

            //配合窗口大小，调整Padding
            if (targetWindow.ClientRectangle.Width > DEFAULT_LEFT_PADDING * 2)
                usedLeftPadding = DEFAULT_LEFT_PADDING;
            else if (targetWindow.ClientRectangle.Width < DEFAULT_LEFT_PADDING / 2)
                usedLeftPadding = 0;
            else
                usedLeftPadding = DEFAULT_LEFT_PADDING / 2;

            // Same rule for height: above 200 px the padding is 100, below 50 px it is 0,
            // otherwise 50.
            if (targetWindow.ClientRectangle.Height > DEFAULT_BOTTOM_PADDING * 2)
                usedBottomPadding = DEFAULT_BOTTOM_PADDING;
            else if (targetWindow.ClientRectangle.Height < DEFAULT_BOTTOM_PADDING / 2)
                usedBottomPadding = 0;
            else
                usedBottomPadding = DEFAULT_BOTTOM_PADDING / 2;

            return GetImage();
        }

        /// <summary>
        /// Returns null if no part was captured or stitching threw; the parts are disposed in both
        /// cases, and the caller owns the returned bitmap.
        /// </summary>
        private Bitmap GetImage()
        {
            List<Bitmap> partImages = new List<Bitmap>();
            // Entry i is the offset GetImageDiff found between kept parts i and i+1, which
            // CreateFullImage uses as the number of new rows part i+1 contributes.
            List<int> matchedPixels = new List<int>(); //每两张图片之间重复的像素，存储在matchedPixels里
            if (!CapturePartImages(partImages, matchedPixels))
                return null;

            Bitmap fullImage = null;
            try
            {
                fullImage = CreateFullImage(partImages, matchedPixels);
            }
            catch (Exception e)
            {
                log.Error("Failed to create full image, " + e.Message);
                fullImage = null;
            }

            //回收内存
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
        /// Height is the first part's height plus all offsets. Example: parts 600 px tall, padding
        /// 100, offsets [48, 48] give 696 px. The first part fills rows 0–499, the middle part adds
        /// its source rows 452–499, and the last part adds source rows 452–599, ending exactly at
        /// 696.
        /// </summary>
        private Bitmap CreateFullImage(List<Bitmap> partImages, List<int> matchedPixels)
        {
            int height = partImages[0].Height;
            for (int i = 0; i < matchedPixels.Count; i++)
                height += matchedPixels[i];//记住matchedPixels里存储的是重复的行数。

            int y = 0;
            Bitmap bmp = new Bitmap(partImages[0].Width, height);
            using (Graphics Graphic = Graphics.FromImage(bmp))
            {
                for (int i = 0; i < partImages.Count; i++)
                {
                    if (i == 0)
                    {
                        // A lone part is drawn whole; otherwise the first part stops above its
                        // bottom padding, because that strip comes from the last part instead.
                        int drawHeight = partImages.Count == 1 ? partImages[i].Height : partImages[i].Height - usedBottomPadding;

                        Graphic.DrawImage(partImages[i],
                            new Rectangle(0, y, bmp.Width, drawHeight),
                            new Rectangle(0, 0, partImages[i].Width, drawHeight), GraphicsUnit.Pixel);
                        y += partImages[i].Height - usedBottomPadding;
                    }
                    else if (i == partImages.Count - 1)
                    {
                        // The last part copies its new rows together with the bottom padding strip
                        // below them, so the image ends with the window's real bottom.
                        int partHeight = matchedPixels[i - 1];
                        if (partHeight > 0)
                        {
                            Graphic.DrawImage(partImages[i],
                                new Rectangle(0, y, bmp.Width, partHeight + usedBottomPadding),
                                new Rectangle(0, partImages[i].Height - usedBottomPadding - partHeight,
                                    partImages[i].Width, partHeight + usedBottomPadding), GraphicsUnit.Pixel);
                            y += partHeight + usedBottomPadding;
                        }
                    }
                    else
                    {
                        // Middle parts copy only their new rows, taken from just above the bottom
                        // padding, where content scrolled into view appears.
                        int partHeight = matchedPixels[i - 1];
                        if (partHeight > 0)
                        {
                            Graphic.DrawImage(partImages[i],
                                new Rectangle(0, y, bmp.Width, partHeight),
                                new Rectangle(0, partImages[i].Height - usedBottomPadding - partHeight,
                                    partImages[i].Width, partHeight), GraphicsUnit.Pixel);
                            y += partHeight;
                        }
                    }
                }

            }

            return bmp;
        }

        /// <summary>
        /// Loops capture, compare, scroll and pause until capture fails, the content stops moving,
        /// too many zero offsets occur, or the part cap is hit. Returns true if at least one part
        /// was kept.
        /// </summary>
        private bool CapturePartImages(List<Bitmap> partImages, List<int> matchedPixels)
        {
            //每个part，滚动1
            int pn = 0;

            //有连续zeroDiffCount次比较结果都相同，则停止采集。
            //微软雅黑字体的时候，因为字间距比较小，导致连续3次比较都相同，所以调整到了10次。
            int zeroDiffCount = 0;

            while (true)
            {
                //采集内容图片
                Bitmap part = DrawToBitmap(targetWindow);
                // An all-black capture from the window DC is discarded and retried as a screen
                // capture of the client rectangle.
                if (part != null && IsBlackImage(part))
                {
                    //Determine the problem of black image
                    log.ErrorFormat("Get a black image, {0}, {1}, {2}.", targetWindow.Handle, targetWindow.ClassName, targetWindow.ClientRectangle.ToString());
                    part.Dispose();
                    part = DrawToBitmap2(targetWindow);
                }

                if (part == null)
                    break;
                pn++;
                log.DebugFormat("Image part {0} got.", pn);
                if (pn > MAX_PART_IMAGE)
                {
                    part.Dispose();
                    break;// 太多了，还没有滚动完？应该不会吧。
                }
                if (partImages.Count == 0) //第一张?
                {
                    partImages.Add(part);
                }
                else
                {
                    int idif = 0;
                    try
                    {
                        bool allMatched = false; //如果整张图片匹配?
                        idif = GetImageDiff(partImages[partImages.Count - 1], part, ref allMatched);
                        // A zero offset with every compared row matched means the new capture
                        // shows the same content as the last kept part, so scrolling has reached
                        // the end.
                        if (idif == 0 && allMatched) //整张图片都匹配，表示已经无法滚动。
                        {
                            log.Debug("diff zero and all matched.");
                            part.Dispose();
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        // A comparison that throws is treated as a zero offset, so it falls into
                        // the retry counting below instead of ending the run.
                        idif = 0;
                        log.ErrorFormat("Failed to get image diff, {0}, {1}", partImages.Count - 1, e.Message);
                    }

                    log.DebugFormat("Get diff {0}.", idif);
                    // Only parts that moved are kept, each with its offset, so partImages always
                    // holds exactly one more entry than matchedPixels.
                    if (idif > 0)
                    {
                        matchedPixels.Add(idif);
                        partImages.Add(part);
                        zeroDiffCount = 0;
                    }
                    else
                    {
                        // Non-moving captures are dropped; ten consecutive ones stop the loop, and
                        // any kept part resets the count.
                        part.Dispose();

                        //允许连续zeroDiffCount次diff为0
                        zeroDiffCount++;
                        if (MAX_ZERO_DIFF_ALLOWED == zeroDiffCount)
                        {
                            log.DebugFormat("Got {0} times of zero diff, abort...", zeroDiffCount);
                            break;
                        }
                    }

                }

                //滚动页面，等下一个part
                MoveBar(1, targetWindow); //向下移动1个滚动条
                System.Threading.Thread.Sleep(600); //因为DWM所以不能太快


            }

            return partImages.Count > 0;
        }



        #region 找两张图片的diff值
        /// <summary>
        /// Finds the number of rows the content moved between two parts, or 0. Example: if the page
        /// scrolled 48 px, bmp1's lowest compared row reappears 48 rows higher in bmp2, so a run
        /// starts at sy=48. After 70 matches sy is 117 and idif1 is 70, giving 117 + 1 − 70 = 48.
        /// allMatched is set only when a full run is found.
        /// </summary>
        private int GetImageDiff(Bitmap bmp1, Bitmap bmp2, ref bool allMatched)
        {
            allMatched = false;
            //表示两张图片用MAX_LINE行来比较。
            int line_count_use = MAX_LINE;
            Color[][] c1 = new Color[MAX_LINE][];

            //1. 取第一张图片的MAX_LINE行像素到数组里
            for (int i = 0; i < MAX_LINE; i++)
            {
                if (i >= bmp1.Height)
                    break;

                // Row i of c1 is the i-th row above the bottom padding, counted upward, so c1[0]
                // is the lowest row compared; line_count_use shrinks when the image has fewer
                // usable rows than 70.
                int y = bmp1.Height - 1 - usedBottomPadding - i;
                if (y < 0)
                    break;

                line_count_use = i + 1; //用作比较的行数

                //每HSTEP个像素取1个像素.
                //从x=usedLeftPadding开始，直到bmp1.Width - usedLeftPadding - 1结束
                int c1count = (bmp1.Width - usedLeftPadding) / HSTEP;
                c1[i] = new Color[c1count - 1];
                int k = 0;
                for (int x = 1; x < c1count; x++, k++)
                {
                    c1[i][k] = bmp1.GetPixel(x * HSTEP + usedLeftPadding, y);
                }
            }

            //2. 将第二张图片向上移动，直到和第一张图片前MAX_LINE行的像素相同，移动的距离就是diff值
            int idif1 = 0;

            //从x=usedLeftPadding开始，直到bmp2.Width - usedLeftPadding - 1结束
            int c2count = (bmp2.Width - usedLeftPadding) / HSTEP;
            //下边的2行代表要对比的像素行,拿出来可以节约计算时间。
            Color[] c2 = new Color[c2count - 1];
            int k2 = 0;
            int sy = 0;
            for (; sy < bmp2.Height; sy++) //向上移动的幅度
            {
                // Scans bmp2 upward from just above its bottom padding; sy is the distance
                // climbed, and a run of matches compares successive rows of c1 against successive
                // rows of bmp2.
                int fy = bmp2.Height - usedBottomPadding - 1 - sy; //计算f图片当前高度,注意height-1是最下边的1个像素
                if (fy < 0) //移不动?
                {
                    break;
                }

                k2 = 0;
                for (int x = 1; x < c2count; x++, k2++)
                {
                    c2[k2] = bmp2.GetPixel(x * HSTEP + usedLeftPadding, fy);
                }

                Color[] c1line = c1[idif1];
                bool lineMatched = true;
                for (int i2 = 0; i2 < c1line.Length && i2 < c2.Length; i2++)
                {
                    // Rows match when every sampled pixel differs by at most 4 in each of R, G and
                    // B, which tolerates small rendering differences.
                    if (Math.Abs(c1line[i2].R - c2[i2].R) > 4 || Math.Abs(c1line[i2].G - c2[i2].G) > 4 || Math.Abs(c1line[i2].B - c2[i2].B) > 4)
                    {
                        lineMatched = false;
                        break;
                    }
                }
                if (lineMatched)
                {
                    idif1++; //匹配的行数+1
                    // Success requires line_count_use consecutive matching rows; until then the
                    // scan continues one row up with the next c1 row.
                    if (idif1 < MAX_LINE && idif1 < line_count_use)
                        continue;
                    else
                    {
                        allMatched = true;
                        break;
                    }

                }
                else //没找到，移动1像素继续比较,注意下面的sy-=idif1。 for循环体结束后，会把sy++一次。
                {
                    // Rewinding sy by the run length, followed by the loop's sy++, restarts one
                    // row above where the failed run began, so a partial match never skips a
                    // candidate start.
                    sy -= idif1; //因为没匹配，复原应该匹配的上边位置
                    idif1 = 0;  //为下一次匹配作初始化
                    continue;
                }
            }

            // Running off the top of bmp2 without a complete run means no overlap was found.
            if (!allMatched)
            {
                return 0; //没有发现匹配。
            }
            // sy + 1 − idif1 is the row offset where the complete run began, i.e. the scroll
            // distance; it is 0 when the two images line up unshifted.
            int idif = sy + 1 - idif1;
            return idif;
        }
        #endregion

        /// <summary>
        /// Fallback capture of the on-screen pixels inside the client rectangle; no scrollbar strip
        /// is removed here.
        /// </summary>
        private static Bitmap DrawToBitmap2(WindowDetails window)
        {
            return ScreenCaptor.CaptureRectangle(window.ClientRectangle);
        }
        /// <summary>
        /// Copies the window DC into a DIB section of the client size through a compatible DC,
        /// wraps it as a managed bitmap and trims the scrollbar. It returns null when a handle is
        /// invalid or FromHbitmap throws.
        /// </summary>
        private static Bitmap DrawToBitmap(WindowDetails window)
        {
            Bitmap bitmap2;
            using (ZenvitorUtils.DebugTimer timer = new ZenvitorUtils.DebugTimer("FireFoxCaptor:DrawToBitmap"))
            {
                Bitmap bitmap = null;
                IntPtr dcPtr = WinAPI.SafeWindowDCHandle.GetWindowDC(window.Handle);
                WinAPI.SafeWindowDCHandle desktopDCHandle = new WinAPI.SafeWindowDCHandle(window.Handle, dcPtr);
                using (desktopDCHandle)
                {
                    if (desktopDCHandle.IsInvalid)
                    {
                        log.Error("DesktopDCHandle not valid.");
                        return null;
                    }
                    WinAPI.SafeCompatibleDCHandle compatibleDCHandle = WinAPI.GDI32.CreateCompatibleDC(desktopDCHandle);
                    try
                    {
                        if (compatibleDCHandle.IsInvalid)
                        {
                            log.Error("CompatibleDCHandle not valid");
                            return null;
                        }

                        WinAPI.Win32.SetLastError(0);
                        int height = window.ClientRectangle.Height;
                        BitmapInfoHeader header = new BitmapInfoHeader(window.ClientRectangle.Width, height, 0x18);
                        IntPtr intPtr = IntPtr.Zero;
                        WinAPI.SafeDibSectionHandle bitmapHandle = WinAPI.GDI32.CreateDIBSection(desktopDCHandle, ref header, 0, ref intPtr, IntPtr.Zero, 0);
                        try
                        {
                            if (bitmapHandle.IsInvalid)
                            {
                                log.ErrorFormat("CreateDIBSection:DibSectionHandle not valid, hdcDest:{0}, hdcSrc:{1}.", compatibleDCHandle.DangerousGetHandle().ToInt32(), desktopDCHandle.DangerousGetHandle().ToInt32());
                                return null;
                            }

                            WinAPI.SafeSelectObjectHandle selectObjectHandle = compatibleDCHandle.SelectObject(bitmapHandle);
                            using (selectObjectHandle)
                            {
                                // CaptureBlt makes BitBlt include layered windows drawn over the
                                // area, and SourceCopy copies pixels unchanged.
                                WinAPI.GDI32.BitBlt(compatibleDCHandle, 0, 0, window.ClientRectangle.Width, window.ClientRectangle.Height, desktopDCHandle, 0, 0, CopyPixelOperation.SourceCopy | CopyPixelOperation.CaptureBlt);
                            }
                            try
                            {

                                using (Bitmap origBmp = Image.FromHbitmap(bitmapHandle.DangerousGetHandle()))
                                {
                                    // The target is 16 px narrower, so drawing unscaled at the
                                    // origin leaves the rightmost 16 columns, Firefox's scrollbar,
                                    // outside the bitmap.
                                    bitmap = new Bitmap(origBmp.Width - FIREFOX_VSCROLLBAR_WIDTH, origBmp.Height);
                                    using (Graphics g = Graphics.FromImage(bitmap))
                                    {
                                        g.DrawImageUnscaled(origBmp, 0, 0);
                                    }
                                }


                            }
                            catch (Exception e)
                            {
                                // After this failure bitmap stays null, so the method returns null
                                // and CapturePartImages stops collecting.
                                log.Error("Failed in FromHbitmap, " + e.Message);
                            }


                        }
                        finally
                        {
                            // The DIB is released here and the compatible DC in the outer finally,
                            // before the using block releases the window DC.
                            bitmapHandle.Dispose();
                        }
                    }
                    finally
                    {
                        compatibleDCHandle.Dispose();
                    }
                }
                bitmap2 = bitmap;
            }
            return bitmap2;
        }

        /// <summary>
        /// Packs the window centre into lParam with x in the low word and y in the high word. For
        /// example, (500, 300) gives 500 + 300·65536 = 19661300. The wheel delta of −120 in
        /// wParam's high word is one notch toward the user, scrolling down. The same point is then
        /// sent with a hit test and a further message.
        /// </summary>
        private static void MoveBar(int bar, WindowDetails win)
        {
            int x, y;
            x = win.WindowRectangle.Left + win.WindowRectangle.Width / 2;
            y = win.WindowRectangle.Top + win.WindowRectangle.Height / 2;

            int lParam = x + (y << 16);

            //Step 1
            User32.SendMessage(win.Handle, WindowsMessages.WM_MOUSEWHEEL, new IntPtr(-120 * 65536), new IntPtr(lParam));

            //Step 2
            User32.SendMessage(win.Handle, WindowsMessages.WM_NCHITTEST, IntPtr.Zero, new IntPtr(lParam));

            //Step 3
            SendMessage(win.Handle, 0x8310, 4287102976u, lParam);
        }

        /// <summary>
        /// 是否是黑色的图片
        /// </summary>
        private static bool IsBlackImage(Bitmap bmp)
        {
            // Samples every second column and row; any non-zero channel makes the image non-black,
            // and a null bitmap also counts as not black.
            if (bmp == null)
                return false;
            for (int i = 0; i < bmp.Width; i += 2)
            {
                for (int j = 0; j < bmp.Height; j += 2)
                {
                    Color pixel = bmp.GetPixel(i, j);
                    if (pixel.R != 0 || pixel.G != 0 || pixel.B != 0)
                        return false;
                }
            }
            return true;
        }
    }
}
