using Zenvitor.ScreenCaptureImage;
using log4net;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Drawing
{
    /// <summary>
    /// Provides several custom cursors that is similar 
    /// to IxroRio.
    /// </summary>
    class CustomCursors
    {
        private static ILog log;

        #region Properties
        /// <summary>
        /// Gets cross cursor.
        /// </summary>
        public static Cursor Cross { get; private set; }

        /// <summary>
        /// Gets text cursor.
        /// </summary>
        public static Cursor Text { get; private set; }

        /// <summary>
        /// Get pen cursor.
        /// </summary>
        public static Cursor Pen { get; private set; }

        /// <summary>
        /// Gets fill cursor.
        /// </summary>
        public static Cursor Fill { get; private set; }

        /// <summary>
        /// Gets eraser cursor.
        /// </summary>
        public static Cursor Eraser { get; private set; }

        /// <summary>
        /// Gets highligher pen cursor.
        /// </summary>
        public static Cursor HighlighterPen { get; private set; }

        /// <summary>
        /// Gets small dot cursor.
        /// </summary>
        public static Cursor SmallDot { get; private set; }

        /// <summary>
        /// Gets mid dot cursor.
        /// </summary>
        public static Cursor MidDot { get; private set; }

        /// <summary>
        /// Gets large dot cursor.
        /// </summary>
        public static Cursor LargeDot { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes static fields.
        /// </summary>
        static CustomCursors()
        {
            // The logger must be set before the cursors load, because a failed load writes a
            // warning through it.
            log = LogManager.GetLogger(typeof(CustomCursors));
            LoadCustomCursors();
        }

        /// <summary>
        /// Only static members are exposed, so no instance is ever needed.
        /// </summary>
        private CustomCursors()
        {
        }
        #endregion

        /// <summary>
        /// Loads all custom cursors.
        /// </summary>
        private static void LoadCustomCursors()
        {
            // Cursors are 32x32 pixels, and the hotspot is given in pixels from the top-left
            // corner. 16,16 puts the active point at the centre, which suits the cross, text and
            // dot cursors.
            Cross = CreateCursor(Properties.Resources.cursor_szj, 32, 16, 16);
            Text = CreateCursor(Properties.Resources.cursor_text, 32, 16, 16);
            // 4,28 puts the active point near the lower-left corner, where the tip of the pen,
            // eraser and highlighter is drawn.
            Pen = CreateCursor(Properties.Resources.cursor_pen, 32, 4, 28);
            // The fill cursor's active point sits higher than the pen's, at y = 21.
            Fill = CreateCursor(Properties.Resources.cursor_fill, 32, 4, 21);
            Eraser = CreateCursor(Properties.Resources.cursor_eraser, 32, 4, 28);
            HighlighterPen = CreateCursor(Properties.Resources.cursor_highlighterpen, 32, 4, 28);

            SmallDot = CreateCursor(Properties.Resources.cursor_small, 32, 16, 16);
            MidDot = CreateCursor(Properties.Resources.cursor_mid, 32, 16, 16);
            LargeDot = CreateCursor(Properties.Resources.cursor_large, 32, 16, 16);
        }

        /// <summary>
        /// Creates a cursor by bitmap.
        /// </summary>
        private static Cursor CreateCursor(Bitmap cursorBmp, int width, int xHotspot, int yHotspot)
        {
            try
            {
                // The mask is square and fully transparent. It matches the colour bitmap's
                // resolution so the two line up.
                using (Bitmap maskbitmap = ImageOperator.CreateEmptyBitmap(
                    width, width, 
                    PixelFormat.Format32bppArgb, Color.Transparent,
                    cursorBmp.HorizontalResolution, cursorBmp.VerticalResolution))
                {
                    Zenvitor.WinAPI.IconInfo tmp = new Zenvitor.WinAPI.IconInfo();

                    tmp.xHotspot = xHotspot;

                    tmp.yHotspot = yHotspot;

                    // False makes Windows build a cursor rather than an icon. Icons ignore the
                    // hotspot and use the centre.
                    tmp.fIcon = false;

                    tmp.hbmMask = maskbitmap.GetHbitmap();

                    tmp.hbmColor = cursorBmp.GetHbitmap();

                    // If any step throws, this property stays null. Callers must allow for a
                    // missing cursor.
                    var hIcon = Zenvitor.WinAPI.User32.CreateIconIndirect(ref tmp);

                    Zenvitor.WinAPI.GDI32.DeleteObject(tmp.hbmMask);

                    Zenvitor.WinAPI.GDI32.DeleteObject(tmp.hbmColor);

                    return new Cursor(hIcon);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the other cursors still load.
                log.Warn(@"Failed to load custom cursor, " + ex.Message);
                return null;
            }
        }
    }
}
