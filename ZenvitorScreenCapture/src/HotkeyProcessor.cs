using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Registers the program's global hotkeys ("Ctrl+Shift+Alt+Key" strings, "None" for none) on a
    /// window and runs each one's handler when its WM_HOTKEY arrives.
    /// </summary>
    public static class HotkeyProcessor
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(HotkeyProcessor));

        private const int WM_HOTKEY = 0x0312;
        private const uint MOD_ALT = 0x1;
        private const uint MOD_CONTROL = 0x2;
        private const uint MOD_SHIFT = 0x4;

        private static IntPtr registeredWindow = IntPtr.Zero;
        private static readonly Dictionary<int, HotkeyInfo> registered = new Dictionary<int, HotkeyInfo>();

        /// <summary>
        /// Registers every hotkey that has a key; the ones the system refuses (taken by another
        /// program) get RegisteredOK false and their names go into failedNames.
        /// </summary>
        public static void RegisterHotkeys(IntPtr hWnd, List<HotkeyInfo> hotkeys, List<string> failedNames)
        {
            registeredWindow = hWnd;
            for (int i = 0; i < hotkeys.Count; i++)
            {
                HotkeyInfo hotkey = hotkeys[i];
                hotkey.RegisteredOK = false;
                Keys key = GetKeyFromString(hotkey.Key);
                if (key == Keys.None)
                {
                    continue;
                }
                Keys modifiers = GetHotkeyModifiersFromString(hotkey.Key);
                uint mod = ((modifiers & Keys.Control) != 0 ? MOD_CONTROL : 0)
                    | ((modifiers & Keys.Shift) != 0 ? MOD_SHIFT : 0)
                    | ((modifiers & Keys.Alt) != 0 ? MOD_ALT : 0);
                int id = i + 1;
                if (User32.RegisterHotKey(hWnd, id, mod, (uint)key))
                {
                    hotkey.RegisteredOK = true;
                    registered[id] = hotkey;
                }
                else
                {
                    log.WarnFormat("Failed to register hotkey {0} ({1}).", hotkey.Name, hotkey.Key);
                    failedNames?.Add(hotkey.ShowingText + " " + hotkey.Key);
                }
            }
        }

        public static void UnRegisterHotkeys()
        {
            foreach (var pair in registered)
            {
                User32.UnregisterHotKey(registeredWindow, pair.Key);
                pair.Value.RegisteredOK = false;
            }
            registered.Clear();
        }

        /// <summary>
        /// Runs the handler of a registered hotkey's WM_HOTKEY; false for any other message.
        /// </summary>
        public static bool HandleMessages(ref Message m)
        {
            HotkeyInfo hotkey;
            if (m.Msg != WM_HOTKEY || !registered.TryGetValue(m.WParam.ToInt32(), out hotkey))
            {
                return false;
            }
            hotkey.Handler?.Invoke();
            return true;
        }

        /// <summary>
        /// The key part of a hotkey string: "Ctrl+Q" gives Keys.Q; "None" or an unknown name gives
        /// Keys.None.
        /// </summary>
        public static Keys GetKeyFromString(string hotkey)
        {
            if (string.IsNullOrEmpty(hotkey))
            {
                return Keys.None;
            }
            string name = hotkey.Substring(hotkey.LastIndexOf('+') + 1).Trim();
            Keys key;
            if (!Enum.TryParse(name, true, out key) || (key & Keys.Modifiers) != 0)
            {
                return Keys.None;
            }
            return key;
        }

        /// <summary>
        /// The modifiers of a hotkey string as Keys.Control, Keys.Shift and Keys.Alt flags.
        /// </summary>
        public static Keys GetHotkeyModifiersFromString(string hotkey)
        {
            Keys modifiers = Keys.None;
            if (string.IsNullOrEmpty(hotkey))
            {
                return modifiers;
            }
            string[] parts = hotkey.Split('+');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                switch (parts[i].Trim().ToLowerInvariant())
                {
                    case "ctrl":
                    case "control":
                        modifiers |= Keys.Control;
                        break;
                    case "shift":
                        modifiers |= Keys.Shift;
                        break;
                    case "alt":
                        modifiers |= Keys.Alt;
                        break;
                }
            }
            return modifiers;
        }
    }
}
