/*
 * Creates capture objects and takes the raw screen pictures they use. CaptureFactory picks one
 * concrete ICapture for a CaptureMode. CaptureHandler reads pixels through ScreenCaptor. It can
 * draw the cursor icon onto the bitmap, then wraps the bitmap in a CaptureSurface.
 * CaptureArguments carries the caller's options into a capture. Both handler methods return null
 * when no bitmap was taken, so callers must check for null.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.Drawing;
using log4net;
using Zenvitor.ScreenCapture.Drawing.Filters;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Options for one capture. Because this is a struct, each capture that stores it keeps its own
    /// copy, so later changes by the caller don't reach that capture.
    /// </summary>
    public struct CaptureArguments
    {
        // Whether display cursors.
        public bool IncludeCursor { get; set; }
        // Whether open edit window after capturing.
        public bool EnableEdit { get; set; }
        // Set this when use "SpecialShapeCapture" mode.
        public SpecialCaptureShape Shape { get; set; }
    }

    /// <summary>
    /// Turns a CaptureMode into a new capture object on each call. The private constructor below
    /// means the class is only used through its static method.
    /// </summary>
    public class CaptureFactory
    {
        public static ICapture CreateCapture(CaptureMode mode)
        {
            ICapture capture = null;

            switch (mode)
            {
                case CaptureMode.FullScreen:
                    capture = new FullScreenCapture();
                    break;
                case CaptureMode.Window:
                    capture = new WindowCapture();
                    break;
                case CaptureMode.FixedRectangle:
                    capture = new FixedRectangleCapture();
                    break;
                case CaptureMode.Menu:
                    capture = new MenuCapture();
                    break;
                case CaptureMode.FreeHand:
                    capture = new FreeHandCapture();
                    break;
                case CaptureMode.SpecialShape:
                    capture = new SpecialShapeCapture();
                    break;
                case CaptureMode.Polygon:
                    capture = new PolygonCapture();
                    break;
                case CaptureMode.Url:
                    capture = new UrlCapture();
                    break;
                case CaptureMode.ScrollWindow:
                    capture = new ScrollWindowCapture();
                    break;
                case CaptureMode.Splice:
                    capture = new SpliceCapture();
                    break;
                // Any value not listed above falls back to AllInOneCapture, including a number
                // cast to the enum that matches no member, so this method never returns null.
                default:
                    capture = new AllInOneCapture();
                    break;
            }

            return capture;
        }

        private CaptureFactory() { }
    }

    public sealed class CaptureHandler
    {
        private static ILog log = LogManager.GetLogger(typeof(CaptureHandler));
        
        /// <summary>
        /// The cursor is drawn at its raw location with no offset, which matches the bitmap only
        /// when both use the same origin. If the cursor can't be read, the error is logged and the
        /// image is still returned without a cursor.
        /// </summary>
        public static CaptureSurface CaptureFullScreen(bool captureCursor)
        {
            Bitmap capturedImage = ScreenCaptor.CaptureAllFullScreen();

            if (capturedImage != null)
            {
                if (captureCursor)
                {
                    Point cursorLocation = ScreenCaptor.GetCursorLocation();
                    Icon cursorIcon = ScreenCaptor.CaptureCursor();
                    // A null icon or one with zero width or height is skipped instead of drawn.
                    if (cursorIcon != null && cursorIcon.Width > 0 && cursorIcon.Height > 0)
                    {
                        using (Graphics brush = Graphics.FromImage(capturedImage))
                        {
                            brush.DrawIcon(cursorIcon, new Rectangle(cursorLocation, cursorIcon.Size));
                        }
                    }
                    else
                    {
                        log.Error("Failed to capture cursor.");
                    }
                }

                return new CaptureSurface(capturedImage);
            }
            
            return null;
        }

        /// <summary>
        /// Unlike the full-screen path, the cursor is drawn only when it lies inside rect. For rect
        /// (100,100,50,50), a cursor at (10,10) is left out.
        /// </summary>
        public static CaptureSurface CaptureRectangle(Rectangle rect, bool captureCursor)
        {
            // Not allow to capture a empty rect!
            if (rect.Width > 0 && rect.Height > 0)
            {
                Bitmap capturedImage = ScreenCaptor.CaptureRectangle(rect);
                if (capturedImage != null)
                {
                    Point cursorLocation = ScreenCaptor.GetCursorLocation();
                    // Contains tests screen coordinates against rect, so the test and the offset
                    // drawing below both use screen space.
                    if (captureCursor && rect.Contains(cursorLocation))
                    {                 
                        Icon cursorIcon = ScreenCaptor.CaptureCursor();
                        if (cursorIcon != null && cursorIcon.Width > 0 && cursorIcon.Height > 0)
                        {
                            using (Graphics brush = Graphics.FromImage(capturedImage))
                            {
                                // The cursor is drawn at its screen coordinates offset by
                                // rect.X and rect.Y, so for a rectangle not at the origin the
                                // drawn spot matches the screen spot.
                                brush.DrawIcon(cursorIcon, new Rectangle(cursorLocation.X - rect.X, cursorLocation.Y - rect.Y, cursorIcon.Width, cursorIcon.Height));
                            }
                        }
                        else
                        {
                            log.Error("Failed to capture cursor.");
                        }
                    }

                    return new CaptureSurface(capturedImage);
                }
            }
            return null;
        }
    }
}
