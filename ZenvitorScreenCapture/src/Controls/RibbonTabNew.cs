using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// One page of the editor's ribbon: a row of ribbon panels, shown while its header button is selected.
    /// </summary>
    public class RibbonTabNew : UserControl
    {
        public event EventHandler TitleTextChanged;

        public FlatButton Button { get; } = new FlatButton
        {
            NormalBackColor = Color.Transparent,
            HoverBackColor = Color.FromArgb(235, 242, 255),
            DownBackColor = Color.White,
            Size = new Size(80, 26)
        };

        public string TitleText
        {
            get { return Button.TextStr; }
            set
            {
                if (Button.TextStr != value)
                {
                    Button.TextStr = value;
                    TitleTextChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public RibbonTabNew()
        {
            BackColor = Color.White;
        }

        /// <summary>
        /// Panels are placed left to right in the order they are added.
        /// </summary>
        public void AddPanel(RibbonPanelNew panel)
        {
            panel.Dock = DockStyle.Left;
            Controls.Add(panel);
            panel.BringToFront();
        }
    }
}
