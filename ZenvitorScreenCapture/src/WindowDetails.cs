using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// One window on the screen, read from the window system when asked: title, class, window
    /// and client rectangles, and the way its content scrolls. The static part lists the current
    /// windows and keeps the program's own overlay windows out of every list.
    /// </summary>
    public class WindowDetails
    {
        /// <summary>
        /// How a scrolling capture moves through the window's content.
        /// </summary>
        public enum ScrollingType
        {
            Default,
            StandardScrollWindow,
            IE,
            Edge,
            Chrome,
            FireFox
        }

        private static readonly HashSet<IntPtr> ignoredHandles = new HashSet<IntPtr>();

        private string text;
        private string className;

        public IntPtr Handle { get; private set; }

        public IntPtr ParentHandle { get; set; }

        public WindowDetails(IntPtr hWnd)
        {
            Handle = hWnd;
        }

        public string Text
        {
            get
            {
                if (text == null)
                {
                    StringBuilder title = new StringBuilder(260, 260);
                    User32.GetWindowText(Handle, title, title.Capacity);
                    text = title.ToString();
                }
                return text;
            }
            set { text = value; }
        }

        public string ClassName
        {
            get
            {
                if (className == null)
                {
                    StringBuilder name = new StringBuilder(260, 260);
                    User32.GetClassName(Handle, name, name.Capacity);
                    className = name.ToString();
                }
                return className;
            }
        }

        public bool Visible
        {
            get { return User32.IsWindowVisible(Handle); }
        }

        /// <summary>
        /// The whole window in screen coordinates.
        /// </summary>
        public Rectangle WindowRectangle
        {
            get
            {
                RECT rect = new RECT();
                User32.GetWindowRect(Handle, ref rect);
                return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
            }
        }

        /// <summary>
        /// The client area in screen coordinates.
        /// </summary>
        public Rectangle ClientRectangle
        {
            get
            {
                RECT rect = new RECT();
                User32.GetClientRect(Handle, ref rect);
                POINT origin = new POINT();
                User32.ClientToScreen(Handle, ref origin);
                return new Rectangle(origin.X, origin.Y, rect.Right - rect.Left, rect.Bottom - rect.Top);
            }
        }

        public ScrollingType ScrollType
        {
            get
            {
                string name = ClassName;
                if (name.StartsWith("Chrome_"))
                {
                    return ScrollingType.Chrome;
                }
                if (name.StartsWith("Mozilla"))
                {
                    return ScrollingType.FireFox;
                }
                if (name == "IEFrame" || name == "Internet Explorer_Server")
                {
                    return ScrollingType.IE;
                }
                if (name == "ApplicationFrameWindow" || name == "Windows.UI.Core.CoreWindow")
                {
                    return ScrollingType.Edge;
                }
                SCROLLINFO scrollInfo = new SCROLLINFO();
                scrollInfo.cbSize = Marshal.SizeOf(scrollInfo);
                scrollInfo.fMask = (int)(ScrollInfoMask.SIF_RANGE | ScrollInfoMask.SIF_PAGE);
                if (User32.GetScrollInfo(Handle, (int)System.Windows.Forms.Orientation.Vertical, ref scrollInfo))
                {
                    return ScrollingType.StandardScrollWindow;
                }
                return ScrollingType.Default;
            }
        }

        public bool Contains(Point point)
        {
            return WindowRectangle.Contains(point);
        }

        public bool Equals(WindowDetails other)
        {
            return other != null && other.Handle == Handle;
        }

        /// <summary>
        /// The smallest child window containing the screen point, or this window when no child
        /// does; with visibleOnly, hidden children are passed over.
        /// </summary>
        public WindowDetails FindChildUnderPoint(Point point, bool visibleOnly = false)
        {
            WindowDetails found = this;
            int foundArea = int.MaxValue;
            foreach (WindowDetails child in new WindowsEnumerator().GetWindows(this).Items)
            {
                Rectangle rect = child.WindowRectangle;
                int area = rect.Width * rect.Height;
                if (area > 0 && area < foundArea && rect.Contains(point) && (!visibleOnly || child.Visible))
                {
                    found = child;
                    foundArea = area;
                }
            }
            return found;
        }

        /// <summary>
        /// The visible top-level windows, topmost first, after waiting delayMillis for the screen
        /// to settle.
        /// </summary>
        public static List<WindowDetails> GetCurrentWindowDetails(int delayMillis = 0)
        {
            if (delayMillis > 0)
            {
                Thread.Sleep(delayMillis);
            }
            List<WindowDetails> windows = new List<WindowDetails>();
            foreach (WindowDetails window in new WindowsEnumerator().GetWindows().Items)
            {
                Rectangle rect = window.WindowRectangle;
                if (window.Visible && rect.Width > 0 && rect.Height > 0)
                {
                    windows.Add(window);
                }
            }
            return windows;
        }

        /// <summary>
        /// The area of the open popup menus among the windows, or null when none is open.
        /// </summary>
        public static Region GetActiveMenuRegionFromWindows(List<WindowDetails> windows)
        {
            Region region = null;
            foreach (WindowDetails window in windows)
            {
                if (window.ClassName == "#32768")
                {
                    if (region == null)
                    {
                        region = new Region(window.WindowRectangle);
                    }
                    else
                    {
                        region.Union(window.WindowRectangle);
                    }
                }
            }
            return region;
        }

        public static void RegisterIgnoreHandle(IntPtr handle)
        {
            lock (ignoredHandles)
            {
                ignoredHandles.Add(handle);
            }
        }

        public static void UnregisterIgnoreHandle(IntPtr handle)
        {
            lock (ignoredHandles)
            {
                ignoredHandles.Remove(handle);
            }
        }

        public static bool IsIgnoredHandle(IntPtr handle)
        {
            lock (ignoredHandles)
            {
                return ignoredHandles.Contains(handle);
            }
        }

        /// <summary>
        /// A window is left out when it or the parent it was listed under is one of the program's
        /// ignored windows.
        /// </summary>
        public static bool IsIgnoredWindow(WindowDetails window)
        {
            return IsIgnoredHandle(window.Handle) || (window.ParentHandle != IntPtr.Zero && IsIgnoredHandle(window.ParentHandle));
        }
    }
}
