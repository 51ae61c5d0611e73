using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// An index entry of the settings page: clicking selects it, and a selected entry takes the
    /// Selected colours and raises GotSelected.
    /// </summary>
    public class TabIndexButton : Label
    {
        private bool selected;
        private Color normalBackColor = SystemColors.Control;
        private Color normalForeColor = SystemColors.ControlText;
        private Color selectedBackColor = SystemColors.Highlight;
        private Color selectedForeColor = SystemColors.HighlightText;

        public event EventHandler GotSelected = (s, e) => { };

        public TabIndexButton()
        {
            Cursor = Cursors.Hand;
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value)
                {
                    return;
                }
                selected = value;
                UpdateColors();
                if (selected)
                {
                    GotSelected(this, EventArgs.Empty);
                }
            }
        }

        public Color NormalBackColor
        {
            get { return normalBackColor; }
            set { normalBackColor = value; UpdateColors(); }
        }

        public Color NormalForeColor
        {
            get { return normalForeColor; }
            set { normalForeColor = value; UpdateColors(); }
        }

        public Color SelectedBackColor
        {
            get { return selectedBackColor; }
            set { selectedBackColor = value; UpdateColors(); }
        }

        public Color SelectedForeColor
        {
            get { return selectedForeColor; }
            set { selectedForeColor = value; UpdateColors(); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Selected = true;
        }

        private void UpdateColors()
        {
            BackColor = selected ? selectedBackColor : normalBackColor;
            ForeColor = selected ? selectedForeColor : normalForeColor;
        }
    }
}
