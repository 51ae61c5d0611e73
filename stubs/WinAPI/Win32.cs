// Stand-in for the Win32 and Kernel32 classes of the maker's Windows API library (Zenvitor.WinAPI), on X11 and Mono.
using System;
using System.ComponentModel;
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
