/*
 * Reads the screen's logical DPI once, when the class is first touched, and scales sizes designed
 * at 96 DPI into screen pixels. The static constructor calls SetDpiAware before GetSystemDpi so
 * that GetDeviceCaps reports the real setting rather than the value Windows gives to non-aware
 * processes. Every GetScaled* overload multiplies by per-axis factors of DPI / 96, but only when
 * Scaled is set. Otherwise values pass through unchanged.
 */
using System;
using Zenvitor.WinAPI;
using System.Drawing;

namespace Zenvitor.ScreenCapture
{
    public static class DpiProcessor
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(DpiProcessor));

        /// <summary>
        /// Set only in GetSystemDpi. It stays false when the screen DC cannot be obtained and when
        /// the horizontal DPI is 96 or lower.
        /// </summary>
        public static bool Scaled { get; private set; }

        /// <summary>
        /// The default of 96 stays if GetDC fails, which leaves both factors at 1.
        /// </summary>
        private static float dpiX = 96;
        public static float DPIX { get { return dpiX; } }

        private static float dpiY = 96;
        public static float DPIY { get { return dpiY; } }

        /// <summary>
        /// Makes repeated SetDpiAware calls do nothing after the first.
        /// </summary>
        private static bool dpiAware = false;

        private static float dpiScaleFactorX = 1;
        public static float DpiScaleFactorX
        {
            get
            {
                return dpiScaleFactorX;
            }

            private set
            {
                dpiScaleFactorX = value;
            }
        }

        private static float dpiScaleFactorY = 1;
        public static float DpiScaleFactorY
        {
            get
            {
                return dpiScaleFactorY;
            }

            private set
            {
                dpiScaleFactorY = value;
            }
        }

        public static bool NeedDpiAdjust
        {
            get
            {
                // Compares the factors directly instead of reading Scaled, so at 72 DPI (factor
                // 0.75) this is true while Scaled is false.
                return DpiScaleFactorX != 1 || DpiScaleFactorY != 1;
            }
        }

        static DpiProcessor()
        {
            SetDpiAware();
            GetSystemDpi();
        }

        public static void SetDpiAware()
        {
            if (!dpiAware)
            {
                // SetProcessDPIAware is called only on OS major version 6 or later; on older
                // systems only the flag is set.
                if (Environment.OSVersion.Version.Major >= 6)
                    User32.SetProcessDPIAware();
                dpiAware = true;
            }
        }

        /// <summary>
        /// Divides by dpiX regardless of Scaled. At 120 DPI a size of 12 becomes 12 * 96 / 120 =
        /// 9.6. A false forScreen only adds a warning; the result is the same.
        /// </summary>
        public static float GetFixedFontSize(float originalEmFontSize, bool forScreen)
        {
            if (!forScreen)
                log.Warn("Getting fixed font size after dpi not for screen.");

            return (originalEmFontSize * 96f / dpiX);
        }

        /// <summary>
        /// The int result is truncated. At 144 DPI (factor 1.5), 7 becomes 10.5 and then 10. Any
        /// scaleXY other than X uses the Y factor.
        /// </summary>
        public static int GetScaledValue(int val, ScaleXY scaleXY = ScaleXY.X)
        {
            if (!Scaled)
            {
                return val;
            }

            if (scaleXY == ScaleXY.X)
            {
                return (int)(val * DpiScaleFactorX);
            }
            else
            {
                return (int)(val * DpiScaleFactorY);
            }
        }

        public static float GetScaledValue(float val, ScaleXY scaleXY = ScaleXY.X)
        {
            if (!Scaled)
            {
                return val;
            }

            if (scaleXY == ScaleXY.X)
            {
                return val * DpiScaleFactorX;
            }
            else
            {
                return val * DpiScaleFactorY;
            }                
        }

        public static Point GetScaledPoint(Point pt)
        {
            if (!Scaled)
            {
                return pt;
            }

            // Each coordinate is truncated separately after scaling.
            return new Point((int)(pt.X * DpiScaleFactorX), (int)(pt.Y * DpiScaleFactorY));
        }

        public static Point GetScaledPoint(int x, int y)
        {
            if (!Scaled)
            {
                return new Point(x, y);
            }

            return new Point((int)(x * DpiScaleFactorX), (int)(y * DpiScaleFactorY));
        }

        public static PointF GetScaledPointF(float x, float y)
        {
            if (!Scaled)
            {
                return new PointF(x, y);
            }

            return new PointF(x * DpiScaleFactorX, y * DpiScaleFactorY);
        }

        public static Size GetScaledSize(Size val)
        {
            if (!Scaled)
            {
                return val;
            }

            return new Size((int)(val.Width * DpiScaleFactorX), (int)(val.Height * DpiScaleFactorY));
        }

        public static Size GetScaledSize(int width, int height)
        {
            if (!Scaled)
            {
                return new Size(width, height);
            }

            return new Size((int)(width * DpiScaleFactorX), (int)(height * DpiScaleFactorY));
        }

        public static SizeF GetScaledSizeF(float width, float height)
        {
            if (!Scaled)
            {
                return new SizeF(width, height);
            }

            return new SizeF(width * DpiScaleFactorX, height * DpiScaleFactorY);
        }

        /// <summary>
        /// Left and right use the X factor; top and bottom use the Y factor.
        /// </summary>
        public static System.Windows.Forms.Padding GetScaledPadding(System.Windows.Forms.Padding val)
        {
            if (!Scaled)
            {
                return val;
            }

            return new System.Windows.Forms.Padding((int)(val.Left * DpiScaleFactorX), (int)(val.Top * DpiScaleFactorY),
                (int)(val.Right * DpiScaleFactorX), (int)(val.Bottom * DpiScaleFactorY));
        }

        public static System.Windows.Forms.Padding GetScaledPadding(int left, int top, int right, int bottom)
        {
            if (!Scaled)
            {
                return new System.Windows.Forms.Padding(left, top, right, bottom);
            }

            return new System.Windows.Forms.Padding((int)(left * DpiScaleFactorX), (int)(top * DpiScaleFactorY),
                (int)(right * DpiScaleFactorX), (int)(bottom * DpiScaleFactorY));
        }

        private static void GetSystemDpi()
        {
            // GetDC with a zero handle returns the whole screen's DC. The finally block releases
            // it even if GetDeviceCaps throws.
            IntPtr hsdc = User32.GetDC(IntPtr.Zero);
            if (hsdc != IntPtr.Zero)
            {
                try
                {
                    dpiX = User32.GetDeviceCaps(hsdc, (int)DeviceCap.LOGPIXELSX);
                    dpiY = User32.GetDeviceCaps(hsdc, (int)DeviceCap.LOGPIXELSY);

                    // At 120 DPI the factor is 120 / 96 = 1.25; at 96 DPI it is 1.
                    DpiScaleFactorX = dpiX / 96;
                    DpiScaleFactorY = dpiY / 96;

                    // Only the horizontal DPI decides whether scaling is applied at all.
                    Scaled = (dpiX > 96);
                }
                finally
                {
                    User32.ReleaseDC(IntPtr.Zero, hsdc);
                }
            }
        }
    }
}
