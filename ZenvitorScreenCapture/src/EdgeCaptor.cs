/*
 * Builds one tall bitmap of a scrolling window by capturing its client area repeatedly, clicking
 * near its bottom-right corner between captures, and stitching the parts where their rows overlap.
 * GetScrolledImage chooses edge paddings from the client size. CapturePartImages then loops
 * through capture, compare and click until the content stops moving, the loop is interrupted, or
 * the part limit is reached. CreateFullImage keeps the first part and only the newly revealed rows
 * of each later part. The paddings are instance state read by every step, so they must be set
 * before capturing starts.
 */
using Zenvitor.WinAPI;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
namespace Zenvitor.ScreenCapture
{
	internal class EdgeCaptor
	{
		private static ILog log = LogManager.GetLogger(typeof(EdgeCaptor));

		/// <summary>
		/// Number of rows sampled from the previous part when searching for the overlap.
		/// </summary>
		private static readonly int MAX_LINE = 70;

		private static readonly int DEFAULT_BOTTOM_PADDING = 100;

		private static readonly int DEFAULT_LEFT_PADDING = 40;

		private static readonly int DEFAULT_RRIGHT_PADDING = 40;

		/// <summary>
		/// Only every tenth pixel across a row is compared.
		/// </summary>
		private static readonly int HSTEP = 10;

		private static readonly int MAX_PART_IMAGE = 300;

		/// <summary>
		/// Number of consecutive captures with no detected movement before capturing stops.
		/// </summary>
		private static readonly int MAX_ZERO_DIFF_ALLOWED = 10;

		/// <summary>
		/// Every GDI capture in DrawToBitmap is cropped by this many pixels on the right.
		/// </summary>
		private static readonly int FIREFOX_VSCROLLBAR_WIDTH = 16;

		/// <summary>
		/// How far inside the window's bottom-right corner MoveBar places the cursor.
		/// </summary>
		private static readonly int MOUSE_DIFF = DpiProcessor.GetScaledValue(5, ScaleXY.X);

		private WindowDetails targetWindow;

		private int usedLeftPadding = DEFAULT_LEFT_PADDING;

		private int usedBottomPadding = DEFAULT_BOTTOM_PADDING;

		private int usedRightPadding = DEFAULT_RRIGHT_PADDING;

		private const int MOUSEEVENTF_LEFTDOWN = 2;

		private const int MOUSEEVENTF_LEFTUP = 4;

		public EdgeCaptor(WindowDetails targetWindow)
		{
			this.targetWindow = targetWindow;
		}

		public Bitmap GetScrolledImage()
		{
			if (targetWindow == null)
			{
				return null;
			}
			// Paddings scale down for small windows. A width over 80 uses 40 on each side, under
			// 20 uses 0, and otherwise 20. A height over 200 uses 100, under 50 uses 0, and
			// otherwise 50; a client height of 120, for example, gives a bottom padding of 50.
			if (targetWindow.ClientRectangle.Width > DEFAULT_LEFT_PADDING * 2)
			{
				usedLeftPadding = DEFAULT_LEFT_PADDING;
				usedRightPadding = DEFAULT_RRIGHT_PADDING;
			}
			else if (targetWindow.ClientRectangle.Width < DEFAULT_LEFT_PADDING / 2)
			{
				usedLeftPadding = 0;
				usedRightPadding = 0;
			}
			else
			{
				usedLeftPadding = DEFAULT_LEFT_PADDING / 2;
				usedRightPadding = DEFAULT_RRIGHT_PADDING / 2;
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
			Bitmap result;
			try
			{
				result = CreateFullImage(partImages, matchedPixels);
			}
			catch (Exception ex)
			{
				log.Error("Failed to create full image, " + ex.Message);
				result = null;
			}
			// Parts are disposed whether stitching succeeded or threw.
			for (int i = 0; i < partImages.Count; i++)
			{
				if (partImages[i] != null)
				{
					partImages[i].Dispose();
					partImages[i] = null;
				}
			}
			partImages.Clear();
			return result;
		}

		private Bitmap CreateFullImage(List<Bitmap> partImages, List<int> matchedPixels)
		{
			// The total height is the first part plus every detected scroll amount. For example, a
			// first part of 800 rows, a padding of 100 and diffs of 300 and 200 give 1300. The
			// first part's rows 0 to 699 land at 0. The middle part's rows 400 to 699 land at 700.
			// The last part's rows 500 to 799, including its bottom padding, land at 1000.
			int totalHeight = partImages[0].Height;
			for (int i = 0; i < matchedPixels.Count; i++)
			{
				totalHeight += matchedPixels[i];
			}
			int curHeight = 0;
			Bitmap bitmap = new Bitmap(partImages[0].Width, totalHeight);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				for (int j = 0; j < partImages.Count; j++)
				{
					if (j == 0)
					{
						// With a single part the whole image is drawn. Otherwise the first part's
						// bottom padding is left for the last part to supply.
						int drawHeight = (partImages.Count != 1) ? (partImages[j].Height - usedBottomPadding) : partImages[j].Height;
						graphics.DrawImage(partImages[j], new Rectangle(0, curHeight, bitmap.Width, drawHeight), new Rectangle(0, 0, partImages[j].Width, drawHeight), GraphicsUnit.Pixel);
						curHeight += partImages[j].Height - usedBottomPadding;
					}
					else if (j == partImages.Count - 1)
					{
						int fixedHeight = matchedPixels[j - 1];
						if (fixedHeight > 0)
						{
							graphics.DrawImage(partImages[j], new Rectangle(0, curHeight, bitmap.Width, fixedHeight + usedBottomPadding), new Rectangle(0, partImages[j].Height - usedBottomPadding - fixedHeight, partImages[j].Width, fixedHeight + usedBottomPadding), GraphicsUnit.Pixel);
							curHeight += fixedHeight + usedBottomPadding;
						}
					}
					else
					{
						int fixedHeight = matchedPixels[j - 1];
						if (fixedHeight > 0)
						{
							graphics.DrawImage(partImages[j], new Rectangle(0, curHeight, bitmap.Width, fixedHeight), new Rectangle(0, partImages[j].Height - usedBottomPadding - fixedHeight, partImages[j].Width, fixedHeight), GraphicsUnit.Pixel);
							curHeight += fixedHeight;
						}
					}
				}
			}
			return bitmap;
		}

		private bool CapturePartImages(List<Bitmap> partImages, List<int> matchedPixels)
		{
			int partCount = 0;
			int zeroDiffCount = 0;
			bool useScreenCapture = false;
			// The flag is cleared here and checked on each pass, so setting it elsewhere ends the
			// loop after the current part.
			ScrollCaptorHelper.Interupted = false;
			while (!ScrollCaptorHelper.Interupted)
			{
				Bitmap bitmap = null;
				if (!useScreenCapture)
				{
					bitmap = DrawToBitmap(targetWindow);
				}
				// After one all-black GDI capture, useScreenCapture stays true and every later
				// part is taken from the screen at the client rectangle.
				if (bitmap != null && IsBlackImage(bitmap))
				{
					useScreenCapture = true;
					log.ErrorFormat("Get a black image, {0}, {1}, {2}.", targetWindow.Handle, targetWindow.ClassName, targetWindow.ClientRectangle.ToString());
					bitmap.Dispose();
					bitmap = null;
				}
				if (bitmap == null)
				{
					bitmap = DrawToBitmap2(targetWindow);
				}
				// If both capture methods fail, the loop stops and keeps the parts gathered so
				// far.
				if (bitmap == null)
				{
					break;
				}
				partCount++;
				log.DebugFormat("Image part {0} got.", partCount);
				// partCount counts every capture, including discarded ones, so at most 300
				// captures are made.
				if (partCount > MAX_PART_IMAGE)
				{
					bitmap.Dispose();
					break;
				}
				if (partImages.Count == 0)
				{
					partImages.Add(bitmap);
				}
				else
				{
					int diff = 0;
					try
					{
						bool allMatched = false;
						diff = GetImageDiff(partImages[partImages.Count - 1], bitmap, out allMatched);
						// A zero offset with a full match means the bottom rows did not move, so
						// the end of the content is treated as reached.
						if (diff == 0 && allMatched)
						{
							log.Debug("diff zero and all matched.");
							bitmap.Dispose();
							break;
						}
					}
					catch (Exception ex)
					{
						// A failed comparison is counted like a capture with no movement.
						diff = 0;
						log.ErrorFormat("Failed to get image diff, {0}, {1}", partImages.Count - 1, ex.Message);
					}
					log.DebugFormat("Get diff {0}.", diff);
					if (diff > 0)
					{
						matchedPixels.Add(diff);
						partImages.Add(bitmap);
						zeroDiffCount = 0;
					}
					else
					{
						bitmap.Dispose();
						zeroDiffCount++;
						// Only ten consecutive non-positive diffs abort the loop, because each
						// positive diff resets the counter.
						if (MAX_ZERO_DIFF_ALLOWED == zeroDiffCount)
						{
							log.DebugFormat("Got {0} times of zero diff, abort...", zeroDiffCount);
							break;
						}
					}
				}
				// The click is followed by a 600 ms pause before the next capture, giving the
				// window time to react.
				MoveBar(1, targetWindow);
				Thread.Sleep(600);
			}
			return partImages.Count > 0;
		}

		/// <summary>
		/// Samples up to 70 rows of bmp1, moving upward from just above the bottom padding and
		/// taking every tenth pixel between the side paddings. It then scans bmp2 upward from the
		/// same row for that run of rows, allowing up to 4 difference per channel. The return value
		/// is how many rows the content moved. For example, if bmp1's bottom sampled row appears 30
		/// rows higher in bmp2 and all 70 rows match, the loop ends with k at 99 and matched at 70,
		/// so the result is 30.
		/// </summary>
		private int GetImageDiff(Bitmap bmp1, Bitmap bmp2, out bool allMatched)
		{
			allMatched = false;
			int sourceRows = MAX_LINE;
			Color[][] sourceArr = new Color[MAX_LINE][];
			for (int i = 0; i < MAX_LINE && i < bmp1.Height; i++)
			{
				int y = bmp1.Height - 1 - usedBottomPadding - i;
				if (y < 0)
				{
					break;
				}
				sourceRows = i + 1;
				int sourceWidth = bmp1.Width - usedLeftPadding - usedRightPadding;
				// For a 720 px sampled width, 71 samples are taken at x = 50 to 750 when the left
				// padding is 40.
				sourceArr[i] = new Color[sourceWidth / HSTEP - 1];
				for (int j = 1; j < sourceWidth / HSTEP; j++)
				{
					sourceArr[i][j - 1] = bmp1.GetPixel(j * HSTEP + usedLeftPadding, y);
				}
			}
			int matched = 0;
			int tmpWidth = bmp2.Width - usedLeftPadding - usedRightPadding;
			Color[] tmpArr = new Color[tmpWidth / HSTEP - 1];
			int k;
			for (k = 0; k < bmp2.Height; k++)
			{
				int row = bmp2.Height - usedBottomPadding - 1 - k;
				if (row < 0)
				{
					break;
				}
				for (int l = 1; l < tmpWidth / HSTEP; l++)
				{
					tmpArr[l - 1] = bmp2.GetPixel(l * HSTEP + usedLeftPadding, row);
				}
				Color[] sourceLine = sourceArr[matched];
				bool isEqual = true;
				for (int m = 0; m < sourceLine.Length && m < tmpArr.Length; m++)
				{
					if (Math.Abs(sourceLine[m].R - tmpArr[m].R) > 4 || Math.Abs(sourceLine[m].G - tmpArr[m].G) > 4 || Math.Abs(sourceLine[m].B - tmpArr[m].B) > 4)
					{
						isEqual = false;
						break;
					}
				}
				if (isEqual)
				{
					matched++;
					if (matched < MAX_LINE && matched < sourceRows)
					{
						continue;
					}
					allMatched = true;
					break;
				}
				// On a mismatch, k rewinds to the start of the partial run, and the loop's
				// increment then retries one row above it.
				k -= matched;
				matched = 0;
			}
			// Without a full run of matching rows the result is 0, which the caller treats as no
			// movement.
			if (!allMatched)
			{
				return 0;
			}
			return k + 1 - matched;
		}

		private static Bitmap DrawToBitmap2(WindowDetails window)
		{
			return ScreenCaptor.CaptureRectangle(window.ClientRectangle);
		}

		/// <summary>
		/// Copies the window DC from its origin at the client rectangle's size into a 24-bit DIB
		/// section, then copies that into a bitmap narrower by FIREFOX_VSCROLLBAR_WIDTH. It returns
		/// null if a handle is invalid or FromHbitmap throws.
		/// </summary>
		private static Bitmap DrawToBitmap(WindowDetails window)
		{
			Bitmap result = null;
			IntPtr zero = IntPtr.Zero;
			IntPtr dcEx = SafeWindowDCHandle.GetWindowDC(window.Handle);
			using (SafeWindowDCHandle safeWindowDCHandle = new SafeWindowDCHandle(window.Handle, dcEx))
			{
				if (safeWindowDCHandle.IsInvalid)
				{
					log.Error("DesktopDCHandle not valid.");
					return null;
				}
				using (SafeCompatibleDCHandle safeCompatibleDCHandle = GDI32.CreateCompatibleDC(safeWindowDCHandle))
				{
					if (safeCompatibleDCHandle.IsInvalid)
					{
						log.Error("CompatibleDCHandle not valid");
						return null;
					}
					Win32.SetLastError(0u);
					int height = window.ClientRectangle.Height;
					BitmapInfoHeader bitmapInfoHeader = new BitmapInfoHeader(window.ClientRectangle.Width, height, 24);
					using (SafeDibSectionHandle safeDibSectionHandle = GDI32.CreateDIBSection(safeWindowDCHandle, ref bitmapInfoHeader, 0u, ref zero, IntPtr.Zero, 0u))
					{
						if (safeDibSectionHandle.IsInvalid)
						{
							log.ErrorFormat("CreateDIBSection:DibSectionHandle not valid, hdcDest:{0}, hdcSrc:{1}.", safeCompatibleDCHandle.DangerousGetHandle().ToInt32(), safeWindowDCHandle.DangerousGetHandle().ToInt32());
							return null;
						}
						using (safeCompatibleDCHandle.SelectObject(safeDibSectionHandle))
						{
							GDI32.BitBlt(safeCompatibleDCHandle, 0, 0, window.ClientRectangle.Width, window.ClientRectangle.Height, safeWindowDCHandle, 0, 0, CopyPixelOperation.SourceCopy | CopyPixelOperation.CaptureBlt);
						}
						try
						{
							using (Bitmap bitmap = Image.FromHbitmap(safeDibSectionHandle.DangerousGetHandle()))
							{
								// DrawImageUnscaled at the origin keeps the left part, so the
								// rightmost columns are cut off.
								result = new Bitmap(bitmap.Width - FIREFOX_VSCROLLBAR_WIDTH, bitmap.Height);
								using (Graphics graphics = Graphics.FromImage(result))
								{
									graphics.DrawImageUnscaled(bitmap, 0, 0);
								}
								return result;
							}
						}
						catch (Exception ex)
						{
							log.Error("Failed in FromHbitmap, " + ex.Message);
							return result;
						}
					}
				}
			}
		}

		private static void MoveBar(int bar, WindowDetails win)
		{
			Rectangle windowRectangle = win.WindowRectangle;
			User32.SetCursorPos(windowRectangle.Right - MOUSE_DIFF, windowRectangle.Bottom - MOUSE_DIFF);
			User32.SetForegroundWindow(win.Handle);
			// Flags 6 combine MOUSEEVENTF_LEFTDOWN (2) and MOUSEEVENTF_LEFTUP (4), a left click at
			// the cursor placed above.
			mouse_event(6, 0, 0, 0, 0);
		}

		/// <summary>
		/// Checks every second pixel in both directions. It returns true only if every sampled
		/// pixel is pure black, and false for null.
		/// </summary>
		private static bool IsBlackImage(Bitmap bmp)
		{
			if (bmp == null)
			{
				return false;
			}
			for (int i = 0; i < bmp.Width; i += 2)
			{
				for (int j = 0; j < bmp.Height; j += 2)
				{
					Color pixel = bmp.GetPixel(i, j);
					if (pixel.R != 0 || pixel.G != 0 || pixel.B != 0)
					{
						return false;
					}
				}
			}
			return true;
		}

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);
	}
}
