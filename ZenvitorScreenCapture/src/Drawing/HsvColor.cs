using System;
using System.Drawing;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// A colour as hue (0-360), saturation (0-100) and value (0-100), as the colour palette shows it.
    /// </summary>
    public struct HsvColor
    {
        public HsvColor(int hue, int saturation, int value)
        {
            Hue = hue;
            Saturation = saturation;
            Value = value;
        }

        public int Hue { get; }
        public int Saturation { get; }
        public int Value { get; }

        public static HsvColor FromColor(Color color)
        {
            int max = Math.Max(color.R, Math.Max(color.G, color.B));
            int min = Math.Min(color.R, Math.Min(color.G, color.B));
            int delta = max - min;
            double hue = 0;
            if (delta > 0)
            {
                if (max == color.R)
                    hue = 60.0 * (color.G - color.B) / delta;
                else if (max == color.G)
                    hue = 60.0 * (color.B - color.R) / delta + 120;
                else
                    hue = 60.0 * (color.R - color.G) / delta + 240;
                if (hue < 0)
                    hue += 360;
            }
            return new HsvColor((int)Math.Round(hue) % 360,
                max == 0 ? 0 : (int)Math.Round(100.0 * delta / max),
                (int)Math.Round(100.0 * max / 255));
        }

        public Color ToColor()
        {
            double v = Value / 100.0 * 255;
            double c = v * Saturation / 100.0;
            double h = (Hue % 360) / 60.0;
            double x = c * (1 - Math.Abs(h % 2 - 1));
            double m = v - c;
            double r = 0, g = 0, b = 0;
            switch ((int)h)
            {
                case 0: r = c; g = x; break;
                case 1: r = x; g = c; break;
                case 2: g = c; b = x; break;
                case 3: g = x; b = c; break;
                case 4: r = x; b = c; break;
                default: r = c; b = x; break;
            }
            return Color.FromArgb((int)Math.Round(r + m), (int)Math.Round(g + m), (int)Math.Round(b + m));
        }
    }
}
