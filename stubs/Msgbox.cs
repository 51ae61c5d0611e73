// Stand-in for Msgbox of the maker's controls library: its message boxes are plain MessageBoxes.
using System.Windows.Forms;

namespace Zenvitor.Utils.Controls
{
    public static class Msgbox
    {
        public static void error(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void info(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void warning(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
