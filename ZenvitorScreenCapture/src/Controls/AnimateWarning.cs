/*
 * A transparent user control that paints a centered image and, on Warn, blinks by toggling its
 * visibility on each 300 ms timer tick. It starts hidden, and its timer and tooltip belong to the
 * components container that Dispose releases.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    public class AnimateWarning : UserControl
    {
        /// <summary>
        /// Seven ticks give four shows and three hides, an odd count, so the blink sequence always
        /// ends with the control visible.
        /// </summary>
        private readonly int maxAnimateTimes = 7;
        private int tickedTimes;
        private string tipText = "";
        private System.ComponentModel.IContainer components;
        private Timer animateTimer;
        private ToolTip toolTip;
        public Image Image { get; set; } = ResMgr.Table.ErrorWarning;
        public Size ImageSize { get; set; } = DpiProcessor.GetScaledSize(16, 16);

        public string TipText
        {
            get { return tipText; }
            set
            {
                // The tooltip is reset only when the text actually changes.
                if (tipText != value)
                {
                    tipText = value;
                    toolTip.SetToolTip(this, tipText);
                }
            }
        }

        public AnimateWarning()
        {
            InitializeComponent();
            BackColor = System.Drawing.Color.Transparent;
        }

        public void Warn()
        {
            // Stopping and zeroing the count lets a repeated Warn restart the full blink sequence
            // rather than extend or cut short the current one.
            animateTimer.Stop();
            tickedTimes = 0;
            animateTimer.Start();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (Image != null)
            {
                var size = ImageSize;
                // Centers the image, so a 24x24 control with a 16x16 image draws it at (4, 4).
                pe.Graphics.DrawImage(Image, (Width - size.Width) / 2, (Height - size.Height) / 2
                    , size.Width, size.Height);
            }
        }

        private void animateTimer_Tick(object sender, EventArgs e)
        {
            tickedTimes++;
            Visible = tickedTimes % 2 == 1;
            if (tickedTimes == maxAnimateTimes)
            {
                animateTimer.Stop();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            animateTimer = new Timer(components);
            toolTip = new ToolTip(components);
            SuspendLayout();
            animateTimer.Interval = 300;
            animateTimer.Tick += new EventHandler(animateTimer_Tick);
            Size = new Size(16, 16);
            Visible = false;
            ResumeLayout(false);
        }
    }
}
