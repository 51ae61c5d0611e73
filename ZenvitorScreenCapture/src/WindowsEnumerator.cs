using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Collects child windows of a parent, or top-level windows for IntPtr.Zero, and leaves out
    /// ignored handles and ignored windows.
    /// </summary>
    public class WindowsEnumerator
    {
        private ILog log = LogManager.GetLogger(typeof(WindowsEnumerator));

        private List<WindowDetails> items;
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

        /// <summary>
        /// Get the windows from a certain parent
        /// </summary>
        /// <param name="parent">WindowDetails parent</param>
        /// <returns>WindowsEnumerator</returns>
        public WindowsEnumerator GetWindows(WindowDetails parent)
        {
            if (parent != null)
            {
                GetWindows(parent.Handle, null);
            }
            else
            {
                GetWindows(IntPtr.Zero, null);
            }
            return this;
        }

        /// <summary>
        /// Get ALL the windows, which are children of hWndParent
        /// </summary>
        /// <param name="hWndParent">IntPtr for the parent的hWnd (可以是IntPtr.Zero for the desktop)</param>
        /// <param name="classname">String with the classname to look for, or null to get all the windows</param>
        /// <returns>WindowsEnumerator</returns>
        public WindowsEnumerator GetWindows(IntPtr hWndParent, String classname)
        {
            // Filled by OnWindowEnum during the synchronous EnumChildWindows call below, then
            // replaced with the filtered list.
            items = new List<WindowDetails>();
            List<WindowDetails> possibleDuplicates = new List<WindowDetails>();

            // The delegate is created inline; the enumeration returns before it can be collected.
            User32.EnumChildWindows(hWndParent, new EnumWindowsProc(WindowEnum), 0);

            // For a real parent, each child is given the parent's title and handle.
            bool checkTitle = hWndParent != IntPtr.Zero;
            string optionalParentTitle = null;
            if (checkTitle)
            {
                // The title buffer is limited to 260 characters.
                StringBuilder title = new StringBuilder(260, 260);
                User32.GetWindowText(hWndParent, title, title.Capacity);
                optionalParentTitle = title.ToString();
            }

            foreach (var window in items)
            {
                // Check if parent title is set
                if (checkTitle)
                {
                    // Set and correct if necessary
                    window.Text = optionalParentTitle;
                    // Set the parent handle to the supplied value, so we return a structure with the CORRECT VALUES!
                    window.ParentHandle = hWndParent;
                }
                // The class name must match exactly, with case.
                if (classname == null || window.ClassName.Equals(classname))
                {
                    // Check if it's an ignore window
                    if (!WindowDetails.IsIgnoredWindow(window))
                    {
                        // Add to this collection
                        possibleDuplicates.Add(window);
                    }
                }
            }
            items = possibleDuplicates;
            return this;
        }

        /// <summary>
        /// Callback for EnumChildWindows
        /// </summary>
        /// <param name="hWnd">IntPtr with Window Handle</param>
        /// <param name="lParam">Application defined value</param>
        /// <returns>1 to continue enumeration, 0 to stop</returns>
        private int WindowEnum(IntPtr hWnd, Int32 lParam)
        {
            return OnWindowEnum(hWnd) ? 1 : 0;
        }

        /// <summary>
        /// Called whenever a new window is found.
        /// </summary>
        /// <param name="hWnd">IntPtr with Window Handle</param>
        /// <returns>true to continue enumeration, false to stop</returns>
        protected virtual bool OnWindowEnum(IntPtr hWnd)
        {
            if (!WindowDetails.IsIgnoredHandle(hWnd))
            {
                items.Add(new WindowDetails(hWnd));
            }
            // Always returns true, so enumeration never stops early.
            return true;
        }
    }
}
