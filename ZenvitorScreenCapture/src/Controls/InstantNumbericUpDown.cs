using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A numeric up-down whose Value follows each keystroke, not only the end of editing.
    /// </summary>
    public class InstantNumbericUpDown : NumericUpDown
    {
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            decimal value;
            if (decimal.TryParse(Text, out value) && value >= Minimum && value <= Maximum && value != Value)
            {
                Value = value;
            }
        }
    }
}
