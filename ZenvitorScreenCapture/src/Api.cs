/*
 * Declares HotKeyHandler, a delegate that takes no arguments and returns nothing.
 */
using System.Windows.Forms;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture
{
    public delegate void HotKeyHandler();
}
