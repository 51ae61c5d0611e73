/*
 * Builds one shared set of Font objects the first time the class is used, all in the family of the
 * system caption font and sized in points, plus two sized in pixels. Callers read them through
 * static properties with private setters, so the set stays fixed once the static constructor has
 * run. If creating any font in the first batch throws, the catch block assigns every property
 * again from the generic sans-serif family.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.ScreenCapture
{
	internal static class Fonts
	{
		/// <summary>
		/// The static constructor runs once, before the first property read, so every font already
		/// exists when any caller uses one.
		/// </summary>
		static Fonts()
		{
			InitializeFonts();
		}

        /// <summary>
        /// The number in each name is the point size times 4/3, rounded, which is its pixel height
        /// at 96 DPI: Font12 is 9 pt (9 × 4/3 = 12), Font9 is 7 pt (9.33) and Font22 is 16 pt
        /// (21.3). Bold, italic and underline variants share the size of the regular font with the
        /// same number.
        /// </summary>
        public static Font Font9 { get; private set; }
        public static Font Font10 { get; private set; }
        public static Font Font11 { get; private set; }
        public static Font Font12 { get; private set; }
        public static Font Font12Bold { get; private set; }
        public static Font Font12Underline { get; private set; }
        public static Font Font13 { get; private set; }
        public static Font Font14 { get; private set; }
        public static Font Font14Italic { get; private set; }
        public static Font Font14Bold { get; private set; }
        public static Font Font16 { get; private set; }
        public static Font Font16Bold { get; private set; }
        public static Font Font18 { get; private set; }
        public static Font Font20Bold { get; private set; }
        public static Font Font22Bold { get; private set; }
        public static Font Font22 { get; private set; }
        public static Font Font24 { get; private set; }
        public static Font Font24Bold { get; private set; }
        public static Font Font32 { get; private set; }

        /// <summary>
        /// These two use GraphicsUnit.Pixel, so they stay 10 and 12 pixels tall at any screen DPI,
        /// while the point-sized fonts grow with DPI.
        /// </summary>
        public static Font FixedFont10 { get; private set; }
        public static Font FixedFont12 { get; private set; }

		/// <summary>
		/// Both branches share these named sizes, so the fallback set matches the primary set size
		/// for size and only the family differs.
		/// </summary>
		private static void InitializeFonts()
		{
			const float SmallestFontSize		= 7f;
			const float SmallerFontSize		= 7.5f;
			const float SmallFontSize			= 8f;
			const float DefaultFontSize		= 9f;
			const float PlusFontSize			= 10f;
			const float MediumFontSize		= 10.5f;
			const float LargeFontSize			= 12f;
			const float LargerFontSize		= 13.5f;
			const float LargestFontSize		= 15f;
			const float XLargeFontSize		= 16f;
			const float XLargerFontSize		= 18f;
			const float HugeFontSize			= 24f;

			// A family that does not support a requested style (bold, italic or underline) makes
			// the Font constructor throw, which sends control to the catch block.
			try
			{
                Font9 = new Font(SystemFonts.CaptionFont.FontFamily, SmallestFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font10 = new Font(SystemFonts.CaptionFont.FontFamily, SmallerFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font11 = new Font(SystemFonts.CaptionFont.FontFamily, SmallFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font12 = new Font(SystemFonts.CaptionFont.FontFamily, DefaultFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font12Bold = new Font(SystemFonts.CaptionFont.FontFamily, DefaultFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font12Underline = new Font(SystemFonts.CaptionFont.FontFamily, DefaultFontSize, FontStyle.Underline, GraphicsUnit.Point);
                Font13 = new Font(SystemFonts.CaptionFont.FontFamily, PlusFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font14 = new Font(SystemFonts.CaptionFont.FontFamily, MediumFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font14Italic = new Font(SystemFonts.CaptionFont.FontFamily, MediumFontSize, FontStyle.Italic, GraphicsUnit.Point);
                Font14Bold = new Font(SystemFonts.CaptionFont.FontFamily, MediumFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font16 = new Font(SystemFonts.CaptionFont.FontFamily, LargeFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font16Bold = new Font(SystemFonts.CaptionFont.FontFamily, LargeFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font18 = new Font(SystemFonts.CaptionFont.FontFamily, LargerFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font20Bold = new Font(SystemFonts.CaptionFont.FontFamily, LargestFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font22Bold = new Font(SystemFonts.CaptionFont.FontFamily, XLargeFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font22 = new Font(SystemFonts.CaptionFont.FontFamily, XLargeFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font24 = new Font(SystemFonts.CaptionFont.FontFamily, XLargerFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font24Bold = new Font(SystemFonts.CaptionFont.FontFamily, XLargerFontSize, FontStyle.Bold, GraphicsUnit.Point);
                // Font32 uses the largest constant, 24 pt (24 × 4/3 = 32).
                Font32 = new Font(SystemFonts.CaptionFont.FontFamily, HugeFontSize, FontStyle.Regular, GraphicsUnit.Point);

                FixedFont10 = new Font(SystemFonts.CaptionFont.FontFamily, 10, FontStyle.Regular, GraphicsUnit.Pixel);
				FixedFont12 = new Font(SystemFonts.CaptionFont.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);
			}
			catch
			{
                // Reached when any font above fails; fonts already built in the try are replaced,
                // so all properties end up in the same generic family.
                Font9 = new Font(FontFamily.GenericSansSerif, SmallestFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font10 = new Font(FontFamily.GenericSansSerif, SmallerFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font11 = new Font(FontFamily.GenericSansSerif, SmallFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font12 = new Font(FontFamily.GenericSansSerif, DefaultFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font12Bold = new Font(FontFamily.GenericSansSerif, DefaultFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font12Underline = new Font(FontFamily.GenericSansSerif, DefaultFontSize, FontStyle.Underline, GraphicsUnit.Point);
                Font13 = new Font(FontFamily.GenericSansSerif, PlusFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font14 = new Font(FontFamily.GenericSansSerif, MediumFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font14Italic = new Font(FontFamily.GenericSansSerif, MediumFontSize, FontStyle.Italic, GraphicsUnit.Point);
                Font14Bold = new Font(FontFamily.GenericSansSerif, MediumFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font16 = new Font(FontFamily.GenericSansSerif, LargeFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font16Bold = new Font(FontFamily.GenericSansSerif, LargeFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font18 = new Font(FontFamily.GenericSansSerif, LargerFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font20Bold = new Font(FontFamily.GenericSansSerif, LargestFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font22Bold = new Font(FontFamily.GenericSansSerif, XLargeFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font22 = new Font(FontFamily.GenericSansSerif, XLargeFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font24 = new Font(FontFamily.GenericSansSerif, XLargerFontSize, FontStyle.Regular, GraphicsUnit.Point);
                Font24Bold = new Font(FontFamily.GenericSansSerif, XLargerFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font32 = new Font(FontFamily.GenericSansSerif, HugeFontSize, FontStyle.Regular, GraphicsUnit.Point);

                FixedFont10 = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular, GraphicsUnit.Pixel);
                FixedFont12 = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Regular, GraphicsUnit.Pixel);
			}
		}
	}
}
