// Stand-in for the User32 class of the maker's Windows API library (Zenvitor.WinAPI): windows, pointer, keys and hotkeys come from the X server.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Zenvitor.WinAPI.Enums;

namespace Zenvitor.WinAPI
{
    public static class User32
    {
        private const int WM_HOTKEY = 0x0312;
        private const uint ShiftMask = 1, LockMask = 2, ControlMask = 4, Mod1Mask = 8, Mod2Mask = 16, Mod4Mask = 64;
        private const uint Button1Mask = 1 << 8, Button2Mask = 1 << 9, Button3Mask = 1 << 10;

        private class HotKey
        {
            public IntPtr Window;
            public int Id;
            public int KeyCode;
            public uint Mask;
            public uint Modifiers;
            public uint Vk;
        }

        private static readonly List<HotKey> hotKeys = new List<HotKey>();
        private static readonly Dictionary<IntPtr, PaintEventArgs> paints = new Dictionary<IntPtr, PaintEventArgs>();
        private static SafeIconHandle currentCursor;

        #region windows

        /// <summary>
        /// Calls the callback for every descendant of the window, topmost first and each window
        /// before its own children, until it returns 0; for IntPtr.Zero, every top-level window (root child).
        /// </summary>
        public static bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, int lParam)
        {
            List<IntPtr> windows = X11.Call(() =>
            {
                List<IntPtr> list = new List<IntPtr>();
                if (hWndParent == IntPtr.Zero)
                {
                    list.AddRange(X11.Children(X11.Root));
                }
                else
                {
                    AddDescendants(hWndParent, list);
                }
                return list;
            }, null);
            if (windows == null)
            {
                return false;
            }
            foreach (IntPtr window in windows)
            {
                if (lpEnumFunc(window, lParam) == 0)
                {
                    break;
                }
            }
            return true;
        }

        private static void AddDescendants(IntPtr window, List<IntPtr> list)
        {
            foreach (IntPtr child in X11.Children(window))
            {
                list.Add(child);
                AddDescendants(child, list);
            }
        }

        /// <summary>
        /// The first child after hWndChildAfter whose WM_CLASS names (standing for the class name)
        /// and title match the ones given; null matches any.
        /// </summary>
        public static IntPtr FindWindowEx(IntPtr hWndParent, IntPtr hWndChildAfter, string lpszClass, string lpszWindow)
        {
            return X11.Call(() =>
            {
                List<IntPtr> children = X11.Children(hWndParent == IntPtr.Zero ? X11.Root : hWndParent);
                for (int i = children.IndexOf(hWndChildAfter) + 1; i < children.Count; i++)
                {
                    if ((lpszClass == null || Array.IndexOf(X11.ClassNames(children[i]), lpszClass) >= 0)
                        && (lpszWindow == null || X11.Title(children[i]) == lpszWindow))
                    {
                        return children[i];
                    }
                }
                return IntPtr.Zero;
            }, IntPtr.Zero);
        }

        /// <summary>
        /// The class part of the window's WM_CLASS (standing for the class name), or "" without one;
        /// a window that X knows as a menu gets Windows' menu class "#32768".
        /// </summary>
        public static int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount)
        {
            string[] names = X11.Call(() => X11.ClassNames(hWnd), new string[0]);
            string name = X11.Call(() => X11.IsMenu(hWnd), false) ? "#32768" : names.Length > 1 ? names[1] : "";
            lpClassName.Length = 0;
            lpClassName.Append(name.Length < nMaxCount ? name : name.Substring(0, Math.Max(0, nMaxCount - 1)));
            return lpClassName.Length;
        }

        public static int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount)
        {
            Control control = Control.FromHandle(hWnd);
            string text = control != null ? control.Text : X11.Call(() => X11.Title(hWnd), "");
            if (nMaxCount <= 0)
            {
                return 0;
            }
            lpString.Length = 0;
            lpString.Append(text.Length < nMaxCount ? text : text.Substring(0, nMaxCount - 1));
            return lpString.Length;
        }

        public static bool IsWindowVisible(IntPtr hWnd)
        {
            return X11.Call(() => X11.IsVisible(hWnd), false);
        }

        public static bool GetWindowRect(IntPtr hWnd, ref RECT lpRect)
        {
            Rectangle bounds = X11.Call(() => X11.Bounds(hWnd), Rectangle.Empty);
            if (bounds.IsEmpty)
            {
                return false;
            }
            lpRect = RECT.FromRectangle(bounds);
            return true;
        }

        public static bool GetClientRect(IntPtr hWnd, ref RECT lpRect)
        {
            Rectangle bounds = X11.Call(() => X11.Bounds(hWnd), Rectangle.Empty);
            if (bounds.IsEmpty)
            {
                return false;
            }
            lpRect = RECT.FromRectangle(new Rectangle(Point.Empty, bounds.Size));
            return true;
        }

        public static bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint)
        {
            Point point = new Point(lpPoint.X, lpPoint.Y);
            if (!X11.Call(() => { point = X11.ToScreen(hWnd, point); return true; }, false))
            {
                return false;
            }
            lpPoint = new POINT(point);
            return true;
        }

        /// <summary>
        /// Shapes the window to the region (IntPtr.Zero: the whole window again) and takes the
        /// region handle over as Windows does: the top-level X window gets the region's rectangles
        /// as its bounding shape, so the rest of it shows what lies beneath and lets clicks through.
        /// </summary>
        public static int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw)
        {
            RectangleF[] scans = null;
            if (hRgn != IntPtr.Zero)
            {
                using (Region region = Region.FromHrgn(hRgn))
                using (System.Drawing.Drawing2D.Matrix identity = new System.Drawing.Drawing2D.Matrix())
                {
                    scans = region.GetRegionScans(identity);
                    region.ReleaseHrgn(hRgn);
                }
            }
            return X11.Call(() => X11.Shape(X11.TopLevel(hWnd), scans) ? 1 : 0, 0);
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            return X11.Call(() =>
            {
                X11.XRaiseWindow(X11.Display, X11.TopLevel(hWnd));
                X11.XSetInputFocus(X11.Display, hWnd, 2 /* RevertToParent */, IntPtr.Zero);
                return true;
            }, false);
        }

        /// <summary>
        /// X keeps no scroll bar state for a window.
        /// </summary>
        public static bool GetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi)
        {
            Win32.SetLastError(1447); // ERROR_NO_SCROLLBARS
            return false;
        }

        #endregion

        #region messages

        /// <summary>
        /// A window of this process runs the message through its procedure. Another program's X
        /// window gets the mouse messages as X button events (wheel: buttons 4 to 7); the other
        /// messages have no X counterpart and give 0.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, WindowsMessages msg, IntPtr wParam, IntPtr lParam)
        {
            if (MonoWindows.Owns(hWnd))
            {
                return MonoWindows.Send(hWnd, (int)msg, wParam, lParam);
            }
            SendButtons(hWnd, msg, wParam, lParam);
            return IntPtr.Zero;
        }

        public static bool PostMessage(IntPtr hWnd, WindowsMessages msg, IntPtr wParam, IntPtr lParam)
        {
            return MonoWindows.Owns(hWnd) ? MonoWindows.Post(hWnd, (int)msg, wParam, lParam) : SendButtons(hWnd, msg, wParam, lParam);
        }

        private static bool SendButtons(IntPtr hWnd, WindowsMessages msg, IntPtr wParam, IntPtr lParam)
        {
            int word = (int)(long)lParam;
            Point at = new Point((short)word, (short)(word >> 16));
            uint button;
            switch (msg)
            {
                case WindowsMessages.WM_MOUSEWHEEL:
                    // The wheel message carries a screen point and the turn in wParam's high word.
                    button = (short)((long)wParam >> 16) > 0 ? 4u : 5u;
                    return X11.Call(() => X11.SendButton(hWnd, button, at - (Size)X11.Bounds(hWnd).Location, true, true), false);
                case WindowsMessages.WM_VSCROLL:
                case WindowsMessages.WM_HSCROLL:
                    button = (msg == WindowsMessages.WM_VSCROLL ? 4u : 6u) + ((int)wParam == (int)ScrollBarCommands.SB_LINEDOWN ? 1u : 0u);
                    return X11.Call(() =>
                    {
                        Rectangle bounds = X11.Bounds(hWnd);
                        return X11.SendButton(hWnd, button, new Point(bounds.Width / 2, bounds.Height / 2), true, true);
                    }, false);
                case WindowsMessages.LBUTTONDOWN:
                case WindowsMessages.LBUTTONUP:
                    bool down = msg == WindowsMessages.LBUTTONDOWN;
                    return X11.Call(() => X11.SendButton(hWnd, 1, at, down, !down), false);
                default:
                    return false;
            }
        }

        #endregion

        #region painting

        /// <summary>
        /// Works on the windows of this process: validates the update region as Mono's own painting
        /// does and gives a DC of the window; rcPaint is the region's bounds.
        /// </summary>
        public static IntPtr BeginPaint(IntPtr hwnd, ref PAINTSTRUCT lpPaint)
        {
            if (!MonoWindows.Owns(hwnd))
            {
                return IntPtr.Zero;
            }
            PaintEventArgs paint = MonoWindows.PaintEventStart(hwnd);
            lock (paints)
            {
                paints[hwnd] = paint;
            }
            lpPaint.rcPaint = RECT.FromRectangle(paint.ClipRectangle);
            lpPaint.hdc = GetDC(hwnd);
            return lpPaint.hdc;
        }

        public static bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT lpPaint)
        {
            PaintEventArgs paint;
            lock (paints)
            {
                if (!paints.TryGetValue(hWnd, out paint))
                {
                    return false;
                }
                paints.Remove(hWnd);
            }
            MonoWindows.PaintEventEnd(hWnd, paint);
            ReleaseDC(hWnd, lpPaint.hdc);
            return true;
        }

        /// <summary>
        /// Between BeginPaint and EndPaint the region is already valid; elsewhere Mono offers no
        /// partial validation, so this only tells whether the window is one of this process.
        /// </summary>
        public static bool ValidateRect(IntPtr hWnd, ref RECT lpRect)
        {
            return MonoWindows.Owns(hWnd);
        }

        public static bool HideCaret(IntPtr hWnd)
        {
            if (!MonoWindows.Owns(hWnd))
            {
                return false;
            }
            MonoWindows.CaretVisible(hWnd, false);
            return true;
        }

        #endregion

        #region device contexts

        /// <summary>
        /// A DC of the window (IntPtr.Zero: the screen); zero if there is no such window.
        /// </summary>
        public static IntPtr GetDC(IntPtr hWnd)
        {
            IntPtr window = hWnd == IntPtr.Zero ? X11.Root : hWnd;
            return X11.Call(() => X11.Exists(window), false) ? DeviceContext.Create(window) : IntPtr.Zero;
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            return DeviceContext.Delete(hDC) ? 1 : 0;
        }

        /// <summary>
        /// LOGPIXELSX/Y: the logical DPI of the X screen, its Xft.dpi resource (X programs take 96
        /// without one, as Windows does). Other capabilities are not kept and give 0.
        /// </summary>
        public static int GetDeviceCaps(IntPtr hdc, int nIndex)
        {
            if (DeviceContext.From(hdc) == null || (nIndex != (int)DeviceCap.LOGPIXELSX && nIndex != (int)DeviceCap.LOGPIXELSY))
            {
                return 0;
            }
            string dpi = X11.Call(() => Marshal.PtrToStringAnsi(X11.XGetDefault(X11.Display, "Xft", "dpi")), null);
            double value;
            return double.TryParse(dpi, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? (int)Math.Round(value) : 96;
        }

        /// <summary>
        /// X does not scale the pixels of programs that do not ask, so every process is DPI-aware.
        /// </summary>
        public static bool SetProcessDPIAware()
        {
            return true;
        }

        #endregion

        #region cursor and keys

        public static bool GetCursorPos(ref Point lpPoint)
        {
            uint mask = 0;
            Point point = Point.Empty;
            if (!X11.Call(() => { point = X11.Pointer(out mask); return true; }, false))
            {
                return false;
            }
            lpPoint = point;
            return true;
        }

        public static bool GetPhysicalCursorPos(ref POINT lpPoint)
        {
            Point point = Point.Empty;
            if (!GetCursorPos(ref point))
            {
                return false;
            }
            lpPoint = new POINT(point);
            return true;
        }

        public static bool SetCursorPos(int X, int Y)
        {
            return X11.Call(() => X11.XWarpPointer(X11.Display, IntPtr.Zero, X11.Root, 0, 0, 0, 0, X, Y) != 0, false);
        }

        /// <summary>
        /// Negative while the mouse button or key is down.
        /// </summary>
        public static short GetKeyState(int nVirtKey)
        {
            uint button = nVirtKey == 1 ? Button1Mask : nVirtKey == 2 ? Button3Mask : nVirtKey == 4 ? Button2Mask : 0;
            bool down = X11.Call(() =>
            {
                uint mask;
                X11.Pointer(out mask);
                if (button != 0)
                {
                    return (mask & button) != 0;
                }
                int keyCode = X11.XKeysymToKeycode(X11.Display, (IntPtr)KeySym(nVirtKey));
                byte[] keys = new byte[32];
                X11.XQueryKeymap(X11.Display, keys);
                return keyCode != 0 && (keys[keyCode / 8] & (1 << (keyCode % 8))) != 0;
            }, false);
            return down ? short.MinValue : (short)0;
        }

        /// <summary>
        /// The pointer's current image from the XFIXES extension; hCursor is its handle until the
        /// next call.
        /// </summary>
        public static bool GetCursorInfo(out CursorInfo pci)
        {
            pci = new CursorInfo { cbSize = Marshal.SizeOf(typeof(CursorInfo)) };
            SafeIconHandle cursor;
            try
            {
                cursor = X11.Call(() => ReadCursorImage(), null);
            }
            catch (DllNotFoundException)
            {
                cursor = null;
            }
            if (cursor == null)
            {
                return false;
            }
            if (currentCursor != null)
            {
                currentCursor.Dispose();
            }
            currentCursor = cursor;
            pci.flags = 1; // CURSOR_SHOWING
            pci.hCursor = cursor.DangerousGetHandle();
            return true;
        }

        private static SafeIconHandle ReadCursorImage()
        {
            IntPtr pointer = X11.XFixesGetCursorImage(X11.Display);
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            X11.XFixesCursorImage image = Marshal.PtrToStructure<X11.XFixesCursorImage>(pointer);
            Bitmap bitmap = new Bitmap(image.width, image.height, PixelFormat.Format32bppPArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, image.width, image.height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            for (int i = 0; i < image.width * image.height; i++)
            {
                // Each pixel is premultiplied ARGB in an unsigned long.
                Marshal.WriteInt32(data.Scan0, (i / image.width) * data.Stride + (i % image.width) * 4, (int)(long)Marshal.ReadIntPtr(image.pixels, i * IntPtr.Size));
            }
            bitmap.UnlockBits(data);
            X11.XFree(pointer);
            return new SafeIconHandle(bitmap, new Point(image.xhot, image.yhot));
        }

        /// <summary>
        /// A copy of the cursor that GetCursorInfo gave last; an invalid handle for any other.
        /// </summary>
        public static SafeIconHandle CopyIcon(IntPtr hIcon)
        {
            SafeIconHandle cursor = currentCursor;
            if (cursor == null || cursor.IsClosed || hIcon != cursor.DangerousGetHandle())
            {
                return new SafeIconHandle(null, Point.Empty);
            }
            return new SafeIconHandle((Bitmap)cursor.Bitmap.Clone(), cursor.HotSpot);
        }

        /// <summary>
        /// hbmColor is a new bitmap of the image (free it with GDI32.DeleteObject); X cursors carry
        /// their transparency in it, so there is no mask.
        /// </summary>
        public static bool GetIconInfo(SafeIconHandle hIcon, out IconInfo piconinfo)
        {
            piconinfo = new IconInfo();
            if (hIcon.IsInvalid || hIcon.IsClosed)
            {
                return false;
            }
            piconinfo.xHotspot = hIcon.HotSpot.X;
            piconinfo.yHotspot = hIcon.HotSpot.Y;
            piconinfo.hbmColor = hIcon.Bitmap.GetHbitmap(Color.Transparent);
            return true;
        }

        /// <summary>
        /// An X cursor (Xcursor ARGB image) from the colour bitmap and hot spot; its handle is the
        /// X cursor id that Mono's Cursor(IntPtr) expects. The colour's alpha stands for the mask.
        /// </summary>
        public static IntPtr CreateIconIndirect(ref IconInfo icon)
        {
            IconInfo info = icon;
            using (Bitmap color = Image.FromHbitmap(info.hbmColor))
            {
                try
                {
                    return X11.Call(() =>
                    {
                        IntPtr pointer = X11.XcursorImageCreate(color.Width, color.Height);
                        X11.XcursorImage image = Marshal.PtrToStructure<X11.XcursorImage>(pointer);
                        image.xhot = (uint)info.xHotspot;
                        image.yhot = (uint)info.yHotspot;
                        Marshal.StructureToPtr(image, pointer, false);
                        for (int y = 0; y < color.Height; y++)
                        {
                            for (int x = 0; x < color.Width; x++)
                            {
                                Color c = color.GetPixel(x, y);
                                int premultiplied = c.A << 24 | (c.R * c.A / 255) << 16 | (c.G * c.A / 255) << 8 | (c.B * c.A / 255);
                                Marshal.WriteInt32(image.pixels, (y * color.Width + x) * 4, premultiplied);
                            }
                        }
                        IntPtr cursor = X11.XcursorImageLoadCursor(X11.Display, pointer);
                        X11.XcursorImageDestroy(pointer);
                        return cursor;
                    }, IntPtr.Zero);
                }
                catch (DllNotFoundException)
                {
                    return IntPtr.Zero;
                }
            }
        }

        #endregion

        #region hotkeys

        /// <summary>
        /// Grabs the key with its modifiers on the X root window (also with Caps Lock and Num Lock
        /// on); a press is posted to the window as WM_HOTKEY. Fails, as on Windows, when another
        /// hotkey or another X client holds the key, or the key has no X key code.
        /// </summary>
        public static bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk)
        {
            uint mask = ((fsModifiers & (uint)HotKeyModifiers.MOD_ALT) != 0 ? Mod1Mask : 0)
                | ((fsModifiers & (uint)HotKeyModifiers.MOD_CONTROL) != 0 ? ControlMask : 0)
                | ((fsModifiers & (uint)HotKeyModifiers.MOD_SHIFT) != 0 ? ShiftMask : 0)
                | ((fsModifiers & (uint)HotKeyModifiers.MOD_WIN) != 0 ? Mod4Mask : 0);
            int keySym = KeySym((int)vk);
            int keyCode = keySym == 0 ? 0 : X11.Call(() => (int)X11.XKeysymToKeycode(X11.Display, (IntPtr)keySym), 0);
            lock (hotKeys)
            {
                if (keyCode == 0 || hotKeys.Exists(k => k.KeyCode == keyCode && k.Mask == mask) || !Grab(keyCode, mask, true))
                {
                    Win32.SetLastError(1409); // ERROR_HOTKEY_ALREADY_REGISTERED
                    return false;
                }
                hotKeys.Add(new HotKey { Window = hWnd, Id = id, KeyCode = keyCode, Mask = mask, Modifiers = fsModifiers, Vk = vk });
            }
            return true;
        }

        public static bool UnregisterHotKey(IntPtr hWnd, int id)
        {
            lock (hotKeys)
            {
                HotKey hotKey = hotKeys.Find(k => k.Window == hWnd && k.Id == id);
                if (hotKey == null)
                {
                    Win32.SetLastError(1419); // ERROR_HOTKEY_NOT_REGISTERED
                    return false;
                }
                hotKeys.Remove(hotKey);
                Grab(hotKey.KeyCode, hotKey.Mask, false);
            }
            return true;
        }

        private static bool Grab(int keyCode, uint mask, bool grab)
        {
            Func<bool> request = () =>
            {
                foreach (uint locks in new uint[] { 0, LockMask, Mod2Mask, LockMask | Mod2Mask })
                {
                    if (grab)
                    {
                        X11.XGrabKey(X11.Display, keyCode, mask | locks, X11.Root, true, 1, 1); // GrabModeAsync
                    }
                    else
                    {
                        X11.XUngrabKey(X11.Display, keyCode, mask | locks, X11.Root);
                    }
                }
                return true;
            };
            if (X11.Call(request, false))
            {
                return true;
            }
            // Another client holds some of the combinations: release the ones taken.
            grab = false;
            X11.Call(request, false);
            return false;
        }

        /// <summary>
        /// From the X11 listener: a grabbed key went down.
        /// </summary>
        internal static void HotKeyPressed(int keyCode, uint state)
        {
            uint mask = state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
            HotKey hotKey;
            lock (hotKeys)
            {
                hotKey = hotKeys.Find(k => k.KeyCode == keyCode && k.Mask == mask);
            }
            if (hotKey != null && MonoWindows.Owns(hotKey.Window))
            {
                MonoWindows.Post(hotKey.Window, WM_HOTKEY, (IntPtr)hotKey.Id, (IntPtr)((hotKey.Vk << 16) | hotKey.Modifiers));
            }
        }

        /// <summary>
        /// The X keysym of a Windows virtual key (a System.Windows.Forms.Keys key code); 0 if none.
        /// </summary>
        private static int KeySym(int vk)
        {
            if ((vk >= '0' && vk <= '9') || vk == ' ')
            {
                return vk;
            }
            if (vk >= 'A' && vk <= 'Z')
            {
                return vk + 0x20;
            }
            if (vk >= (int)Keys.F1 && vk <= (int)Keys.F24)
            {
                return 0xFFBE + vk - (int)Keys.F1;
            }
            if (vk >= (int)Keys.NumPad0 && vk <= (int)Keys.NumPad9)
            {
                return 0xFFB0 + vk - (int)Keys.NumPad0;
            }
            switch ((Keys)vk)
            {
                case Keys.PrintScreen: return 0xFF61;
                case Keys.Pause: return 0xFF13;
                case Keys.Escape: return 0xFF1B;
                case Keys.Tab: return 0xFF09;
                case Keys.Return: return 0xFF0D;
                case Keys.Back: return 0xFF08;
                case Keys.Insert: return 0xFF63;
                case Keys.Delete: return 0xFFFF;
                case Keys.Home: return 0xFF50;
                case Keys.End: return 0xFF57;
                case Keys.PageUp: return 0xFF55;
                case Keys.PageDown: return 0xFF56;
                case Keys.Left: return 0xFF51;
                case Keys.Up: return 0xFF52;
                case Keys.Right: return 0xFF53;
                case Keys.Down: return 0xFF54;
                case Keys.ShiftKey: return 0xFFE1;
                case Keys.ControlKey: return 0xFFE3;
                case Keys.Menu: return 0xFFE9;
                default: return 0;
            }
        }

        #endregion

        /// <summary>
        /// Logging off or shutting down is the host's part: the request (its EWX_ flags) is only
        /// recorded here and traced, and the machine keeps running.
        /// </summary>
        public static readonly List<uint> ExitRequests = new List<uint>();

        public static bool ExitWindowsEx(uint uFlags, uint dwReason)
        {
            System.Diagnostics.Trace.TraceInformation("ExitWindowsEx(0x{0:X}, 0x{1:X}) requested.", uFlags, dwReason);
            lock (ExitRequests)
            {
                ExitRequests.Add(uFlags);
            }
            return true;
        }

        public static Exception CreateWin32Exception(string method)
        {
            Win32Exception exception = new Win32Exception(Win32.GetLastErrorCode());
            exception.Data.Add("Method", method);
            return exception;
        }

        public static bool PtInRect(ref RECT lprc, Point pt)
        {
            return pt.X >= lprc.Left && pt.X < lprc.Right && pt.Y >= lprc.Top && pt.Y < lprc.Bottom;
        }
    }
}
