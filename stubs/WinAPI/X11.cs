// Stand-in plumbing for the Windows API: the X server these machines have in place of Windows, reached through libX11.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Zenvitor.WinAPI
{
    /// <summary>
    /// One connection to the X display of its own (Mono WinForms keeps another), opened when this
    /// library loads. A background thread reads its events: the key grabs of the hotkeys and the
    /// root window properties that carry WM_COPYDATA texts from other processes. Window handles are
    /// X window ids; a Mono WinForms Control.Handle is the X id of the control's client window.
    /// </summary>
    internal static class X11
    {
        private const string Lib = "libX11.so.6";
        private const int KeyPress = 2, PropertyNotify = 28;
        private const int BadAccess = 10, IsViewable = 2;
        internal const string CopyDataPrefix = "_ZENVITOR_WM_COPYDATA_";

        internal static IntPtr Display;
        internal static IntPtr Root;
        private static readonly object Sync = new object();
        private static readonly ErrorHandler Trap = OnError;
        private static readonly IntPtr TrapPointer = Marshal.GetFunctionPointerForDelegate(Trap);
        private static IntPtr chained;
        private static int errorCode;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Open()
        {
            try
            {
                XInitThreads();
                Display = XOpenDisplay(IntPtr.Zero);
            }
            catch (DllNotFoundException)
            {
            }
            if (Display == IntPtr.Zero)
            {
                return;
            }
            Root = XDefaultRootWindow(Display);
            XSelectInput(Display, Root, (IntPtr)(1 << 22)); // PropertyChangeMask
            new Thread(Listen) { IsBackground = true, Name = "X11 events" }.Start();
        }

        /// <summary>
        /// Runs X requests with this connection's errors trapped; returns failed when there is no
        /// display or a request raised an X error (a window that does not exist, a key grabbed by
        /// another client), and sets the last error as Windows would.
        /// </summary>
        internal static T Call<T>(Func<T> request, T failed)
        {
            if (Display == IntPtr.Zero)
            {
                return failed;
            }
            lock (Sync)
            {
                errorCode = 0;
                IntPtr previous = XSetErrorHandler(Trap);
                if (previous != TrapPointer)
                {
                    chained = previous;
                }
                try
                {
                    T result = request();
                    XSync(Display, false);
                    if (errorCode == 0)
                    {
                        return result;
                    }
                    // ERROR_ACCESS_DENIED or ERROR_INVALID_WINDOW_HANDLE
                    Win32.SetLastError(errorCode == BadAccess ? 5u : 1400u);
                    return failed;
                }
                finally
                {
                    XSetErrorHandler(previous);
                }
            }
        }

        private static int OnError(IntPtr display, IntPtr error)
        {
            if (display == Display)
            {
                errorCode = Marshal.ReadByte(error, 4 * IntPtr.Size);
                return 0;
            }
            // Another connection's error (Mono's) goes to the handler it had.
            return chained == IntPtr.Zero ? 0 : Marshal.GetDelegateForFunctionPointer<ErrorHandler>(chained)(display, error);
        }

        private static void Listen()
        {
            IntPtr ev = Marshal.AllocHGlobal(24 * IntPtr.Size);
            while (true)
            {
                bool got;
                lock (Sync)
                {
                    got = XPending(Display) > 0;
                    if (got)
                    {
                        XNextEvent(Display, ev);
                    }
                }
                if (!got)
                {
                    Thread.Sleep(20);
                    continue;
                }
                try
                {
                    Dispatch(ev);
                }
                catch (InvalidOperationException)
                {
                    // The target window went away meanwhile; Windows drops such a message too.
                }
            }
        }

        private static void Dispatch(IntPtr ev)
        {
            int type = Marshal.ReadInt32(ev);
            if (type == KeyPress)
            {
                XInputEvent key = Marshal.PtrToStructure<XInputEvent>(ev);
                User32.HotKeyPressed((int)key.detail, key.state);
            }
            else if (type == PropertyNotify)
            {
                XPropertyEvent property = Marshal.PtrToStructure<XPropertyEvent>(ev);
                string name = Call(() => AtomName(property.atom), "");
                long hWnd;
                if (property.state == 0 && name.StartsWith(CopyDataPrefix, StringComparison.Ordinal)
                    && long.TryParse(name.Substring(CopyDataPrefix.Length), out hWnd) && MonoWindows.Owns((IntPtr)hWnd))
                {
                    string text = Call(() => ReadText(Root, property.atom, true), null);
                    if (text != null)
                    {
                        Win32.CopyDataArrived((IntPtr)hWnd, text);
                    }
                }
            }
        }

        #region helpers, each run inside Call

        internal static bool Attributes(IntPtr window, out XWindowAttributes attributes)
        {
            return XGetWindowAttributes(Display, window, out attributes) != 0;
        }

        internal static bool Exists(IntPtr window)
        {
            XWindowAttributes attributes;
            return Attributes(window, out attributes);
        }

        internal static bool IsVisible(IntPtr window)
        {
            XWindowAttributes attributes;
            return Attributes(window, out attributes) && attributes.map_state == IsViewable;
        }

        /// <summary>
        /// The window's rectangle in screen (root) coordinates, or Empty if it does not exist.
        /// </summary>
        internal static Rectangle Bounds(IntPtr window)
        {
            XWindowAttributes attributes;
            if (!Attributes(window, out attributes))
            {
                return Rectangle.Empty;
            }
            Point origin = ToScreen(window, Point.Empty);
            return new Rectangle(origin, new Size(attributes.width, attributes.height));
        }

        internal static Point ToScreen(IntPtr window, Point point)
        {
            int x, y;
            IntPtr child;
            XTranslateCoordinates(Display, window, Root, point.X, point.Y, out x, out y, out child);
            return new Point(x, y);
        }

        /// <summary>
        /// The direct children of a window, topmost first (XQueryTree lists them bottom first).
        /// </summary>
        internal static List<IntPtr> Children(IntPtr window)
        {
            IntPtr root, parent, children;
            int count;
            List<IntPtr> list = new List<IntPtr>();
            if (XQueryTree(Display, window, out root, out parent, out children, out count) == 0)
            {
                return list;
            }
            for (int i = count - 1; i >= 0; i--)
            {
                list.Add(Marshal.ReadIntPtr(children, i * IntPtr.Size));
            }
            if (children != IntPtr.Zero)
            {
                XFree(children);
            }
            return list;
        }

        /// <summary>
        /// The window's ancestor that is a child of the root window (the window itself if it is one).
        /// </summary>
        internal static IntPtr TopLevel(IntPtr window)
        {
            IntPtr root, parent, children;
            int count;
            while (XQueryTree(Display, window, out root, out parent, out children, out count) != 0)
            {
                if (children != IntPtr.Zero)
                {
                    XFree(children);
                }
                if (parent == Root || parent == IntPtr.Zero)
                {
                    break;
                }
                window = parent;
            }
            return window;
        }

        /// <summary>
        /// Sets the window's bounding shape to the rectangles (null: no shape, the whole window).
        /// </summary>
        internal static bool Shape(IntPtr window, RectangleF[] rects)
        {
            if (rects == null)
            {
                XShapeCombineMask(Display, window, 0, 0, 0, IntPtr.Zero, 0); // ShapeBounding, ShapeSet
                return true;
            }
            XRectangle[] shape = new XRectangle[rects.Length];
            for (int i = 0; i < rects.Length; i++)
            {
                Rectangle r = Rectangle.Round(rects[i]);
                shape[i] = new XRectangle { x = (short)r.X, y = (short)r.Y, width = (ushort)r.Width, height = (ushort)r.Height };
            }
            XShapeCombineRectangles(Display, window, 0, 0, 0, shape, shape.Length, 0, 0); // ShapeBounding, ShapeSet, Unsorted
            return true;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct XRectangle
        {
            public short x, y;
            public ushort width, height;
        }

        [DllImport("libXext.so.6")] private static extern void XShapeCombineRectangles(IntPtr display, IntPtr window, int kind, int x, int y, XRectangle[] rects, int count, int op, int ordering);
        [DllImport("libXext.so.6")] private static extern void XShapeCombineMask(IntPtr display, IntPtr window, int kind, int x, int y, IntPtr pixmap, int op);

        internal static string Title(IntPtr window)
        {
            string title = ReadText(window, XInternAtom(Display, "_NET_WM_NAME", false), false);
            IntPtr name;
            if (title == null && XFetchName(Display, window, out name) != 0 && name != IntPtr.Zero)
            {
                title = Marshal.PtrToStringAnsi(name);
                XFree(name);
            }
            return title ?? "";
        }

        /// <summary>
        /// The instance and class names of the window's WM_CLASS, which stand for a Windows class name.
        /// </summary>
        internal static string[] ClassNames(IntPtr window)
        {
            XClassHint hint;
            if (XGetClassHint(Display, window, out hint) == 0)
            {
                return new string[0];
            }
            string[] names = { Marshal.PtrToStringAnsi(hint.res_name), Marshal.PtrToStringAnsi(hint.res_class) };
            XFree(hint.res_name);
            XFree(hint.res_class);
            return names;
        }

        internal static string AtomName(IntPtr atom)
        {
            IntPtr name = XGetAtomName(Display, atom);
            string text = Marshal.PtrToStringAnsi(name);
            XFree(name);
            return text ?? "";
        }

        /// <summary>
        /// Whether the window's _NET_WM_WINDOW_TYPE names it a popup or drop-down menu.
        /// </summary>
        internal static bool IsMenu(IntPtr window)
        {
            IntPtr type, count, after, data;
            int format;
            if (XGetWindowProperty(Display, window, XInternAtom(Display, "_NET_WM_WINDOW_TYPE", false), IntPtr.Zero, (IntPtr)16, false, IntPtr.Zero,
                out type, out format, out count, out after, out data) != 0 || data == IntPtr.Zero)
            {
                return false;
            }
            bool menu = false;
            for (int i = 0; format == 32 && i < (int)count; i++)
            {
                string name = AtomName(Marshal.ReadIntPtr(data, i * IntPtr.Size));
                menu |= name == "_NET_WM_WINDOW_TYPE_POPUP_MENU" || name == "_NET_WM_WINDOW_TYPE_DROPDOWN_MENU";
            }
            XFree(data);
            return menu;
        }

        /// <summary>
        /// A text (8-bit, UTF-8) property of a window, or null if it has none.
        /// </summary>
        internal static string ReadText(IntPtr window, IntPtr property, bool delete)
        {
            IntPtr type, count, after, data;
            int format;
            if (XGetWindowProperty(Display, window, property, IntPtr.Zero, (IntPtr)65536, delete, IntPtr.Zero,
                out type, out format, out count, out after, out data) != 0 || data == IntPtr.Zero)
            {
                return null;
            }
            string text = null;
            if (format == 8 && type != IntPtr.Zero)
            {
                byte[] bytes = new byte[(int)count];
                Marshal.Copy(data, bytes, 0, bytes.Length);
                text = Encoding.UTF8.GetString(bytes);
            }
            XFree(data);
            return text;
        }

        internal static void WriteText(IntPtr window, string property, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            XChangeProperty(Display, window, XInternAtom(Display, property, false), XInternAtom(Display, "UTF8_STRING", false),
                8, 0 /* PropModeReplace */, bytes, bytes.Length);
        }

        /// <summary>
        /// The pointer position on the screen and the state of its buttons and the modifier keys.
        /// </summary>
        internal static Point Pointer(out uint mask)
        {
            IntPtr root, child;
            int x, y, winX, winY;
            XQueryPointer(Display, Root, out root, out child, out x, out y, out winX, out winY, out mask);
            return new Point(x, y);
        }

        /// <summary>
        /// Sends a mouse button press and/or release, at a point inside the window, to the window.
        /// </summary>
        internal static bool SendButton(IntPtr window, uint button, Point at, bool press, bool release)
        {
            Point onScreen = ToScreen(window, at);
            XInputEvent ev = new XInputEvent
            {
                display = Display, window = window, root = Root, x = at.X, y = at.Y,
                x_root = onScreen.X, y_root = onScreen.Y, detail = button, same_screen = 1
            };
            if (press)
            {
                ev.type = 4; // ButtonPress
                XSendEvent(Display, window, true, (IntPtr)(1 << 2), ref ev);
            }
            if (release)
            {
                ev.type = 5; // ButtonRelease
                ev.state = button <= 5 ? 1u << (int)(7 + button) : 0; // Button1Mask..Button5Mask: held until released
                XSendEvent(Display, window, true, (IntPtr)(1 << 3), ref ev);
            }
            return true;
        }

        #endregion

        #region libX11

        internal delegate int ErrorHandler(IntPtr display, IntPtr error);

        [StructLayout(LayoutKind.Sequential)]
        internal struct XWindowAttributes
        {
            public int x, y, width, height, border_width, depth;
            public IntPtr visual, root;
            public int c_class, bit_gravity, win_gravity, backing_store;
            public IntPtr backing_planes, backing_pixel;
            public int save_under;
            public IntPtr colormap;
            public int map_installed, map_state;
            public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
            public int override_redirect;
            public IntPtr screen;
        }

        /// <summary>
        /// XKeyEvent and XButtonEvent: detail is the keycode or the button.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct XInputEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display, window, root, subwindow, time;
            public int x, y, x_root, y_root;
            public uint state, detail;
            public int same_screen;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct XPropertyEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display, window, atom, time;
            public int state;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct XClassHint
        {
            public IntPtr res_name, res_class;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct XFixesCursorImage
        {
            public short x, y;
            public ushort width, height, xhot, yhot;
            public IntPtr cursor_serial, pixels, atom, name;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct XcursorImage
        {
            public uint version, size, width, height, xhot, yhot, delay;
            public IntPtr pixels;
        }

        [DllImport(Lib)] private static extern int XInitThreads();
        [DllImport(Lib)] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(Lib)] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(Lib)] private static extern IntPtr XSetErrorHandler(ErrorHandler handler);
        [DllImport(Lib)] private static extern IntPtr XSetErrorHandler(IntPtr handler);
        [DllImport(Lib)] private static extern int XSelectInput(IntPtr display, IntPtr window, IntPtr mask);
        [DllImport(Lib)] private static extern int XPending(IntPtr display);
        [DllImport(Lib)] private static extern int XNextEvent(IntPtr display, IntPtr ev);
        [DllImport(Lib)] private static extern int XSync(IntPtr display, bool discard);
        [DllImport(Lib)] internal static extern int XFree(IntPtr data);
        [DllImport(Lib)] internal static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(Lib)] private static extern IntPtr XGetAtomName(IntPtr display, IntPtr atom);
        [DllImport(Lib)] private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, out XWindowAttributes attributes);
        [DllImport(Lib)] private static extern bool XTranslateCoordinates(IntPtr display, IntPtr src, IntPtr dest, int x, int y, out int destX, out int destY, out IntPtr child);
        [DllImport(Lib)] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(Lib)] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport(Lib)] private static extern int XGetClassHint(IntPtr display, IntPtr window, out XClassHint hint);
        [DllImport(Lib)] private static extern int XGetWindowProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr offset, IntPtr length, bool delete, IntPtr reqType,
            out IntPtr type, out int format, out IntPtr count, out IntPtr bytesAfter, out IntPtr data);
        [DllImport(Lib)] private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, byte[] data, int count);
        [DllImport(Lib)] private static extern bool XQueryPointer(IntPtr display, IntPtr window, out IntPtr root, out IntPtr child, out int rootX, out int rootY, out int winX, out int winY, out uint mask);
        [DllImport(Lib)] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XInputEvent ev);
        [DllImport(Lib)] internal static extern int XWarpPointer(IntPtr display, IntPtr src, IntPtr dest, int srcX, int srcY, uint srcWidth, uint srcHeight, int destX, int destY);
        [DllImport(Lib)] internal static extern int XRaiseWindow(IntPtr display, IntPtr window);
        [DllImport(Lib)] internal static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport(Lib)] internal static extern int XGrabKey(IntPtr display, int keycode, uint modifiers, IntPtr window, bool ownerEvents, int pointerMode, int keyboardMode);
        [DllImport(Lib)] internal static extern int XUngrabKey(IntPtr display, int keycode, uint modifiers, IntPtr window);
        [DllImport(Lib)] internal static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport(Lib)] internal static extern int XQueryKeymap(IntPtr display, byte[] keys);
        [DllImport(Lib)] internal static extern IntPtr XGetDefault(IntPtr display, string program, string option);
        [DllImport("libXfixes.so.3")] internal static extern IntPtr XFixesGetCursorImage(IntPtr display);
        [DllImport("libXcursor.so.1")] internal static extern IntPtr XcursorImageCreate(int width, int height);
        [DllImport("libXcursor.so.1")] internal static extern IntPtr XcursorImageLoadCursor(IntPtr display, IntPtr image);
        [DllImport("libXcursor.so.1")] internal static extern void XcursorImageDestroy(IntPtr image);

        #endregion
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets the compiler emit the module initializer that opens the X connection (Mono runs it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
