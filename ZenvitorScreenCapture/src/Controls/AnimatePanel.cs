using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A panel that AnimateShow unrolls downward to its designed height in a few steps.
    /// </summary>
    public class AnimatePanel : Panel
    {
        private const int steps = 6;
        private readonly Timer animateTimer = new Timer { Interval = 20 };
        private int fullHeight;

        public AnimatePanel()
        {
            animateTimer.Tick += animateTimer_Tick;
        }

        public void AnimateShow()
        {
            // The height at the first call is the designed one; later calls unroll to it again.
            if (!animateTimer.Enabled)
            {
                fullHeight = Math.Max(fullHeight, Height);
            }
            Height = 0;
            Visible = true;
            BringToFront();
            animateTimer.Start();
        }

        private void animateTimer_Tick(object sender, EventArgs e)
        {
            Height = Math.Min(fullHeight, Height + (fullHeight + steps - 1) / steps);
            if (Height >= fullHeight)
            {
                animateTimer.Stop();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                animateTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
