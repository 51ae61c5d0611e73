/*
 * Builds the list of canvas sizes offered for a new image. Each read of PresetSizes puts the
 * last-used size first and the clipboard image's size second, if there is one. The fixed presets
 * follow.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Zenvitor.ScreenCapture.Drawing
{
	public class PresetImageSize
	{
		/// <summary>
		/// Filled once by the static constructor and shared by every read of PresetSizes.
		/// </summary>
		private static List<ImageSizeInfo> presetSizes;

		public static List<ImageSizeInfo> PresetSizes
		{
			get
			{
				// A fresh list is built on each read, so the clipboard entry reflects the current
				// clipboard, while the preset entries are the same shared instances.
				List<ImageSizeInfo> sizes = new List<ImageSizeInfo>();
				sizes.Add(GetLastUsedSizeInfo());
				ImageSizeInfo clipboardSize = GetSizeInfoFromClipboard();
				if (clipboardSize != null)
				{
					sizes.Add(clipboardSize);
					clipboardSize.IsFromClipboard = true;
				}
				foreach (ImageSizeInfo info in presetSizes)
				{
					sizes.Add(info);
				}
				return sizes;
			}
		}

		static PresetImageSize()
		{
			presetSizes = new List<ImageSizeInfo>();
			presetSizes.Add(new ImageSizeInfo(1920, 1080, "Full HD"));
			presetSizes.Add(new ImageSizeInfo(1024, 768, "XGA"));
			presetSizes.Add(new ImageSizeInfo(960, 540, "qHD"));
			presetSizes.Add(new ImageSizeInfo(800, 600, "SVGA"));
			presetSizes.Add(new ImageSizeInfo(640, 480, "VGA"));
		}

		private static ImageSizeInfo GetLastUsedSizeInfo()
		{
			// Non-positive stored values fall back to 600 × 400.
			int width = AppConfig.EditorLastCanvasWidth > 0 ? AppConfig.EditorLastCanvasWidth : 600;
			int height = AppConfig.EditorLastCanvasHeight > 0 ? AppConfig.EditorLastCanvasHeight : 400;
			return new ImageSizeInfo(width, height, LangEx.Get("NewImageSettingLastUsed"));
		}

		private static ImageSizeInfo GetSizeInfoFromClipboard()
		{
			// The clipboard image is disposed once its dimensions are read; null is returned when
			// there is no image or it has a zero size.
			using (Image image = ClipboardProcessor.GetImage())
			{
				if (image != null && image.Width > 0 && image.Height > 0)
				{
					return new ImageSizeInfo(image.Width, image.Height, LangEx.Get("NewImageSettingClipboard"));
				}
			}
			return null;
		}
	}
}
