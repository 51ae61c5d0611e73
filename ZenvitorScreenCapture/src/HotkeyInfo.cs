/*
 * Holds one hotkey's name, display text, key string and handler, plus a flag recording whether it
 * registered.
 */
using System.Windows.Input;
using System.Windows.Forms;

using Zenvitor.Utils.Record;
using Zenvitor.Utils;
using Zenvitor.CommUtilities.Native;
using Zenvitor.Utils.MouseHook;

namespace Zenvitor.ScreenCapture
{
    public class HotkeyInfo
    {
        public string Name
        {
            get;
            set;
        }

        public string ShowingText
        {
            get;
            set;
        }

        public string Key
        {
            get;
            set;
        }

        public HotKeyHandler Handler
        {
            get;
            set;
        }

        public bool RegisteredOK
        {
            get;
            set;
        }

        /// <summary>
        /// The handler is optional and defaults to null; RegisteredOK always starts false, and
        /// nothing in this class sets it to true.
        /// </summary>
        public HotkeyInfo(string name, string showingText, string key, HotKeyHandler handler = null)
        {
            Name = name;
            ShowingText = showingText;
            Key = key;
            Handler = handler;
            RegisteredOK = false;
        }
    }
}
