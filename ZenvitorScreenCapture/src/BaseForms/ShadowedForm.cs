using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture.BaseForms
{
    /// <summary>
    /// Borderless base of the frame forms: a system drop shadow, corners rounded by RoundStyle and
    /// CornerRadius, and callbacks run on the form's own thread.
    /// </summary>
    public class ShadowedForm : BaseForm
    {
        private const int CS_DROPSHADOW = 0x00020000;

        private RoundStyle roundStyle = RoundStyle.None;
        private int cornerRadius = 4;

        public RoundStyle RoundStyle
        {
            get { return roundStyle; }
            set
            {
                roundStyle = value;
                UpdateRegion();
            }
        }

        public int CornerRadius
        {
            get { return cornerRadius; }
            set
            {
                cornerRadius = value;
                UpdateRegion();
            }
        }

        public ShadowedForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// Runs the callback on the form's thread and waits for it; does nothing once the form is
        /// disposed.
        /// </summary>
        public void SafeInvokeCallback(FormCallback callback)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(callback);
            }
            else
            {
                callback();
            }
        }

        /// <summary>
        /// Queues the callback to the form's thread without waiting when called from another
        /// thread.
        /// </summary>
        public void SafeBeginInvokeCallback(FormCallback callback)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(callback);
            }
            else
            {
                callback();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateRegion();
        }

        /// <summary>
        /// Shapes the window to the rounded outline (SetWindowRgn); a maximized window keeps
        /// square corners.
        /// </summary>
        private void UpdateRegion()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            if (roundStyle == RoundStyle.None || cornerRadius <= 0 || WindowState == FormWindowState.Maximized || Width <= 0 || Height <= 0)
            {
                User32.SetWindowRgn(Handle, IntPtr.Zero, true);
                return;
            }
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(new Rectangle(0, 0, Width, Height), cornerRadius * 2, roundStyle, false))
            using (Region region = new Region(path))
            using (Graphics g = CreateGraphics())
            {
                User32.SetWindowRgn(Handle, region.GetHrgn(g), true);
            }
        }
    }
}
