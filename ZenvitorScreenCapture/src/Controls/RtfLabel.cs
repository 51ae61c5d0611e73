using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A read-only, borderless rich text box used as a label whose parts can be coloured; it
    /// takes no focus and shows no caret.
    /// </summary>
    public class RtfLabel : RichTextBox
    {
        public RtfLabel()
        {
            ReadOnly = true;
            BorderStyle = BorderStyle.None;
            TabStop = false;
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Parent?.SelectNextControl(this, true, true, true, true);
        }
    }
}
