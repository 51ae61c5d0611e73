using System.Drawing;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Tool bar list of the installed font families, bound by its Text.
    /// </summary>
    public class ToolStripFontFamilyComboBox : ToolStripBindableComboBox
    {
        public ToolStripFontFamilyComboBox()
        {
            foreach (FontFamily family in FontFamily.Families)
            {
                Items.Add(family.Name);
            }
        }
    }
}
