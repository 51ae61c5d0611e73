/*
 * Converts System.Drawing colors to and from text in three formats: "HTML" (uppercase hex), "html"
 * (lowercase hex) and "RGB" (comma-separated decimals). The current choice is held in
 * PreferredFormat. It is loaded from AppConfig when the class is first used and written back to
 * AppConfig whenever it changes to another supported value. ColorToFormattedText and
 * ColorFromFormattedText pick the hex or RGB helpers by format name. The parsers signal failure by
 * returning false with Color.Empty, not by throwing.
 */
using System;
using System.Text.RegularExpressions;
using System.Drawing;

namespace Zenvitor.ScreenCapture
{
    public static class ColorValueProcessor
    {
        /// <summary>
        /// Names are compared case-sensitively, so "HTML" and "html" are separate entries that
        /// choose uppercase and lowercase hex.
        /// </summary>
        public static readonly string[] SupportedFormats = { "HTML", "html", "RGB" };

        static ColorValueProcessor()
        {
            // Static field initializers run before this body, so the "HTML" default is already
            // set. Going through the property means an unsupported configured value is ignored and
            // that default stays.
            PreferredFormat = AppConfig.EditColorTextFormat;
        }

        private static string preferredFormat = "HTML";

        public static string PreferredFormat
        {
            get { return ColorValueProcessor.preferredFormat; }
            set
            {
                // An unchanged or unsupported value leaves both the field and AppConfig untouched,
                // so AppConfig only ever receives names from SupportedFormats.
                if (ColorValueProcessor.preferredFormat != value && IsSupportedFormat(value))
                {
                    ColorValueProcessor.preferredFormat = value;
                    AppConfig.EditColorTextFormat = value;
                }
            }
        }

        public static bool IsSupportedFormat(string fmt)
        {
            foreach (string supfmt in SupportedFormats)
            {
                if (supfmt == fmt)
                    return true;                
            }

            return false;
        }

        /// <summary>
        /// An unknown format returns an empty string, and pounded only affects the hex formats.
        /// Example with R=255, G=10, B=0: "HTML" gives "FF0A00", "html" with pounded gives
        /// "#ff0a00", and "RGB" gives "255,10,0".
        /// </summary>
        public static string ColorToFormattedText(string fmt, Color color, bool pounded = false)
        {
            if (fmt == "HTML")
            {
                if (!pounded)
                {
                    return ColorToHex(color, true);
                }
                else
                {
                    return "#" + ColorToHex(color, true);
                }
            }
            else if (fmt == "html")
            {
                if (!pounded)
                {
                    return ColorToHex(color);
                }
                else
                {
                    return "#" + ColorToHex(color);
                }                    
            }
            else if (fmt == "RGB")
            {
                return ColorToRgb(color);
            }
            
            return "";
        }

        public static bool ColorFromFormattedText(string fmt, string text, out Color color)
        {
            color = Color.Empty;
            bool bConverted = false;

            // Both hex formats share one parser because hex digits parse in either case. An
            // unknown format leaves color as Color.Empty and returns false.
            if (fmt == "HTML")
            {
                bConverted = HexToColor(text, out color);
            }
            else if (fmt == "html")
            {
                bConverted = HexToColor(text, out color);
            }
            else if (fmt == "RGB")
            {
                bConverted = RgbToColor(text, out color);
            }

            return bConverted;
        }

        /// <summary>
        /// Alpha is dropped. Each channel is padded to two digits, so 10 becomes "a" and then "0a".
        /// </summary>
        public static string ColorToHex(Color color, bool upperCase = false)
        {
            try
            {
                string red = Convert.ToString(color.R, 16);
                if (red.Length == 1)
                    red = "0" + red;

                string green = Convert.ToString(color.G, 16);
                if (green.Length == 1)
                    green = "0" + green;

                string blue = Convert.ToString(color.B, 16);
                if (blue.Length == 1)
                    blue = "0" + blue;

                string hex = string.Format("{0}{1}{2}", red, green, blue);
                if (upperCase)
                {
                    return hex.ToUpper();
                }
                else
                {
                    return hex;
                }
            }
            catch { }

            return "";
        }

        public static bool HexToColor(string strHex, out Color color)
        {
            color = Color.Empty;

            // Only the first six characters are read and any tail is ignored. A non-hex digit
            // makes Convert.ToInt32 throw inside the try, which ends as false.
            if(string.IsNullOrEmpty(strHex) || strHex.Length < 6)
                return false;

            try
            {
                // The three-argument FromArgb gives an alpha of 255.
                color = Color.FromArgb(Convert.ToInt32(strHex.Substring(0, 2), 16),
                                        Convert.ToInt32(strHex.Substring(2, 2), 16),
                                        Convert.ToInt32(strHex.Substring(4, 2), 16));
                return true;
            }
            catch { }

            return false;
        }

        public static string ColorToRgb(Color color)
        {
            return string.Format("{0},{1},{2}", color.R, color.G, color.B);
        }

        public static bool RgbToColor(string strRgb, out Color color)
        {
            // Spaces are removed before the length check, so "255, 10, 0" becomes "255,10,0". The
            // accepted 5 to 11 characters span "0,0,0" to "255,255,255".
            strRgb = strRgb.Replace(" ", "");

            color = Color.Empty;

            if (string.IsNullOrEmpty(strRgb) || strRgb.Length < 5 || strRgb.Length > 11)
                return false;

            try
            {
                // The text must contain digits, a comma, digits, a comma and a digit somewhere
                // before any splitting is attempted.
                Regex regex = new Regex(@"\d+,\d+,\d", RegexOptions.Compiled);
                if (regex.Matches(strRgb).Count < 1)
                    return false;

                // The fields are split at the first and last comma. "1,2,3,4" leaves "2,3" as the
                // middle field, which fails TryParse. A channel above 255 makes FromArgb throw
                // ArgumentException, which is caught and returns false.
                int first = strRgb.IndexOf(',');
                int second = strRgb.LastIndexOf(',');

                int red, green, blue;
                if (int.TryParse(strRgb.Substring(0, first), out red)
                    && int.TryParse(strRgb.Substring(first + 1, second - first - 1), out green)
                    && int.TryParse(strRgb.Substring(second + 1), out blue))
                {
                    color = Color.FromArgb(red, green, blue);
                    return true;
                }
            }
            catch { }

            return false;
        }
    }
}
