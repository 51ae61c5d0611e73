// Stand-in plumbing for the Windows API: the message calls of Mono WinForms' own window system (its internal XplatUI driver).
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Zenvitor.WinAPI
{
    /// <summary>
    /// Windows delivers messages to any window; under Mono, the windows of this process get theirs
    /// through Mono's driver, whose calls are internal and reached here by reflection.
    /// </summary>
    internal static class MonoWindows
    {
        private static readonly Type XplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        private static readonly Type Msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");

        /// <summary>
        /// True for a window handle of this process (a Control's or a NativeWindow's).
        /// </summary>
        internal static bool Owns(IntPtr hWnd)
        {
            return hWnd != IntPtr.Zero && NativeWindow.FromHandle(hWnd) != null;
        }

        /// <summary>
        /// Runs the message through the window's procedure on the window's thread and returns its result.
        /// </summary>
        internal static IntPtr Send(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            Control control = Control.FromHandle(hWnd);
            if (control != null && control.InvokeRequired)
            {
                return (IntPtr)control.Invoke(new Func<IntPtr>(() => Send(hWnd, msg, wParam, lParam)));
            }
            return (IntPtr)Call("SendMessage", hWnd, Enum.ToObject(Msg, msg), wParam, lParam);
        }

        /// <summary>
        /// Queues the message for the window's message loop; safe from any thread.
        /// </summary>
        internal static bool Post(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return (bool)Call("PostMessage", hWnd, Enum.ToObject(Msg, msg), wParam, lParam);
        }

        /// <summary>
        /// Starts painting the window as Mono's WM_PAINT handling does: validates its update region.
        /// </summary>
        internal static PaintEventArgs PaintEventStart(IntPtr hWnd)
        {
            return (PaintEventArgs)Call("PaintEventStart", Message.Create(hWnd, (int)WM.WM_PAINT, IntPtr.Zero, IntPtr.Zero), hWnd, true);
        }

        internal static void PaintEventEnd(IntPtr hWnd, PaintEventArgs paint)
        {
            Call("PaintEventEnd", Message.Create(hWnd, (int)WM.WM_PAINT, IntPtr.Zero, IntPtr.Zero), hWnd, true, paint);
        }

        internal static void CaretVisible(IntPtr hWnd, bool visible)
        {
            Call("CaretVisible", hWnd, visible);
        }

        /// <summary>
        /// The overloads differ in their number of parameters.
        /// </summary>
        private static object Call(string name, params object[] args)
        {
            MethodInfo method = XplatUI.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(null, args);
        }
    }
}
