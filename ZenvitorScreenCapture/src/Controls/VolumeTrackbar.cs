/*
 * A TrackBar subclass that replaces the native look with bitmap channel and thumb images. WndProc
 * intercepts WM_PAINT, asks the native control for the thumb rectangle and, when one is reported,
 * paints everything itself between BeginPaint and EndPaint; otherwise the base class paints.
 * Background erasure is suppressed, and the helpers pick horizontal or vertical and enabled or
 * disabled images.
 */
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.WinAPI;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    public class VolumeTrackbar : TrackBar
    {
        private const int WM_USER = 0x400;
        /// <summary>
        /// TBM_GETTHUMBRECT is WM_USER + 25; it fills the RECT with the thumb's bounds in client
        /// coordinates.
        /// </summary>
        private const int TBM_GETTHUMBRECT = WM_USER + 25;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref RECT lParam);

        /// <summary>
        /// Blocks re-entry into the custom paint path while a paint is running.
        /// </summary>
        private bool _bPainting = false;
        private System.ComponentModel.IContainer components;

        public VolumeTrackbar()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x000F: // WM_PAINT
                    // Without a native trackbar to report its thumb (under Mono the toolkit places the
                    // thumb while painting it), the toolkit paints the trackbar, so it shows and drags.
                    var nativeThumb = new RECT();
                    SendMessage(m.HWnd, TBM_GETTHUMBRECT, 0, ref nativeThumb);
                    if (!_bPainting && nativeThumb.Width != 0)
                    {
                        _bPainting = true;

                        PAINTSTRUCT pStruc = new PAINTSTRUCT();
                        User32.BeginPaint(m.HWnd, ref pStruc);

                        DrawTrackBar(m.HWnd);

                        // Validating the paint rectangle marks it as painted, so Windows does not
                        // send WM_PAINT again for that area.
                        User32.ValidateRect(m.HWnd, ref pStruc.rcPaint);
                        User32.EndPaint(m.HWnd, ref pStruc);

                        _bPainting = false;

                        m.Result = new IntPtr(1);
                    }
                    else
                    {
                        base.WndProc(ref m);
                    }
                    break;
                case 0x0014:        // WM_ERASEBKGND
                    // Reporting the erase as handled skips the default erase; DrawTrackBar clears
                    // the surface itself instead.
                    m.Result = new IntPtr(1);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private void DrawTrackBar(IntPtr hWnd)
        {
            var thumbRect = new RECT();
            // The thumb is queried again at draw time; despite its name, channelRect holds the
            // thumb bounds, and the helpers derive the channel strip from it.
            SendMessage(hWnd, TBM_GETTHUMBRECT, 0, ref thumbRect);
            var channelRect = new Rectangle(thumbRect.Left, thumbRect.Top, thumbRect.Width, thumbRect.Height);
            using (var graphics = Graphics.FromHwnd(hWnd))
            {
                // Clearing with BackColor takes the place of the suppressed background erase.
                graphics.Clear(BackColor);
                if (Orientation == Orientation.Horizontal)
                {
                    DrawHorizontal(graphics, channelRect);
                }
                else
                {
                    DrawVertical(graphics, channelRect);
                }
            }
        }

        private void DrawHorizontal(Graphics graphics, Rectangle thumbRect)
        {
            var channelImg = Enabled ? Resources.record_ctrl_hvolume_bkg : Resources.record_ctrl_hvolume_disbkg;
            int channelHeight = DpiProcessor.GetScaledValue(channelImg.Height, ScaleXY.Y);
            // The strip spans the client width with a DPI-scaled height and ends at the thumb's
            // vertical center: a thumb at Top 4, Height 20 with channel height 6 gives y 8 to 14.
            var rect = new Rectangle(ClientRectangle.Left, thumbRect.Top + thumbRect.Height / 2 - channelHeight, ClientRectangle.Width, channelHeight);
            // A negative DPI-scaled inflate trims 8 units from each end, so at 100% scaling the
            // strip is 16 narrower than the client area.
            rect.Inflate(DpiProcessor.GetScaledSize(new Size(-8, 0)));
            graphics.DrawImage(channelImg, rect);
            if (thumbRect.Width != 0 && thumbRect.Height != 0)
            {
                var thumbImg = Enabled ? Resources.record_ctrl_hvolume_thumb : Resources.record_ctrl_hvolume_disthumb;
                graphics.DrawImage(thumbImg, thumbRect);
            }
        }

        private void DrawVertical(Graphics graphics, Rectangle thumbRect)
        {
            var channelImg = Enabled ? Resources.record_ctrl_vvolume_bkg : Resources.record_ctrl_vvolume_disbkg;
            int channelWidth = DpiProcessor.GetScaledValue(channelImg.Width, ScaleXY.X);
            // Here the strip starts at the thumb's horizontal center and runs the full client
            // height, then is trimmed by 8 scaled units at top and bottom.
            var rect = new Rectangle(thumbRect.Left + thumbRect.Width / 2, ClientRectangle.Top, channelWidth, ClientRectangle.Height);
            rect.Inflate(DpiProcessor.GetScaledSize(new Size(0, -8)));
            graphics.DrawImage(channelImg, rect);
            if (thumbRect.Width != 0 && thumbRect.Height != 0)
            {
                var thumbImg = Enabled ? Resources.record_ctrl_vvolume_thumb : Resources.record_ctrl_vvolume_disthumb;
                graphics.DrawImage(thumbImg, thumbRect);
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
        }
    }
}
