using Zenvitor.ScreenCapture.BaseForms;
using Zenvitor.ScreenCapture.Drawing;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.ScreenCapture
{
    public partial class PopupFrameForm : ShadowedForm
    {
        /// <summary>
        /// Draws the title bar.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Skips the header fill when it matches BackColor, which the base paint has already
            // filled, or when its alpha is 0.
            base.OnPaint(e);

            if (HeaderBackColor != BackColor)
            {
                if (HeaderBackColor.A > 0)
                {
                    using (var borderBrush = new SolidBrush(HeaderBackColor))
                    {
                        e.Graphics.FillRectangle(borderBrush, 0, 0, this.Width, HeaderHeight);
                    }
                }
            }

            if (ShowIcon)
            {
                e.Graphics.DrawImage(ResMgr.Table.PopupHeaderLogo, GetHeaderLogoRect());
            }

            if (!string.IsNullOrEmpty(this.Text))
                e.Graphics.DrawString(this.Text, Fonts.Font12, headerForeBrush,
                                      GetTitleRect(), StrFormat.VCenteredHNear);

            // The pressed image takes precedence over hover, so a held button keeps its pressed
            // look while the cursor stays over it.
            e.Graphics.DrawImage(MouseDownClose
                                     ? ResMgr.Table.FrameCloseBtnDown
                                     : MouseHoverClose
                                           ? ResMgr.Table.FrameCloseBtnHover
                                           : ResMgr.Table.FrameCloseBtnNormal,
                                 GetCloseButtonRect());
        }

        /// <summary>
        /// Handles mouse move event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            MouseHoverClose = GetCloseButtonRect().Contains(e.Location);
        }

        /// <summary>
        /// Handles mouse down event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
                MouseDownClose = GetCloseButtonRect().Contains(e.Location);
        }

        /// <summary>
        /// Handles mouse leave event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseHoverClose = false;
        }

        /// <summary>
        /// Handles mouse up event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Pressed state is cleared on any release; closing is decided in OnMouseClick by where
            // the click lands.
            MouseDownClose = false;
        }
        /// <summary>
        /// Handles mouse click event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                if (GetCloseButtonRect().Contains(e.Location))
                {
                    DoClose();
                }
            }
        }
        
        /// <summary>
        /// Gets the rectangle of header logo.
        /// </summary>
        /// <returns></returns>
        private Rectangle GetHeaderLogoRect()
        {
            return new Rectangle(DpiProcessor.GetScaledPoint(10, 6), DpiProcessor.GetScaledSize(18, 18));
        }
        
        /// <summary>
        /// Gets the rectangle of close button.
        /// </summary>
        /// <returns></returns>
        private Rectangle GetCloseButtonRect()
        {
            // Right-aligned 8 px from the edge and vertically centred in the header. If the scaled
            // values equal the inputs, a 284 px wide form with a 30 px header gives x = 284 - 8 -
            // 12 = 264 and y = (30 - 12) / 2 = 9.
            Size size = DpiProcessor.GetScaledSize(12, 12);
            return new Rectangle(this.Width - DpiProcessor.GetScaledValue(8, ScaleXY.X) - size.Width, (HeaderHeight - size.Height) / 2, size.Width, size.Height);
        }

        /// <summary>
        /// Gets the rectangle of title text.
        /// </summary>
        /// <returns></returns>
        private Rectangle GetTitleRect()
        {
            // Spans from just past the logo (10 + 18 = 28) to 28 px short of the right edge. This
            // keeps it clear of the close button, which occupies the last 20 px.
            return Rectangle.FromLTRB(
                DpiProcessor.GetScaledValue(34, ScaleXY.X),
                0,
                this.Width - DpiProcessor.GetScaledValue(28, ScaleXY.X),
                HeaderHeight);
        }

        /// <summary>
        /// The cast to short sign-extends, so negative screen coordinates on monitors left of or
        /// above the primary stay negative instead of becoming 65535 and similar.
        /// </summary>
        private static int LOWORD(int value)
        {
            return (short)(value & 0xFFFF);
        }

        private static int HIWORD(int value)
        {
            return (short)(value >> 16);
        }

        protected override void WndProc(ref Message m)
        {
            bool handled = false;
            switch (m.Msg)
            {
                case WIN32_WM_NCHITTEST: // being queryied if the cursor is one of the simualted form elements
                    handled = WmNcHitTest(ref m);
                    break;
                case WIN32_WM_SYSCOMMAND:
                    // Only this exact command value is swallowed, so the window cannot be
                    // maximized through it. All other system commands reach the base handler.
                    if (m.WParam == (IntPtr)WIN32_SC_MAXIMIZE2) // Restricts the maximize system command to our window.  Can be handled to restrict the windows size to screen etc.
                    {
                        // Clear wParam without propagation that would invoke specific system calls.
                        m.WParam = IntPtr.Zero;
                        handled = true;
                    }
                    break;
            }

            // A handled hit test must not reach the base handler, which would overwrite m.Result.
            if (!handled)
                base.WndProc(ref m);
        }

        private bool WmNcHitTest(ref Message m)
        {
            // lParam packs the screen x in the low word and y in the high word.
            int val = unchecked((int)m.LParam.ToInt64());

            Point pt = new Point(LOWORD(val), HIWORD(val));
            pt = PointToClient(pt);

            // Only the title and, with the icon hidden, the logo area report as caption, so they
            // drag the window. The close button lies outside both and keeps receiving client mouse
            // clicks.
            if (GetTitleRect().Contains(pt) || (!ShowIcon && GetHeaderLogoRect().Contains(pt)))
            {
                //Notify the O/S that this is a move on the caption bar so that double-click of mouse will maximize form, aero-dragging etc.
                m.Result = new IntPtr(WIN32_HTCAPTION);
                // The title rect ends left of the close button, so this clears hover when the
                // cursor moves into the caption, where client mouse moves do not arrive.
                MouseHoverClose = GetCloseButtonRect().Contains(pt);

                return true;
            }

            return false;
        }

        private bool mouseHoverClose, mouseDownClose;

        private bool MouseHoverClose
        {
            get { return mouseHoverClose; }
            set
            {
                // Repaints only on a real change and only the button area.
                if (mouseHoverClose != value)
                {
                    mouseHoverClose = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }

        private bool MouseDownClose
        {
            get { return mouseDownClose; }
            set
            {
                if (mouseDownClose != value)
                {
                    mouseDownClose = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }



        /// <summary>
        /// Computed once per process with the scale at type initialization.
        /// </summary>
        protected static readonly int HeaderHeight = DpiProcessor.GetScaledValue(30, ScaleXY.Y);

        /// <summary>
        /// Shared by all instances, so it must not be disposed after painting.
        /// </summary>
        private static readonly Brush headerForeBrush = new SolidBrush(Color.White);

        private Color headerBackColor = Color.FromArgb(42, 123, 244);

        protected Color HeaderBackColor
        {
            get { return headerBackColor; }
            set
            {
                if (headerBackColor != value)
                {
                    headerBackColor = value;
                    this.Invalidate();
                }
            }
        }

        private const int WIN32_WM_NCHITTEST = 0x0084; //Handle screen region testing.
        private const int WIN32_WM_SYSCOMMAND = 0x112; //prevents the maximize system command to position the window.
        private const int WIN32_SC_MAXIMIZE2 = 0xF032; //prevents the maximize system command to position the window.
        private const int WIN32_HTCAPTION = 2;

        public PopupFrameForm()
        {
            InitializeComponent();

            RoundStyle = RoundStyle.All;
            CornerRadius = 6;

            // Clears the designer text so no title is drawn until one is set.
            this.Text = "";
        }

    }
}
