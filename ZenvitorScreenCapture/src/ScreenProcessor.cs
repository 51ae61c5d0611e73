/*
 * Answers geometry questions about the attached monitors from Screen.AllScreens.
 * GetAllScreenBounds merges every screen's bounds into one rectangle. The point and rectangle
 * converters use that rectangle's top-left corner to move between virtual-screen coordinates and
 * coordinates whose origin is that corner. Other helpers find a control's screen or working area,
 * falling back to the primary screen, or look a screen up by device name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.ScreenCapture
{
    public static class ScreenProcessor
    {
        private static ILog log = LogManager.GetLogger(typeof(ScreenProcessor));
        /// <summary>
        /// Compared with the current screen count to decide whether allScreenBounds can be reused;
        /// it starts at 0.
        /// </summary>
        private static int screenCount;
        private static Rectangle allScreenBounds;

        /// <summary>
        /// Read live from Screen.AllScreens on each call, unlike the cached fields.
        /// </summary>
        public static int ScreenCount
        {
            get
            {
                return Screen.AllScreens.Length;
            }
        }

        /// <summary>
        /// Logs the name, primary flag, left, top, width and height of each screen once, when the
        /// class is first used.
        /// </summary>
        static ScreenProcessor()
        {
            screenCount = 0;
            allScreenBounds = Rectangle.Empty;

            //log
            log.Info("Screen details:");
            foreach (var screen in Screen.AllScreens)
            {
                log.InfoFormat("Screen {0}, {1}, {2}-{3}-{4}-{5}", screen.DeviceName, screen.Primary , screen.Bounds.Left, screen.Bounds.Top, screen.Bounds.Width, screen.Bounds.Height);
            }
        }

        /// <summary>
        /// 获取多屏显示的显示区域
        /// </summary>
        /// <returns>多屏显示区域</returns>
        public static Rectangle GetAllScreenBounds()
        {
            // The stored rectangle is returned only when screenCount equals the current number of
            // screens and a rectangle has been stored.
            if (screenCount == Screen.AllScreens.Length && allScreenBounds != Rectangle.Empty)
            {
                return allScreenBounds;
            }

            // Growth starts from an empty rectangle at the origin, and each screen pushes an edge
            // outward. Screens at (-1920,0,1920,1080) and (0,0,2560,1440) give X -1920, Y 0, width
            // 4480 and height 1440.
            Rectangle rect = Rectangle.Empty;

            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.Bounds.Left < rect.Left)
                {
                    // The right edge is saved first, so moving X to the left keeps the right side
                    // in place.
                    int right = rect.Right;
                    rect.X = screen.Bounds.Left;
                    rect.Width = right - rect.X;
                }

                if (screen.Bounds.Top < rect.Top)
                {
                    int bottom = rect.Bottom;
                    rect.Y = screen.Bounds.Top;
                    rect.Height = bottom - rect.Y;
                }

                if (rect.Right < screen.Bounds.Right)
                {
                    rect.Width = screen.Bounds.Right - rect.Left;
                }

                if (rect.Bottom < screen.Bounds.Bottom)
                {
                    rect.Height = screen.Bounds.Bottom - rect.Top;
                }
            }

            allScreenBounds = rect;

            return allScreenBounds;
        }

        public static Rectangle GetControlInsideScreenBounds(Control ctrl, bool client)
        {
            // A null control, or one without a handle, uses the primary screen; when client is
            // set, the result is converted with AllScreenToClient.
            Rectangle r = ctrl == null || !ctrl.IsHandleCreated ? Screen.PrimaryScreen.Bounds : Screen.FromControl(ctrl).Bounds;
            return client ? AllScreenToClient(r) : r;
        }

        public static Rectangle GetControlInsideWorkingArea(Control ctrl)
        {
            return ctrl == null || !ctrl.IsHandleCreated ? Screen.PrimaryScreen.WorkingArea : Screen.FromControl(ctrl).WorkingArea;
        }

        /// <summary>
        /// Returns null for an empty name or when no screen matches.
        /// </summary>
        public static Screen GetScreenByDeviceName(String deviceName)
        {
            if (!String.IsNullOrEmpty(deviceName))
            {
                foreach (Screen screen in Screen.AllScreens)
                {
                    if (screen.DeviceName == deviceName)
                    {
                        return screen;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Convert virtual screen point to co-ordinates with all screens being client area.
        /// </summary>
        /// <param name="pt">Point in virtual-screen co-ordinates</param>
        /// <returns>Point in all-screens-as-client co-ordinates</returns>
        public static Point AllScreenToClient(Point pt)
        {
            Rectangle r = GetAllScreenBounds();
            // With the bounds above, (-1920, 100) becomes (0, 100). Point is a struct, so the
            // caller's value is unchanged.
            pt.Offset(-r.Left, -r.Top);
            return pt;
        }

        /// <summary>
        /// Convert all-screens-client point to virtual-screen co-ordinates.
        /// </summary>
        /// <param name="pt">Point in all-screens-as-client co-ordinates</param>
        /// <returns>Point in virtual-screen co-ordinates</returns>
        public static Point ClientToAllScreen(Point pt)
        {
            Rectangle r = GetAllScreenBounds();
            // Inverse of AllScreenToClient: with those bounds, (0, 100) maps back to (-1920, 100).
            pt.Offset(r.Left, r.Top);
            return pt;
        }

        /// <summary>
        /// Convert virtual screen rectangle to co-ordinates with all screens being client area.
        /// </summary>
        /// <param name="rect">Rectangle in virtual-screen co-ordinates</param>
        /// <returns>Rectangle in all-screens-as-client co-ordinates</returns>
        public static Rectangle AllScreenToClient(Rectangle rect)
        {
            Rectangle r = GetAllScreenBounds();
            rect.Offset(-r.Left, -r.Top);
            return rect;
        }

        /// <summary>
        /// Convert all-screens-client rectangle to virtual-screen co-ordinates.
        /// </summary>
        /// <param name="rect">Rectangle in all-screens-as-client co-ordinates</param>
        /// <returns>Rectangle in virtual-screen co-ordinates</returns>
        public static Rectangle ClientToAllScreen(Rectangle rect)
        {
            Rectangle r = GetAllScreenBounds();
            rect.Offset(r.Left, r.Top);
            return rect;
        }
    }
}
