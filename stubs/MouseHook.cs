// Stand-in for the maker's global mouse hook (Zenvitor.Utils.MouseHook): a background thread polls the X pointer (XQueryPointer) and raises the events on the thread that enabled it.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Zenvitor.Utils.MouseHook
{
    public static class WindowsMouseHook
    {
        public enum Buttons { None, Left, Right, Middle }

        public static class MouseHook
        {
            public class MouseEventArgs : EventArgs
            {
                public MouseEventArgs(Buttons button, int x, int y)
                {
                    Button = button;
                    X = x;
                    Y = y;
                }

                public Buttons Button { get; private set; }
                /// <summary>Screen position.</summary>
                public int X { get; private set; }
                public int Y { get; private set; }
                /// <summary>X11 gives the press to the window underneath all the same.</summary>
                public bool Handled { get; set; }
            }

            [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);
            [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11")] static extern bool XQueryPointer(IntPtr display, IntPtr window, out IntPtr root, out IntPtr child, out int rootX, out int rootY, out int x, out int y, out uint mask);

            public static event EventHandler<MouseEventArgs> GlobalMouseDown;
            public static event EventHandler<MouseEventArgs> GlobalMouseMove;
            public static event EventHandler<MouseEventArgs> GlobalMouseUp;
            public static event EventHandler<MouseEventArgs> GlobalMouseClick;

            /// <summary>Whether the events are kept from other listeners; X11 cannot keep them.</summary>
            public static bool Monopolize { get; set; }

            private static volatile int generation;

            public static bool Enabled
            {
                get { return generation % 2 == 1; }
                set
                {
                    if (value == Enabled)
                    {
                        return;
                    }
                    int gen = ++generation;
                    if (value)
                    {
                        SynchronizationContext context = SynchronizationContext.Current;
                        new Thread(() => Poll(gen, context)) { IsBackground = true, Name = "MouseHook" }.Start();
                    }
                }
            }

            private static void Poll(int gen, SynchronizationContext context)
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                if (display == IntPtr.Zero)
                {
                    return;
                }
                IntPtr root = XDefaultRootWindow(display), r, c;
                int x, y, lastX = 0, lastY = 0, wx, wy;
                uint mask, lastMask = 0;
                XQueryPointer(display, root, out r, out c, out lastX, out lastY, out wx, out wy, out lastMask);
                Buttons[] buttons = { Buttons.Left, Buttons.Middle, Buttons.Right };
                while (gen == generation)
                {
                    XQueryPointer(display, root, out r, out c, out x, out y, out wx, out wy, out mask);
                    if (x != lastX || y != lastY)
                    {
                        int held = Array.FindIndex(buttons, b => (mask & Bit(b)) != 0);
                        Raise(context, () => GlobalMouseMove, new MouseEventArgs(held < 0 ? Buttons.None : buttons[held], x, y));
                    }
                    foreach (Buttons b in buttons)
                    {
                        if ((mask & Bit(b)) != 0 && (lastMask & Bit(b)) == 0)
                        {
                            Raise(context, () => GlobalMouseDown, new MouseEventArgs(b, x, y));
                        }
                        else if ((mask & Bit(b)) == 0 && (lastMask & Bit(b)) != 0)
                        {
                            Raise(context, () => GlobalMouseUp, new MouseEventArgs(b, x, y));
                            Raise(context, () => GlobalMouseClick, new MouseEventArgs(b, x, y));
                        }
                    }
                    lastX = x;
                    lastY = y;
                    lastMask = mask;
                    Thread.Sleep(10);
                }
                XCloseDisplay(display);
            }

            /// <summary>Button1Mask, Button2Mask, Button3Mask of X11.</summary>
            private static uint Bit(Buttons b)
            {
                return b == Buttons.Left ? 1u << 8 : b == Buttons.Middle ? 1u << 9 : 1u << 10;
            }

            private static void Raise(SynchronizationContext context, Func<EventHandler<MouseEventArgs>> handler, MouseEventArgs e)
            {
                if (context != null)
                    context.Post(state => handler()?.Invoke(null, e), null);
                else
                    handler()?.Invoke(null, e);
            }
        }
    }
}
