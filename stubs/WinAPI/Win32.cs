// Stand-in for the Win32 and Kernel32 classes of the maker's Windows API library (Zenvitor.WinAPI), on X11 and Mono.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zenvitor.WinAPI
{
    public static class Win32
    {
        private const int WM_COPYDATA = 0x004A;

        [ThreadStatic]
        private static int lastError;

        public struct CopyDataStruct
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Sends the text to the window as WM_COPYDATA (UTF-16 in lpData). A window of this process
        /// gets it at once; a window of another process gets it through a root window property
        /// named after the window, which that process's X11 listener turns into the message.
        /// </summary>
        public static void SendArgs(IntPtr hWnd, string args)
        {
            if (MonoWindows.Owns(hWnd))
            {
                SendCopyData(hWnd, args);
                return;
            }
            X11.Call(() =>
            {
                if (X11.Exists(hWnd))
                {
                    X11.WriteText(X11.Root, X11.CopyDataPrefix + (long)hWnd, args);
                }
                return true;
            }, false);
        }

        internal static void CopyDataArrived(IntPtr hWnd, string text)
        {
            Control target = Control.FromHandle(hWnd);
            if (target != null)
            {
                target.BeginInvoke(new Action(() => SendCopyData(hWnd, text)));
            }
        }

        private static void SendCopyData(IntPtr hWnd, string text)
        {
            CopyDataStruct data = new CopyDataStruct { cbData = (text.Length + 1) * 2, lpData = Marshal.StringToHGlobalUni(text) };
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            try
            {
                Marshal.StructureToPtr(data, lParam, false);
                MonoWindows.Send(hWnd, WM_COPYDATA, IntPtr.Zero, lParam);
            }
            finally
            {
                Marshal.FreeHGlobal(data.lpData);
                Marshal.FreeHGlobal(lParam);
            }
        }

        /// <summary>
        /// A region of the rectangle (x1, y1)-(x2, y2) with corners of the given ellipse size, as
        /// a GDI+ region handle that Region.FromHrgn copies; like an HRGN, it is never freed here.
        /// </summary>
        public static IntPtr CreateRoundRectRgn(int x1, int y1, int x2, int y2, int cx, int cy)
        {
            using (GraphicsPath path = new GraphicsPath())
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                int w = Math.Max(1, Math.Min(cx, x2 - x1)), h = Math.Max(1, Math.Min(cy, y2 - y1));
                path.AddArc(x1, y1, w, h, 180, 90);
                path.AddArc(x2 - w, y1, w, h, 270, 90);
                path.AddArc(x2 - w, y2 - h, w, h, 0, 90);
                path.AddArc(x1, y2 - h, w, h, 90, 90);
                path.CloseFigure();
                return new Region(path).GetHrgn(graphics);
            }
        }

        public static void SetLastError(uint dwErrCode)
        {
            lastError = (int)dwErrCode;
        }

        public static int GetLastErrorCode()
        {
            return lastError;
        }

        public static string GetMessage(int errorCode)
        {
            return new Win32Exception(errorCode).Message;
        }
    }

    public static class Kernel32
    {
        /// <summary>
        /// Milliseconds since the system started.
        /// </summary>
        public static uint GetTickCount()
        {
            return (uint)Environment.TickCount;
        }
    }
}
