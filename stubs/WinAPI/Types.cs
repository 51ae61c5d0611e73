// Stand-in for the structs, enums and delegates of the maker's Windows API library (Zenvitor.WinAPI).
using System;
using System.Drawing;

namespace Zenvitor.WinAPI
{
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public int Width { get { return Right - Left; } }
        public int Height { get { return Bottom - Top; } }
        public Size Size { get { return new Size(Width, Height); } }

        internal static RECT FromRectangle(Rectangle r)
        {
            return new RECT { Left = r.Left, Top = r.Top, Right = r.Right, Bottom = r.Bottom };
        }
    }

    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(Point point)
        {
            X = point.X;
            Y = point.Y;
        }
    }

    public struct PAINTSTRUCT
    {
        public IntPtr hdc;
        public RECT rcPaint;
    }

    public struct SCROLLINFO
    {
        public int cbSize;
        public int fMask;
        public int nPos;
    }

    public struct IconInfo
    {
        public bool fIcon;
        public int xHotspot;
        public int yHotspot;
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }

    public struct CursorInfo
    {
        public int cbSize;
        public int flags;
        public IntPtr hCursor;
    }

    public struct BitmapInfoHeader
    {
        public int biWidth;
        public int biHeight;
        public ushort biBitCount;

        public BitmapInfoHeader(int width, int height, ushort bpp)
        {
            biWidth = width;
            biHeight = height;
            biBitCount = bpp;
        }
    }

    public delegate int EnumWindowsProc(IntPtr hWnd, int lParam);

    public enum WindowsMessages : uint
    {
        WM_NCHITTEST = 0x0084,
        WM_HSCROLL = 0x0114,
        WM_VSCROLL = 0x0115,
        LBUTTONDOWN = 0x0201,
        LBUTTONUP = 0x0202,
        WM_MOUSEWHEEL = 0x020A
    }

    public enum WinMsg
    {
        WM_ERASEBKGND = 0x0014,
        WM_NCHITTEST = 0x0084
    }

    /// <summary>
    /// The WM_NCHITTEST answers.
    /// </summary>
    public static class WinConstant
    {
        public const int HTCLIENT = 1;
        public const int HTLEFT = 10;
        public const int HTRIGHT = 11;
        public const int HTTOP = 12;
        public const int HTTOPLEFT = 13;
        public const int HTTOPRIGHT = 14;
        public const int HTBOTTOM = 15;
        public const int HTBOTTOMLEFT = 16;
        public const int HTBOTTOMRIGHT = 17;
    }

    public enum WM : uint
    {
        WM_PAINT = 0x000F
    }

    public enum VK
    {
        VK_LBUTTON = 0x01,
        VK_RBUTTON = 0x02
    }

    [Flags]
    public enum ScrollInfoMask
    {
        SIF_RANGE = 0x1,
        SIF_PAGE = 0x2,
        SIF_POS = 0x4,
        SIF_TRACKPOS = 0x10
    }

    public enum ScrollBarCommands
    {
        SB_LINEDOWN = 1
    }

    public enum DeviceCap
    {
        LOGPIXELSX = 88,
        LOGPIXELSY = 90
    }

    public enum MONITOR_APP_VISIBILITY
    {
        MAV_UNKNOWN = 0,
        MAV_NO_APP_VISIBLE = 1,
        MAV_APP_VISIBLE = 2
    }
}

namespace Zenvitor.WinAPI.Enums
{
    /// <summary>
    /// The fsModifiers flags of User32.RegisterHotKey.
    /// </summary>
    [Flags]
    public enum HotKeyModifiers : uint
    {
        MOD_ALT = 0x1,
        MOD_CONTROL = 0x2,
        MOD_SHIFT = 0x4,
        MOD_WIN = 0x8
    }
}
