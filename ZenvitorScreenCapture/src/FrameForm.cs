/*
 * Draws a borderless window's own blue title bar, icon, title text and close, maximize and
 * minimize buttons on top of ShadowedForm, plus an optional grey strip at the bottom. Mouse events
 * set hover and pressed flags for the buttons, and each change invalidates only that button's
 * rectangle so that OnPaint redraws it with the matching image. Moving and edge resizing are
 * handed to the system by answering WM_NCHITTEST with caption or border codes, and the client
 * mouse handlers give a second way to drag the window. Layout comes from the Get*Rect helpers,
 * which work from HeaderHeight and, for items on the right, the current Width, so painting, hit
 * testing and clicks use the same positions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.BaseForms;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 带有标题栏和边框的窗口。
    /// </summary>
    public class FrameForm : ShadowedForm
    {
        #region 本类私有字段

        /// <summary>
        /// Win32 message, hit-test and style codes; the HT* values are what WmNcHitTest returns so
        /// that the system treats a client point as caption or resize border.
        /// </summary>
        private const int WIN32_WM_NCHITTEST = 0x0084;
        private const int WIN32_WM_SYSCOMMAND = 0x0112;
        private const int WIN32_HTCAPTION = 0x0002;
        public const int WIN32_HTLEFT = 10;
        public const int WIN32_HTRIGHT = 11;
        public const int WIN32_HTTOP = 12;
        public const int WIN32_HTTOPLEFT = 13;
        public const int WIN32_HTTOPRIGHT = 14;
        public const int WIN32_HTBOTTOM = 15;
        public const int WIN32_HTBOTTOMLEFT = 16;
        public const int WIN32_HTBOTTOMRIGHT = 17;
        public const int WIN32_HTCLIENT = 1;
        private const int WIN32_SC_MAXIMIZE2 = 0xF032;
        private const int WIN32_WS_SYSMENU = 0x00080000;
        private const int WIN32_WS_MINIMIZEBOX = 0x00020000;
        /// <summary>
        /// Header margins are scaled for DPI once, when the type is initialized, and are shared by
        /// every instance.
        /// </summary>
        private static readonly int HEADER_LEFT_MARGIN = DpiProcessor.GetScaledValue(14, ScaleXY.X);
        private static readonly int HEADER_RIGHT_MARGIN = DpiProcessor.GetScaledValue(14, ScaleXY.X);
        /// <summary>
        /// One brush shared by all instances; HeaderBrushColor repeats the same colour literal
        /// separately, so changing one does not change the other.
        /// </summary>
        private static Brush headerBrush = new SolidBrush(Color.FromArgb(0x2A, 0x7B, 0xF4));

        /// <summary>
        /// Height of the optional bottom strip painted by DrawBottom when BottomPanel is true.
        /// </summary>
        protected static readonly int BOTTOM_HEIGHT = DpiProcessor.GetScaledValue(48, ScaleXY.Y);
        private static Brush bottomBrush = new SolidBrush(Color.FromArgb(0xEE, 0xEE, 0xEE));

        /// <summary>
        /// Fixed slot for the title icon; GetTitleRect reserves its width even when ShowIcon is
        /// false.
        /// </summary>
        private static readonly Size iconSize = DpiProcessor.GetScaledSize(20, 20);
        /// <summary>
        /// Size of each header button and the gap between buttons, used by the three button
        /// rectangles to lay out from the right edge.
        /// </summary>
        protected static readonly Size buttonSize = DpiProcessor.GetScaledSize(12, 12);
        protected static readonly int buttonSpacing = DpiProcessor.GetScaledValue(14, ScaleXY.X);

        private TextAlign titleAlign;
        /// <summary>
        /// 表头文本的对齐模式
        /// </summary>
        public enum TextAlign
        {
            /// <summary>
            /// 左对齐
            /// </summary>
            Left = 0, 
            /// <summary>
            /// 水平居中
            /// </summary>
            Center = 1, 
            /// <summary>
            /// 右对齐
            /// </summary>
            Right = 2
        }
        /// <summary>
        /// Title text never wraps or clips; its alignments are set only through the TitleAlign
        /// setter, which the constructor calls once so the text is vertically centred from the
        /// start.
        /// </summary>
        private StringFormat titleTextFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

        /// <summary>
        /// Header band height; all rectangle helpers centre their items vertically inside it.
        /// </summary>
        protected int HeaderHeight { get; set; } = DpiProcessor.GetScaledValue(40, ScaleXY.Y);
        public TextAlign TitleAlign
        {
            get
            {
                return this.titleAlign;
            }
            set
            {
                this.titleAlign = value;
                this.titleTextFormat.LineAlignment = StringAlignment.Center;
                // Maps Left to Near, Center to Center and any other value to Far.
                this.titleTextFormat.Alignment = this.titleAlign == TextAlign.Center ? StringAlignment.Center : this.titleAlign == TextAlign.Left ? StringAlignment.Near : StringAlignment.Far;
            }
        }
        public Image IconImage
        {
            get; set;
        }
        public bool CanResize
        {
            get; set;
        }
        public bool ShowBorder
        {
            get; set;
        }
        public bool BottomPanel
        {
            get; set;
        }

        public Rectangle TitleIconRectangle
        {
            get; set;
        }
        /// <summary>
        /// Button hover and pressed flags read by DrawButtons; set them through the protected
        /// properties so the affected button gets repainted.
        /// </summary>
        private bool mouseDownBtnClose;
        private bool mouseDownBtnMax;
        private bool mouseHoverBtnMax;
        private bool mouseDownBtnMin;
        private bool mouseHoverBtnClose;
        private bool mouseHoverBtnMin;
        /// <summary>
        /// State for the client-area drag: formMove is true between MouseDown and MouseUp, and
        /// originMousePoint is the client point where the press began.
        /// </summary>
        private bool formMove;
        private Point originMousePoint = Point.Empty;
        /// <summary>
        /// Captured once in the constructor from the minimize-button rectangle and not recomputed
        /// later; FrameForm_MouseMove only drags while the cursor X is left of it.
        /// </summary>
        public int rightmostButtonXIntercept;
        private IContainer components;

        public Color HeaderBrushColor
        {
            get
            {
                return Color.FromArgb(0x2A, 0x7B, 0xF4);
            }
        }

        protected bool MouseDownBtnClose
        {
            get
            {
                return mouseDownBtnClose;
            }
            set
            {
                // The equality check skips invalidation when the state is unchanged, so repeated
                // mouse moves over the same button do not cause repaints.
                if (mouseDownBtnClose != value)
                {
                    mouseDownBtnClose = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }

        protected bool MouseDownBtnMax
        {
            get
            {
                return mouseDownBtnMax;
            }
            set
            {
                if (mouseDownBtnMax != value)
                {
                    mouseDownBtnMax = value;
                    Invalidate(GetMaxButtonRect());
                }
            }
        }

        protected bool MouseHoverBtnMax
        {
            get
            {
                return mouseHoverBtnMax;
            }
            set
            {
                if (mouseHoverBtnMax != value)
                {
                    mouseHoverBtnMax = value;
                    Invalidate(GetMaxButtonRect());
                }
            }
        }

        protected bool MouseDownBtnMin
        {
            get
            {
                return mouseDownBtnMin;
            }
            set
            {
                if (mouseDownBtnMin != value)
                {
                    mouseDownBtnMin = value;
                    Invalidate(GetMinButtonRect());
                }
            }
        }

        protected bool MouseHoverBtnClose
        {
            get
            {
                return mouseHoverBtnClose;
            }
            set
            {
                if (mouseHoverBtnClose != value)
                {
                    mouseHoverBtnClose = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }

        protected bool MouseHoverBtnMin
        {
            get
            {
                return mouseHoverBtnMin;
            }
            set
            {
                if (mouseHoverBtnMin != value)
                {
                    mouseHoverBtnMin = value;
                    Invalidate(GetMinButtonRect());
                }
            }
        }

        #endregion


        #region 本类的构造方法

        /// <summary>
        /// 初始化FrameForm类的新实例
        /// </summary>
        public FrameForm()
        {
            // Must run before the rest of the constructor, since it sets MaximizeBox and
            // MinimizeBox to false, which the button rectangles below depend on.
            InitializeComponent();

            // 启用双缓冲
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            // 默认的属性设置
            RoundStyle = RoundStyle.All;
            Font = Fonts.Font12;

            // 自定义属性默认值
            FormBorderStyle = FormBorderStyle.None;


            // Reading Handle forces creation of the native window; the size is taken from the
            // working area of that window's screen so a maximized form stays within it.
            MaximumSize = Screen.FromHandle(Handle).WorkingArea.Size;
            TitleAlign = TextAlign.Left;
            CanResize = false;
            BottomPanel = false;
            ShowBorder = false;

            // Computed from the size set by InitializeComponent; with MinimizeBox false there,
            // GetMinButtonRect is Rectangle.Empty, so this is its X.
            rightmostButtonXIntercept = GetMinButtonRect().X;
            TitleIconRectangle = GetIconRect();
        }

        #endregion


        #region 本类用以初始化窗体的属性
        /// <summary>
        /// Adds the minimize-box style to the native window even though the form has no border and
        /// MinimizeBox defaults to false.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= WIN32_WS_MINIMIZEBOX;
                return cp;
            }
        }

        #endregion


        #region 本类重写的方法

        /// <summary>
        /// 处理Load事件
        /// </summary>
        /// <param name="e">一个EventArgs类的实例，它包含事件的数据</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Mirrors the owner's visibility; the handler is removed again in OnClosed so the
            // owner does not keep calling into a closed form.
            if (Owner != null)
            {
                Owner.VisibleChanged += OnOwnerVisibleChanged;
            }
        }

        /// <summary>
        /// 处理Closed事件
        /// </summary>
        /// <param name="e">一个EventArgs类的实例，它包含事件的数据</param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            if (Owner != null)
            {
                Owner.VisibleChanged -= OnOwnerVisibleChanged;
            }
        }

        /// <summary>
        /// 处理MouseMove事件
        /// </summary>
        /// <param name="e">一个MouseEventArgs类的实例，它包含事件的数据</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Sets precedence close, then max, then min, so at most one hover flag is true; flags
            // that turn false also invalidate their old button.
            MouseHoverBtnClose = GetCloseButtonRect().Contains(e.Location);
            MouseHoverBtnMax = !MouseHoverBtnClose && GetMaxButtonRect().Contains(e.Location);
            MouseHoverBtnMin = !MouseHoverBtnClose && !MouseHoverBtnMax && GetMinButtonRect().Contains(e.Location);
        }
        /// <summary>
        /// 处理MouseDown事件
        /// </summary>
        /// <param name="e">一个MouseEventArgs类的实例，它包含事件的数据</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Pressed state follows the same close, max, min precedence; OnMouseUp clears all
            // three.
            MouseDownBtnClose = GetCloseButtonRect().Contains(e.Location);
            MouseDownBtnMax = !MouseDownBtnClose && GetMaxButtonRect().Contains(e.Location);
            MouseDownBtnMin = !MouseDownBtnClose && !MouseDownBtnMax && GetMinButtonRect().Contains(e.Location);
        }

        /// <summary>
        /// 处理MouseLeave事件
        /// </summary>
        /// <param name="e">一个EventArgs类的实例，它包含事件的数据</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            MouseHoverBtnClose = false;
            MouseHoverBtnMax = false;
            MouseHoverBtnMin = false;
        }
        /// <summary>
        /// 处理MouseUp事件
        /// </summary>
        /// <param name="e">一个MouseEventArgs类的实例，它包含事件的数据</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            MouseDownBtnClose = false;
            MouseDownBtnMax = false;
            MouseDownBtnMin = false;
        }
        /// <summary>
        /// 处理MouseClick事件
        /// </summary>
        /// <param name="e">一个MouseEventArgs类的实例，它包含事件的数据</param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Hover states are refreshed from the current cursor position, while the action is
            // chosen from the click location e.Location.
            Point mouseDownPoint = PointToClient(Control.MousePosition);
            MouseHoverBtnMax = !MouseHoverBtnClose && GetMaxButtonRect().Contains(mouseDownPoint);
            MouseHoverBtnMin = !MouseHoverBtnClose && !MouseHoverBtnMax && GetMinButtonRect().Contains(mouseDownPoint);
            // Close goes through the virtual OnCloseButtonClicked, so a subclass can replace plain
            // Close; max and min only act when their box property is enabled, matching when
            // DrawButtons shows them.
            if (GetCloseButtonRect().Contains(e.Location))
            {
                OnCloseButtonClicked();
            }
            else if (MaximizeBox && GetMaxButtonRect().Contains(e.Location))
            {
                bool isMaximized = WindowState == FormWindowState.Maximized;
                // Toggles between Normal and Maximized; DrawButtons then shows the restore images
                // while maximized.
                WindowState = isMaximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
            else if (MinimizeBox && GetMinButtonRect().Contains(e.Location))
            {
                WindowState = FormWindowState.Minimized;
            }

        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Only the title band is repainted when the text changes.
            Invalidate(GetTitleRect());
        }

        /// <summary>
        /// 处理Paint事件
        /// </summary>
        /// <param name="e">一个PaintEventArgs类的实例，它包含事件的数据</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(Brushes.Transparent, 0, 0, Width, Height);
            // Order matters: header first, then icon, title and buttons drawn over it, and the
            // bottom strip last.
            DrawHeaderBackground(e.Graphics);

            if (ShowIcon)
            {
                this.DrawIcon(e.Graphics);
            }
            DrawTitle(e.Graphics);
            DrawButtons(e.Graphics);
            if (BottomPanel)
            {
                DrawBottom(e.Graphics);
            }
        }

        /// <summary>
        /// 处理Activated事件
        /// </summary>
        /// <param name="e">一个EventArgs类的实例，它包含事件的数据</param>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            Invalidate();
        }

        /// <summary>
        /// 处理Deactivate事件
        /// </summary>
        /// <param name="e">一个EventArgs类的实例，它包含事件的数据</param>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);

            Invalidate();
        }

        /// <summary>
        /// 处理Win32的消息
        /// </summary>
        /// <param name="m">要处理的Windows消息</param>
        protected override void WndProc(ref Message m)
        {
            bool handled = false;
            switch (m.Msg)
            {
                case WIN32_WM_NCHITTEST:
                    // Hit tests that WmNcHitTest answers skip base processing so its Result
                    // stands; otherwise the base computes the result.
                    handled = WmNcHitTest(ref m);
                    break;
                case WIN32_WM_SYSCOMMAND:
                    // With CanResize false, this maximize command is swallowed: wParam is cleared
                    // and base.WndProc is not called.
                    if (m.WParam == (IntPtr)WIN32_SC_MAXIMIZE2 && !CanResize)
                    {
                        m.WParam = IntPtr.Zero;
                        handled = true;
                    }
                    break;
                // handled stays false here, so base processing still runs after Result is set to
                // 1.
                case 0x0011:
                    m.Result = (IntPtr)1;
                    break;
            }
            if (!handled)
            {
                base.WndProc(ref m);
            }
        }
        #endregion


        #region 本类私有的按钮事件处理方法

        /// <summary>
        /// Default close action for the header close button; override to change what clicking it
        /// does.
        /// </summary>
        protected virtual void OnCloseButtonClicked()
        {
            Close();
        }
        #endregion


        #region 本类的辅助方法

        /// <summary>
        /// The casts to short sign-extend each 16-bit half, so negative screen coordinates survive;
        /// for 0xFFF60005, LOWORD gives 5 and HIWORD gives -10.
        /// </summary>
        private static int LOWORD(int value)
        {
            return (short)(value & 0xFFFF);
        }

        private static int HIWORD(int value)
        {
            return (short)(value >> 16);
        }

        private void DrawHeaderBackground(Graphics graphics)
        {
            graphics.FillRectangle(headerBrush, 0, 0, Width, HeaderHeight);
        }
        /// <summary>
        /// When IconImage is null the built-in logo (free or full, per App.IsFreeVersion) is loaded
        /// for this paint and disposed right after drawing; a caller-supplied IconImage is drawn
        /// but left to its owner.
        /// </summary>
        private void DrawIcon(Graphics graphics)
        {
            Image iconImg;
            if (IconImage == null)
            {
                iconImg = App.IsFreeVersion ? Resources.logoPNG_free : Resources.logoPNG;
            }
            else
            {
                iconImg = IconImage;
            }
            graphics.DrawImage(iconImg, GetIconRect());
            if (IconImage == null)
            {
                iconImg.Dispose();
            }
        }


        /// <summary>
        /// 绘制标题文本，如果标题为空，则什么都不做。
        /// </summary>
        /// <param name="graphics">绘图环境</param>
        private void DrawTitle(Graphics graphics)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                graphics.DrawString(Text, Font, Brushes.White, GetTitleRect(), titleTextFormat);
            }
        }

        /// <summary>
        /// 绘制按钮
        /// </summary>
        /// <param name="graphics">绘图环境</param>
        private void DrawButtons(Graphics graphics)
        {
            // Width and height checks skip Rectangle.Empty; each image is chosen pressed first,
            // then hover, then normal.
            Rectangle buttonRect = GetCloseButtonRect();
            if (buttonRect.Width > 0 && buttonRect.Height > 0)
            {
                graphics.DrawImage(MouseDownBtnClose ? ResMgr.Table.FrameCloseBtnDown
                    : MouseHoverBtnClose ? ResMgr.Table.FrameCloseBtnHover : ResMgr.Table.FrameCloseBtnNormal, buttonRect);
            }

            if (MaximizeBox)
            {
                buttonRect = GetMaxButtonRect();
                if (buttonRect.Width > 0 && buttonRect.Height > 0)
                {
                    if (WindowState == FormWindowState.Maximized)
                    {
                        graphics.DrawImage(MouseDownBtnMax ? ResMgr.Table.FrameRestoreBtnDown
                        : MouseHoverBtnMax ? ResMgr.Table.FrameRestoreBtnHover
                        : ResMgr.Table.FrameRestoreBtnNormal, buttonRect);
                    }
                    else
                    {
                        graphics.DrawImage(MouseDownBtnMax ? ResMgr.Table.FrameMaxBtnDown
                        : MouseHoverBtnMax ? ResMgr.Table.FrameMaxBtnHover
                        : ResMgr.Table.FrameMaxBtnNormal, buttonRect);
                    }
                }
            }

            if (MinimizeBox)
            {
                buttonRect = GetMinButtonRect();
                if (buttonRect.Width > 0 && buttonRect.Height > 0)
                {
                    graphics.DrawImage(MouseDownBtnMin ? ResMgr.Table.FrameMinBtnDown
                  : MouseHoverBtnMin ? ResMgr.Table.FrameMinBtnHover
                  : ResMgr.Table.FrameMinBtnNormal, buttonRect);
                }
            }
        }


        /// <summary>
        /// Fills a strip BOTTOM_HEIGHT tall just above the bottom padding, inset by the left and
        /// right padding.
        /// </summary>
        private void DrawBottom(Graphics graphics)
        {
            graphics.FillRectangle(bottomBrush,
                Padding.Left,
                Height - Padding.Bottom - BOTTOM_HEIGHT,
                Width - Padding.Left - Padding.Right,
                BOTTOM_HEIGHT);
        }

        /// <summary>
        /// Buttons are laid out from the right. With margin 14, spacing 14, button 12, header 40
        /// and Width 500: close X = 500-14-12 = 474, max X = 500-14-14-24 = 448, min X =
        /// 500-14-28-36 = 422, all at Y = (40-12)/2 = 14.
        /// </summary>
        protected Rectangle GetCloseButtonRect()
        {
            return new Rectangle(Width - HEADER_RIGHT_MARGIN - buttonSize.Width, (HeaderHeight - buttonSize.Height) / 2, buttonSize.Width, buttonSize.Height);
        }

        /// <summary>
        /// Returns Rectangle.Empty when the box is off, so Contains checks and DrawButtons treat
        /// the button as absent.
        /// </summary>
        protected Rectangle GetMaxButtonRect()
        {
            if (!MaximizeBox)
            {
                return Rectangle.Empty;
            }
            return new Rectangle(Width - HEADER_RIGHT_MARGIN - buttonSpacing - buttonSize.Width * 2, (HeaderHeight - buttonSize.Height) / 2, buttonSize.Width, buttonSize.Height);
        }

        protected Rectangle GetMinButtonRect()
        {
            if (!MinimizeBox)
            {
                return Rectangle.Empty;
            }
            // Without a maximize button, minimize moves into the maximize slot, e.g. X = 448
            // instead of 422 in the example above.
            if (!MaximizeBox)
            {
                return new Rectangle(Width - HEADER_RIGHT_MARGIN - buttonSpacing - buttonSize.Width * 2, (HeaderHeight - buttonSize.Height) / 2, buttonSize.Width, buttonSize.Height);
            }
            return new Rectangle(Width - HEADER_RIGHT_MARGIN - buttonSpacing * 2 - buttonSize.Width * 3, (HeaderHeight - buttonSize.Height) / 2, buttonSize.Width, buttonSize.Height);
        }

        /// <summary>
        /// Spans from after the icon slot to just left of the leftmost visible button, inset by one
        /// pixel; with the example values and both boxes on, left = 14+20+14+1 = 49, right = 422-1
        /// = 421, bottom = 40-2 = 38.
        /// </summary>
        protected virtual Rectangle GetTitleRect()
        {
            int leftMax = HEADER_LEFT_MARGIN + iconSize.Width + buttonSpacing;
            int rightMax = (MinimizeBox ? GetMinButtonRect().Left : (MaximizeBox ? GetMaxButtonRect().Left : GetCloseButtonRect().Left));
            return Rectangle.FromLTRB(leftMax + 1, 1, rightMax - 1, HeaderHeight - 2);
        }

        private Rectangle GetIconRect()
        {
            return new Rectangle(HEADER_LEFT_MARGIN, (HeaderHeight - iconSize.Height) / 2, iconSize.Width, iconSize.Height);
        }
        /// <summary>
        /// Returns true when it has set m.Result itself. Title-area points answer HTCAPTION so the
        /// system drags the window; since the title rectangle lies left of every button, the hover
        /// checks there come out false and clear any stale hover.
        /// </summary>
        private bool WmNcHitTest(ref Message m)
        {

            // LParam packs the screen point with X in the low word and Y in the high word;
            // unchecked keeps only the low 32 bits on 64-bit processes.
            int valueLparam = unchecked((int)m.LParam.ToInt64());
            Point pt = new Point(LOWORD(valueLparam), HIWORD(valueLparam));
            pt = PointToClient(pt);

            // When the icon is hidden, its slot also acts as caption; this test runs before the
            // resize tests, so a point inside the title band drags rather than resizes.
            if (GetTitleRect().Contains(pt) || (!ShowIcon && GetIconRect().Contains(pt)))
            {
                m.Result = new IntPtr(WIN32_HTCAPTION);
                MouseHoverBtnClose = GetCloseButtonRect().Contains(pt);
                MouseHoverBtnMax = GetMaxButtonRect().Contains(pt);
                MouseHoverBtnMin = GetMinButtonRect().Contains(pt);
                return true;
            }

            // Resize borders exist only when CanResize is true and the window is in Normal state.
            if (CanResize && WindowState != FormWindowState.Maximized && WindowState != FormWindowState.Minimized)
            {
                // Six-pixel bands. Corners are checked before edges so that, e.g., point (3, 3)
                // gives HTTOPLEFT instead of HTTOP or HTLEFT.
                int gap = 6;
                int bottomgap = 6;


                //左上角 
                if (pt.X < gap && pt.Y < gap)
                {
                    m.Result = (IntPtr)WIN32_HTTOPLEFT;
                    return true;
                }
                //右上角 
                if (pt.X > Width - gap && pt.Y < gap)
                {
                    m.Result = (IntPtr)WIN32_HTTOPRIGHT;
                    return true;
                }
                if (pt.X < gap && pt.Y > Height - gap)
                {
                    m.Result = (IntPtr)WIN32_HTBOTTOMLEFT;
                    return true;
                }
                if (pt.X > Width - gap && pt.Y > Height - gap)
                {
                    m.Result = (IntPtr)WIN32_HTBOTTOMRIGHT;
                    return true;
                }

                if (pt.Y < bottomgap)
                {
                    m.Result = (IntPtr)WIN32_HTTOP;
                    return true;
                }

                if (pt.Y > Height - bottomgap)
                {
                    m.Result = (IntPtr)WIN32_HTBOTTOM;
                    return true;
                }

                if (pt.X < bottomgap)
                {
                    m.Result = (IntPtr)WIN32_HTLEFT;
                    return true;
                }
                if (pt.X > Width - bottomgap)
                {
                    m.Result = (IntPtr)WIN32_HTRIGHT;
                    return true;
                }
            }



            // Not handled: WndProc passes the message to the base for default hit testing.
            return false;
        }

        #region 多语言支持
        /// <summary>
        /// Repaints only the title band.
        /// </summary>
        private void OnLanguageChanged()
        {
            Invalidate(GetTitleRect());
        }
        #endregion


        #endregion
        /// <summary>
        /// Handles the owner's VisibleChanged event so this form shows and hides with its owner.
        /// </summary>
        private void OnOwnerVisibleChanged(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                Visible = Owner.Visible;
            }
        }

        /// <summary>
        /// Moves the window by how far the cursor has moved from the press point; e.g. Location
        /// (200, 300), press at (100, 20) and cursor at (130, 25) gives (230, 305).
        /// </summary>
        private void FrameForm_MouseMove(object sender, MouseEventArgs e)
        {
            Point currentLocation = e.Location;
            if (formMove && currentLocation.X < rightmostButtonXIntercept)
            {
                int targetX = Location.X + e.Location.X - originMousePoint.X;
                int targetY = Location.Y + e.Location.Y - originMousePoint.Y;
                
                Location = new Point(targetX, targetY);
            }
        }

        /// <summary>
        /// Starts a client-area drag from any mouse press on the form; FrameForm_MouseUp ends it.
        /// </summary>
        private void FrameForm_MouseDown(object sender, MouseEventArgs e)
        {
            formMove = true;
            originMousePoint = e.Location;

        }

        private void FrameForm_MouseUp(object sender, MouseEventArgs e)
        {
            formMove = false;
        }

        /// <summary>
        /// Releases the designer components container before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: 500 x 308 client size, DPI auto-scaling, white background, and
        /// MaximizeBox and MinimizeBox off, so only the close button shows unless a subclass turns
        /// the others on; it also wires the three drag handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrameForm));
            SuspendLayout();
            // 
            // FrameForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            ClientSize = new Size(500, 308);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrameForm";
            MouseDown += new MouseEventHandler(FrameForm_MouseDown);
            MouseMove += new MouseEventHandler(FrameForm_MouseMove);
            MouseUp += new MouseEventHandler(FrameForm_MouseUp);
            ResumeLayout(false);

        }
    }
}
