/*
 * Collects windows through User32.EnumChildWindows into a list of WindowDetails, dropping ignored
 * handles as they arrive, then filtering by class name and WindowDetails.IsIgnoredWindow. Each
 * GetWindows call rebuilds Items and returns the same instance, so a call can be chained straight
 * into reading Items.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zenvitor.WinAPI;
using log4net;

namespace Zenvitor.ScreenCapture
{
    public class WindowsEnumerator
    {
        private ILog log = LogManager.GetLogger(typeof(WindowsEnumerator));

        /// <summary>
        /// Null until the first GetWindows call; the enumeration callback appends to it.
        /// </summary>
        private List<WindowDetails> items;

        /// <summary>
        /// Gets the window list.
        /// </summary>
        public List<WindowDetails> Items
        {
            get
            {
                return items;
            }
        }

        public WindowsEnumerator GetWindows()
        {
            GetWindows(IntPtr.Zero, null);
            return this;
        }

        public WindowsEnumerator GetWindows(WindowDetails parent)
        {
            if (parent != null)
                GetWindows(parent.Handle, null);
            else
                GetWindows(IntPtr.Zero, null);
            return this;
        }

        public WindowsEnumerator GetWindows(IntPtr hWndParent, string classname)
        {
            items = new List<WindowDetails>();
            List<WindowDetails> zOrderTemp = new List<WindowDetails>();

            User32.EnumChildWindows(hWndParent, new EnumWindowsProc(WindowEnum), 0);

            // Workaround for child windows
            bool addParent = hWndParent != IntPtr.Zero;
            string parentText = null;
            if (addParent)
            {
                // The title is read into a 260-character buffer, so longer titles are cut off.
                StringBuilder title = new StringBuilder(260, 260);
                User32.GetWindowText(hWndParent, title, title.Capacity);
                parentText = title.ToString();
            }

            // Enumerate windows to find the control windows
            foreach (WindowDetails window in items)
            {
                if (addParent)
                {
                    // Every window found under a parent gets the parent's title and handle,
                    // replacing whatever Text the WindowDetails held.
                    window.Text = parentText;
                    window.ParentHandle = hWndParent;
                }
                // The class name must match exactly, case included; a null classname keeps every
                // class.
                if (classname == null || window.ClassName.Equals(classname))
                {
                    if (!WindowDetails.IsIgnoredWindow(window))
                        zOrderTemp.Add(window);
                }
            }
            items = zOrderTemp;
            return this;
        }

        private int WindowEnum(IntPtr hWnd, int lParam)
        {
            // Returning 0 ends the enumeration early; the base OnWindowEnum always returns true,
            // so only an override can stop it.
            if (OnWindowEnum(hWnd))
                return 1;
            else
                return 0;
        }

        protected virtual bool OnWindowEnum(IntPtr hWnd)
        {
            if (!WindowDetails.IsIgnoredHandle(hWnd))
                items.Add(new WindowDetails(hWnd));
            return true;
        }
    }
}
