/*
 * Implements a borderless window that draws its own rounded frame and status-bar divider. It also
 * draws a header with icon, title, minimize and close buttons. OnPaint lays out and draws the
 * header and stores the button rectangles. The mouse handlers use those rectangles to switch each
 * button between its normal, hover and pressed images and to decide what a click does. A left
 * press elsewhere starts a window drag that lasts until release. With the system frame removed,
 * WndProc answers hit tests itself to provide resize edges and corners. OnLoad clips the window to
 * a rounded rectangle and attaches a drop-shadow window.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.WinAPI;

namespace RoundCornerWindow
{
    public class RoundCornerWindow : Form
    {
        #region 事件定义
        /// <summary>
        /// Raised in place of closing when the close button is clicked and HandleClosingEvent is
        /// true.
        /// </summary>
        public event EventHandler OnClosingForm;
        #endregion

        #region 对象属性

        /// <summary>
        /// When true, the close button leaves closing to OnClosingForm subscribers; when false, it
        /// closes the form directly.
        /// </summary>
        public bool HandleClosingEvent
        {
            get { return handleClosingEvent; }
            set { handleClosingEvent = value; }
        }

        /// <summary>
        /// When false, hit testing reports the whole window as client area, so no edge can resize
        /// it.
        /// </summary>
        public bool CanResize
        {
            get { return canResize; }
            set { canResize = value; }
        }

        /// <summary>
        /// Sets where the icon, title and buttons are centred and where the divider below them
        /// runs; the setter repaints.
        /// </summary>
        public int HeaderBarHeight
        {
            get { return headerBarHeight; }
            set
            {
                headerBarHeight = value;
                this.Invalidate();
            }
        }

        public int StatusBarHeight
        {
            get { return statusBarHeight; }
            set
            {
                statusBarHeight = value;
                this.Invalidate();
            }
        }

        public int TitleFontSize
        {
            get { return titleFontSize; }
            set
            {
                titleFontSize = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The title is drawn in OnPaint rather than by a system caption, so changing it has to
        /// trigger a repaint.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Invalidate();
            }
        }
        #endregion

        #region 成员变量
        private bool handleClosingEvent = false;
        private bool canResize = true;
        /// <summary>
        /// Sizes in pixels. roundRadiusWidth is used for both corner dimensions of the window
        /// region.
        /// </summary>
        private int headerBarHeight = 40;
        private int statusBarHeight = 36;
        private int titleFontSize = 14;
        private int roundRadiusWidth = 20;

        /// <summary>
        /// Each button has three images: normal, hover and pressed. imgCloseButton and imgMinButton
        /// hold whichever image is currently drawn.
        /// </summary>
        private Image imgCloseButtonNormal = Zenvitor.ScreenCapture.Properties.Resources.window_close_normal;
        private Image imgCloseButtonHover = Zenvitor.ScreenCapture.Properties.Resources.window_close_hover;
        private Image imgCloseButtonDown = Zenvitor.ScreenCapture.Properties.Resources.window_close_down;

        private Image imgMinButtonNormal = Zenvitor.ScreenCapture.Properties.Resources.window_min_normal;
        private Image imgMinButtonHover = Zenvitor.ScreenCapture.Properties.Resources.window_min_hover;
        private Image imgMinButtonDown = Zenvitor.ScreenCapture.Properties.Resources.window_min_down;

        private Image imgCloseButton = Zenvitor.ScreenCapture.Properties.Resources.window_close_normal;
        private Image imgMinButton = Zenvitor.ScreenCapture.Properties.Resources.window_min_normal;

        /// <summary>
        /// Set by OnPaint. They stay empty, and so contain no point, until the first paint;
        /// buttonMinRect also stays empty when MinimizeBox is false.
        /// </summary>
        private Rectangle buttonCloseRect = Rectangle.Empty;
        private Rectangle buttonMinRect = Rectangle.Empty;
        private bool mouseEnteredCloseButton = false;
        private bool mouseEnteredMinButton = false;
        /// <summary>
        /// True only between a left press outside both buttons and the next left release.
        /// </summary>
        private bool canMoveWindow = false;
        private ShadowWindow shadowWindow = null;
        #endregion

        public RoundCornerWindow()
        {
            // Caps the window size at the primary screen's working area.
            this.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;

            this.FormBorderStyle = FormBorderStyle.None;
            
            // Owner-drawn, double-buffered painting that repaints the whole window on resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            
            this.UpdateStyles();

            this.Icon = Zenvitor.ScreenCapture.Properties.Resources.screenshot;
        }


        #region 重载方法
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.BackColor = Color.White;

            if (!this.DesignMode)
            {
                // The shadow window and rounded region are created only at run time, not in the
                // designer.
                shadowWindow = new ShadowWindow(this)
                {
                    ShadowBlur = 30,
                    ShadowSpread = -20,
                    ShadowColor = Color.FromArgb(29, 104, 148)
                };
                
                // The rounded region is built from the window size at load time, with a 20-pixel
                // corner radius.
                this.Region = Region.FromHrgn(Win32.CreateRoundRectRgn(0, 0, this.Width, this.Height, this.roundRadiusWidth, this.roundRadiusWidth));
                shadowWindow.RefreshShadow(true);
            }

            // An empty title falls back to the application name.
            if (Text.Length == 0)
            {
                Text = Zenvitor.ScreenCapture.App.Name;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            Color titleBackColor = Color.FromArgb(42, 93, 117);

            Color titleForeColor = Color.FromArgb(29, 104, 148);

            int icoWidth = 32;

            // The icon size follows the header height: above 32 gives 32, 25 to 32 gives 24, and
            // 24 or less gives 16. With the default height of 40, the 32-pixel icon sits at y = 4.
            if (headerBarHeight > 32)
            {
                icoWidth = 32;
            }
            else if(headerBarHeight <= 32 && headerBarHeight > 24)
            {
                icoWidth = 24;
            }else if(headerBarHeight <= 24)
            {
                icoWidth = 16;
            }

           

            // 绘制程序标题图标
            using (Icon titleIcon = Zenvitor.ScreenCapture.Properties.Resources.screenshot)
            {
                g.DrawIcon(titleIcon, new Rectangle(12, (headerBarHeight - icoWidth) / 2, icoWidth, icoWidth));
            }

            // 绘制程序标题文本
            Font titleFont = new Font(FontFamily.GenericSansSerif, Zenvitor.ScreenCapture.DpiProcessor.GetFixedFontSize(this.titleFontSize, true));
            
            
            Size titleSize = e.Graphics.MeasureString(Text, titleFont).ToSize();
            using (SolidBrush titleBrush = new SolidBrush(titleForeColor))
            {
                // The title starts 8 pixels right of the icon and is centred vertically by its
                // measured height. With a 32-pixel icon it begins at x = 52.
                g.DrawString(Text, titleFont, titleBrush, new Point(12 + icoWidth + 8, (headerBarHeight - titleSize.Height) / 2));
            }
            titleFont.Dispose();

            // 标题栏按钮
            buttonCloseRect = new Rectangle(new Point(this.Width - imgCloseButton.Width - 12, (headerBarHeight - imgCloseButton.Height) / 2), imgCloseButton.Size);
            // The close button sits 12 pixels from the right edge, centred in the header. Its
            // rectangle is kept for the mouse handlers.
            g.DrawImage(imgCloseButton, buttonCloseRect);

            if (this.MinimizeBox)
            {
                // The minimize button sits 10 pixels left of the close button.
                buttonMinRect = new Rectangle(new Point(this.Width - imgCloseButton.Width - 12 - imgMinButton.Width - 10, (headerBarHeight - imgMinButton.Height) / 2), imgMinButton.Size);
                g.DrawImage(imgMinButton, buttonMinRect);
            }

            // 分隔线
            using(Pen p = new Pen(Color.FromArgb(69, 153, 202), 1))
            {
                // One-pixel divider under the header.
                g.DrawLine(p, 0, headerBarHeight, this.Width, headerBarHeight);
            }

            using(Pen p = new Pen(Color.FromArgb(72, 187, 217), 3))
            {
                // A 3-pixel line marks the top of the status bar, statusBarHeight above the bottom
                // edge.
                g.DrawLine(p, 0, this.Height - statusBarHeight, this.Width, this.Height - statusBarHeight);
            }

          
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            
            // Each branch returns after changing a hover state, so that move neither updates the
            // other button nor moves the window.
            if (buttonCloseRect.Contains(e.Location))
            {
                if(!mouseEnteredCloseButton)
                {
                    mouseEnteredCloseButton = true;
                    imgCloseButton = this.imgCloseButtonHover;
                    this.Invalidate();
                    return;
                }
            }
            else
            {
                if(mouseEnteredCloseButton)
                {
                    mouseEnteredCloseButton = false;
                    imgCloseButton = this.imgCloseButtonNormal;
                    this.Invalidate();
                    return;
                }
            }

            if (buttonMinRect.Contains(e.Location))
            {
                if(!mouseEnteredMinButton)
                {
                    mouseEnteredMinButton = true;
                    imgMinButton = this.imgMinButtonHover;
                    this.Invalidate();
                    return;
                }
            }
            else
            {
                if(mouseEnteredMinButton)
                {
                    mouseEnteredMinButton = false;
                    imgMinButton = this.imgMinButtonNormal;
                    this.Invalidate();
                    return;
                }
            }

            // RenderHelper.MoveWindow is called on every mouse move while a drag is active.
            if (canMoveWindow)
            {
                RenderHelper.MoveWindow(this);
            }

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Reset first so that a press on a button, or with another mouse button, never starts
            // a drag.
            canMoveWindow = false;

            if (mouseEnteredCloseButton)
            {
                imgCloseButton = this.imgCloseButtonDown;
                this.Invalidate();
            }
            else if (mouseEnteredMinButton)
            {
                imgMinButton = this.imgMinButtonDown;
                this.Invalidate();
            }
            else if (e.Button == MouseButtons.Left)
            {
                canMoveWindow = true;
            }

        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                canMoveWindow = false;
            }

            if (buttonCloseRect.Contains(e.Location))
            {
                // Releasing over a button shows its normal image. The hover flag stays set, so the
                // hover image returns only after the pointer leaves the button and comes back.
                imgCloseButton = this.imgCloseButtonNormal;
                this.Invalidate();
            }

            if (buttonMinRect.Contains(e.Location))
            {
                imgMinButton = this.imgMinButtonNormal;
                this.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Only the images are reset here; the hover flags change in OnMouseMove.
            imgCloseButton = this.imgCloseButtonNormal;
            imgMinButton = this.imgMinButtonNormal;

            this.Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            // The button clicked is taken from the hover flags set by OnMouseMove, not from the
            // click position. base.OnClick, and so the Click event, runs only for clicks outside
            // both buttons.
            if(mouseEnteredCloseButton)
            {
                if(HandleClosingEvent)
                {
                    OnClosingForm(this, e);
                }
                else
                {
                    this.Close();
                }
            }
            else if (mouseEnteredMinButton)
            {
                this.WindowState = FormWindowState.Minimized;
            }
            else
            {
                base.OnClick(e);
            }
        }

        
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Answering the erase message without calling the base skips background erasing
                // and leaves all drawing to the paint cycle.
                case (int)WinMsg.WM_ERASEBKGND:
                    m.Result = IntPtr.Zero;
                    break;

                case (int)WinMsg.WM_NCHITTEST:
                    WmNcHitTest(ref m);
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private void WmNcHitTest(ref Message m)
        {
            if (this.CanResize)
            {
                // Get the X and Y coordinates of the mouse
                int lParam = unchecked((int)m.LParam.ToInt64());
                // The low and high words of LParam hold the cursor's screen position, which is
                // then converted to client coordinates.
                Point cursorPos = new Point(RenderHelper.LOWORD(lParam), RenderHelper.HIWORD(lParam));
                cursorPos = PointToClient(cursorPos);

                // Set the size of the clickable border used to resize the window
                int borderWidth = 10;
                // Corners use a 10-pixel zone and edges an 8-pixel one; corners are tested first,
                // so they win where zones overlap. In a 400-pixel-wide window, (395,5) gives
                // top-right, (200,5) gives top, and (200,9) falls through to client.
                int borderWidth2 = 8;

                // A maximized window gets no resize zones.
                if (this.WindowState != FormWindowState.Maximized)
                {
                    // Border sizing
                    if (cursorPos.X < borderWidth && cursorPos.Y < borderWidth)
                    {
                        m.Result = (System.IntPtr)WinConstant.HTTOPLEFT; return;
                    }
                    if (cursorPos.X > (this.Width - borderWidth) && cursorPos.Y < borderWidth)
                    {
                        m.Result = (IntPtr)WinConstant.HTTOPRIGHT; return;
                    }
                    if (cursorPos.X < borderWidth && cursorPos.Y > (this.Height - borderWidth))
                    {
                        m.Result = (IntPtr)WinConstant.HTBOTTOMLEFT; return;
                    }
                    if (cursorPos.X > (this.Width - borderWidth) && cursorPos.Y > (this.Height - borderWidth))
                    {
                        m.Result = (IntPtr)WinConstant.HTBOTTOMRIGHT; return;
                    }
                    if (cursorPos.Y < borderWidth2)
                    {
                        m.Result = (IntPtr)WinConstant.HTTOP; return;
                    }
                    if (cursorPos.Y > (this.Height - borderWidth2))
                    {
                        m.Result = (IntPtr)WinConstant.HTBOTTOM; return;
                    }
                    if (cursorPos.X < borderWidth2)
                    {
                        m.Result = (IntPtr)WinConstant.HTLEFT; return;
                    }
                    if (cursorPos.X > (this.Width - borderWidth2))
                    {
                        m.Result = (IntPtr)WinConstant.HTRIGHT; return;
                    }
                }
            }

            // Everything else, including the header, is client area. Dragging the window therefore
            // goes through the mouse handlers rather than the system caption.
            m.Result = (IntPtr)WinConstant.HTCLIENT;
        }
        #endregion

        #region 内部方法
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RoundCornerWindow
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "RoundCornerWindow";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
