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
	/// <summary>
	/// Captures a scrolling window by clicking near its bottom-right corner between shots and
	/// stitching the new rows of each shot under the previous ones.
	/// </summary>
	internal class EdgeCaptor
	{
		private static ILog log = LogManager.GetLogger(typeof(EdgeCaptor));

		private static readonly int MAX_LINE = 70;

		private static readonly int DEFAULT_BOTTOM_PADDING = 100;

		private static readonly int DEFAULT_LEFT_PADDING = 40;

		private static readonly int DEFAULT_RRIGHT_PADDING = 40;

		private static readonly int HSTEP = 10;

		private static readonly int MAX_PART_IMAGE = 300;

		/// <summary>
		/// Consecutive shots that add no rows before capture gives up.
		/// </summary>
		private static readonly int MAX_ZERO_DIFF_ALLOWED = 10;

		private static readonly int FIREFOX_VSCROLLBAR_WIDTH = 16;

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
			// Padding follows client width: over 80 px gives 40 per side, under 20 px gives none,
			// otherwise 20.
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
			// Bottom padding follows client height: over 200 px gives 100, under 50 px gives none,
			// otherwise 50.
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
			List<Bitmap> list = new List<Bitmap>();
			List<int> list2 = new List<int>();
			if (!CapturePartImages(list, list2))
			{
				return null;
			}
			Bitmap result;
			try
			{
				result = CreateFullImage(list, list2);
			}
			catch (Exception ex)
			{
				log.Error("Failed to create full image, " + ex.Message);
				result = null;
			}
			// Parts are disposed whether or not stitching succeeded; the result is a separate
			// bitmap.
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i] != null)
				{
					list[i].Dispose();
					list[i] = null;
				}
			}
			list.Clear();
			return result;
		}

		private Bitmap CreateFullImage(List<Bitmap> partImages, List<int> matchedPixels)
		{
			// Total height is the first part plus every matched offset. For example, a 600 px part
			// followed by offsets 30 and 45 gives 675.
			int num = partImages[0].Height;
			for (int i = 0; i < matchedPixels.Count; i++)
			{
				num += matchedPixels[i];
			}
			int num2 = 0;
			Bitmap bitmap = new Bitmap(partImages[0].Width, num);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				for (int j = 0; j < partImages.Count; j++)
				{
					if (j == 0)
					{
						// The first part drops its bottom padding unless it is the only part. The
						// last part adds that padding back, so the heights still add up.
						int num3 = (partImages.Count != 1) ? (partImages[j].Height - usedBottomPadding) : partImages[j].Height;
						graphics.DrawImage(partImages[j], new Rectangle(0, num2, bitmap.Width, num3), new Rectangle(0, 0, partImages[j].Width, num3), GraphicsUnit.Pixel);
						num2 += partImages[j].Height - usedBottomPadding;
					}
					else if (j == partImages.Count - 1)
					{
						int num4 = matchedPixels[j - 1];
						if (num4 > 0)
						{
							graphics.DrawImage(partImages[j], new Rectangle(0, num2, bitmap.Width, num4 + usedBottomPadding), new Rectangle(0, partImages[j].Height - usedBottomPadding - num4, partImages[j].Width, num4 + usedBottomPadding), GraphicsUnit.Pixel);
							num2 += num4 + usedBottomPadding;
						}
					}
					else
					{
						int num5 = matchedPixels[j - 1];
						if (num5 > 0)
						{
							// Takes the newly revealed rows just above the part's bottom padding.
							graphics.DrawImage(partImages[j], new Rectangle(0, num2, bitmap.Width, num5), new Rectangle(0, partImages[j].Height - usedBottomPadding - num5, partImages[j].Width, num5), GraphicsUnit.Pixel);
							num2 += num5;
						}
					}
				}
			}
			return bitmap;
		}

		private bool CapturePartImages(List<Bitmap> partImages, List<int> matchedPixels)
		{
			int num = 0;
			int num2 = 0;
			bool flag = false;
			ScrollCaptorHelper.Interupted = false;
			while (!ScrollCaptorHelper.Interupted)
			{
				Bitmap bitmap = null;
				// After one black frame from the window DC, every later frame comes from a screen
				// capture.
				if (!flag)
				{
					bitmap = DrawToBitmap(targetWindow);
				}
				if (bitmap != null && IsBlackImage(bitmap))
				{
					flag = true;
					log.ErrorFormat("Get a black image, {0}, {1}, {2}.", targetWindow.Handle, targetWindow.ClassName, targetWindow.ClientRectangle.ToString());
					bitmap.Dispose();
					bitmap = null;
				}
				if (bitmap == null)
				{
					bitmap = DrawToBitmap2(targetWindow);
				}
				if (bitmap == null)
				{
					break;
				}
				num++;
				log.DebugFormat("Image part {0} got.", num);
				// Frame number 301 is discarded and ends capture; rejected frames also count
				// toward this limit.
				if (num > MAX_PART_IMAGE)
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
					int num3 = 0;
					try
					{
						bool allMatched = false;
						num3 = GetImageDiff(partImages[partImages.Count - 1], bitmap, out allMatched);
						// No offset with a full match means the view no longer moved, so the end
						// is treated as reached.
						if (num3 == 0 && allMatched)
						{
							log.Debug("diff zero and all matched.");
							bitmap.Dispose();
							break;
						}
					}
					catch (Exception ex)
					{
						// A failed comparison counts as a zero diff, not as a fatal error.
						num3 = 0;
						log.ErrorFormat("Failed to get image diff, {0}, {1}", partImages.Count - 1, ex.Message);
					}
					log.DebugFormat("Get diff {0}.", num3);
					if (num3 > 0)
					{
						matchedPixels.Add(num3);
						partImages.Add(bitmap);
						num2 = 0;
					}
					else
					{
						bitmap.Dispose();
						num2++;
						if (MAX_ZERO_DIFF_ALLOWED == num2)
						{
							log.DebugFormat("Got {0} times of zero diff, abort...", num2);
							break;
						}
					}
				}
				MoveBar(1, targetWindow);
				// Gives the window time to scroll and repaint before the next frame.
				Thread.Sleep(600);
			}
			return partImages.Count > 0;
		}

		/// <summary>
		/// Returns how many rows bmp2 is shifted up against bmp1, or 0 without a full match. Up to
		/// 70 sample rows above bmp1's bottom padding are searched for, as a consecutive run, from
		/// the bottom of bmp2 up. For example, a 30 px scroll puts the first match 30 rows higher
		/// and returns 30.
		/// </summary>
		private int GetImageDiff(Bitmap bmp1, Bitmap bmp2, out bool allMatched)
		{
			allMatched = false;
			int num = MAX_LINE;
			Color[][] array = new Color[MAX_LINE][];
			for (int i = 0; i < MAX_LINE && i < bmp1.Height; i++)
			{
				int num2 = bmp1.Height - 1 - usedBottomPadding - i;
				if (num2 < 0)
				{
					break;
				}
				num = i + 1;
				int num3 = bmp1.Width - usedLeftPadding - usedRightPadding;
				// Samples every 10th column inside the side padding, skipping the first. For
				// example, width 800 with 40+40 padding gives 71 samples at x = 50..750.
				array[i] = new Color[num3 / HSTEP - 1];
				for (int j = 1; j < num3 / HSTEP; j++)
				{
					array[i][j - 1] = bmp1.GetPixel(j * HSTEP + usedLeftPadding, num2);
				}
			}
			int num4 = 0;
			int num5 = bmp2.Width - usedLeftPadding - usedRightPadding;
			Color[] array2 = new Color[num5 / HSTEP - 1];
			int k;
			for (k = 0; k < bmp2.Height; k++)
			{
				int num6 = bmp2.Height - usedBottomPadding - 1 - k;
				if (num6 < 0)
				{
					break;
				}
				for (int l = 1; l < num5 / HSTEP; l++)
				{
					array2[l - 1] = bmp2.GetPixel(l * HSTEP + usedLeftPadding, num6);
				}
				Color[] array3 = array[num4];
				bool flag = true;
				for (int m = 0; m < array3.Length && m < array2.Length; m++)
				{
					// Each channel may differ by up to 4 and still count as a match.
					if (Math.Abs(array3[m].R - array2[m].R) > 4 || Math.Abs(array3[m].G - array2[m].G) > 4 || Math.Abs(array3[m].B - array2[m].B) > 4)
					{
						flag = false;
						break;
					}
				}
				if (flag)
				{
					num4++;
					if (num4 < MAX_LINE && num4 < num)
					{
						continue;
					}
					allMatched = true;
					break;
				}
				// On a break in the run, the scan resumes one row after where the run began.
				k -= num4;
				num4 = 0;
			}
			if (!allMatched)
			{
				return 0;
			}
			return k + 1 - num4;
		}

		private static Bitmap DrawToBitmap2(WindowDetails window)
		{
			return ScreenCaptor.CaptureRectangle(window.ClientRectangle);
		}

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
							// CaptureBlt includes layered windows in the copy.
							GDI32.BitBlt(safeCompatibleDCHandle, 0, 0, window.ClientRectangle.Width, window.ClientRectangle.Height, safeWindowDCHandle, 0, 0, CopyPixelOperation.SourceCopy | CopyPixelOperation.CaptureBlt);
						}
						try
						{
							using (Bitmap bitmap = Image.FromHbitmap(safeDibSectionHandle.DangerousGetHandle()))
							{
								// A fixed scrollbar-width strip is cut from the right. If the
								// frame is not wider than that strip, the Bitmap constructor
								// throws and null is returned.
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
			// 6 is MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, a single click at the cursor just
			// set near the bottom-right corner.
			mouse_event(6, 0, 0, 0, 0);
		}

		/// <summary>
		/// Checks every second pixel in both directions. Null counts as not black; an image with no
		/// pixels counts as black.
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
