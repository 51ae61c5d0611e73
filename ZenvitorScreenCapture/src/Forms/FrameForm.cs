/*
 * Draws a borderless window with its own blue header bar, optional side and bottom frame strips
 * and an optional grey bottom panel, and makes the header behave as the window caption. The close,
 * maximize and minimize rectangles and the title rectangle are recomputed from Width and the
 * MaximizeBox/MinimizeBox flags on every call, and the same rectangles drive painting, hit
 * testing, hover and clicks. Mouse handlers set hover and pressed flags whose setters repaint only
 * the affected button. WndProc answers WM_NCHITTEST so the title area drags the window and, with
 * CanResize set, a thin edge band resizes it. ShowBorder takes effect on Padding only once OnLoad
 * runs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.BaseForms;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCaptureLanguage;

namespace Zenvitor.ScreenCapture.Forms
{
    public partial class FrameForm : ShadowedForm
    {
        #region "字段属性"

        public static readonly int CORNER_MARGIN = DpiProcessor.GetScaledValue(5,ScaleXY.Y);
        /// <summary>
        /// Width of the left, right and bottom frame strips, and the side and bottom Padding when
        /// ShowBorder is true.
        /// </summary>
        public static readonly int BORDER_MARGIN = DpiProcessor.GetScaledValue(5, ScaleXY.Y);

        /// <summary>
        /// Height of the header strip and the top Padding, so docked child controls start below the
        /// header; protected so subclasses can lay out against it.
        /// </summary>
        protected static readonly int HEADER_HEIGHT = DpiProcessor.GetScaledValue(32, ScaleXY.Y);

        private static readonly int HEADER_LEFT_MARGIN = DpiProcessor.GetScaledValue(6, ScaleXY.X);
        private static readonly int HEADER_RIGHT_MARGIN = DpiProcessor.GetScaledValue(6, ScaleXY.X);
        /// <summary>
        /// Not passed through DpiProcessor, so the gap between header items stays 2 pixels at every
        /// scale.
        /// </summary>
        private static readonly int HEADER_BUTTON_SPACING = 2;

        private static Brush headerBrush = new SolidBrush(Color.FromArgb(32, 122, 204));
        private static Brush frameBrush = new SolidBrush(Color.FromArgb(32, 105, 161));
        private static Pen outterLinePen = new Pen(Color.FromArgb(67, 191, 255));
        private static Pen innerLinePen = new Pen(Color.FromArgb(20, 75, 126));
        private static Brush disabledMaskingBrush = new SolidBrush(Color.FromArgb(51, 255, 255, 255));

        /// <summary>
        /// Height of the grey strip drawn by DrawBottom when BottomPanel is set.
        /// </summary>
        protected static readonly int BOTTOM_HEIGHT = DpiProcessor.GetScaledValue(48, ScaleXY.Y);
        private static Brush bottomBrush = new SolidBrush(Color.FromArgb(238, 238, 238));

        /// <summary>
        /// All header items are laid out from these sizes; the three button sizes are added
        /// together when the title's right edge is computed, so changing one shifts the title too.
        /// </summary>
        private static readonly Size iconSize = DpiProcessor.GetScaledSize(new Size(20, 20));
        private static readonly Size minButtonSize = DpiProcessor.GetScaledSize(new Size(23, 23));
        private static readonly Size maxButtonSize = DpiProcessor.GetScaledSize(new Size(23, 23));
        private static readonly Size closeButtonSize = DpiProcessor.GetScaledSize(new Size(23, 23));


        public enum TextAlign { Left, Center, Right }

        /// <summary>
        /// Window message ids handled in WndProc.
        /// </summary>
        private const int WIN32_WM_NCHITTEST = 0x84;
        private const int WIN32_WM_SYSCOMMAND = 0x112;

        private const int WIN32_HTCAPTION = 0x2;
        /// <summary>
        /// Hit-test results returned from WmNcHitTest; the system reads them to start a drag-resize
        /// from that edge or corner.
        /// </summary>
        public const int WIN32_HTLEFT = 0x0A;
        public const int WIN32_HTRIGHT = 0x0B;
        public const int WIN32_HTTOP = 0x0C;
        public const int WIN32_HTTOPLEFT = 0x0D;
        public const int WIN32_HTTOPRIGHT = 0x0E;
        public const int WIN32_HTBOTTOM = 0x0F;
        public const int WIN32_HTBOTTOMLEFT = 0x10;
        public const int WIN32_HTBOTTOMRIGHT = 0x11;
        public const int WIN32_HTCLIENT = 0x01;
        /// <summary>
        /// WndProc swallows this system command when CanResize is false.
        /// </summary>
        private const int WIN32_SC_MAXIMIZE2 = 0xF032;
        private const int WIN32_WS_SYSMENU = 0x00080000;
        private const int WIN32_WS_MINIMIZEBOX = 0x00020000;

        private TextAlign titleAlign;
        /// <summary>
        /// Pressed and hover state of the three header buttons, written through the protected
        /// properties below so each change repaints its button.
        /// </summary>
        private bool mouseDownBtnClose;
        private bool mouseDownBtnMax;
        private bool mouseHoverBtnMax;
        private bool mouseDownBtnMin;
        private bool mouseHoverBtnClose;
        private bool mouseHoverBtnMin;

        #endregion "字段属性"

        /// <summary>
        /// The cast to short sign-extends the low 16 bits, so a negative screen X survives, e.g.
        /// 0xFFF6 becomes -10 rather than 65526.
        /// </summary>
        private static int LOWORD(int value)
        {
            return (short)((value) & 0xffff);
        }

        /// <summary>
        /// Arithmetic shift on an int keeps the sign of the high word, e.g. an lParam of 0xFFF60064
        /// gives -10 here and 100 from LOWORD.
        /// </summary>
        private static int HIWORD(int value)
        {
            return ((value) >> 16);
        }

        /// <summary>
        /// Repaints only the title rectangle rather than the whole form.
        /// </summary>
        public void SetTitle(string text)
        {
            Text = text;
            Invalidate(GetTitleRect());
        }

        /// <summary>
        /// Wraps SetTitle in a FormCallback and hands it to the base form's SafeInvokeCallback
        /// instead of calling it directly.
        /// </summary>
        public void SafeSetTitle(string text)
        {
            FormCallback d = () => { SetTitle(text); };
            SafeInvokeCallback(d);
        }

        public TextAlign TitleAlign
        {
            get
            {
                return titleAlign;
            }
            // Center maps to Center, Left to Near, and any other value (Right) to Far;
            // LineAlignment centres the text vertically in the header.
            set
            {
                titleAlign = value;
                titleTextFormat.LineAlignment = StringAlignment.Center;
                titleTextFormat.Alignment = titleAlign == TextAlign.Center ? StringAlignment.Center : titleAlign == TextAlign.Left ? StringAlignment.Near : StringAlignment.Far;
            }
        }

        /// <summary>
        /// When false, WmNcHitTest returns no resize edges and WndProc drops the maximize system
        /// command.
        /// </summary>
        public bool CanResize
        {
            get;
            set;
        }

        /// <summary>
        /// Read by OnPaint for the frame strips and by OnLoad for the side and bottom Padding.
        /// </summary>
        public bool ShowBorder
        {
            get;
            set;
        }

        public bool BottomPanel
        {
            get;
            set;
        }

        /// <summary>
        /// 鼠标按下关闭按钮
        /// </summary>
        protected bool MouseDownBtnClose
        {
            get
            {
                return mouseDownBtnClose;
            }
            set
            {
                if (mouseDownBtnClose != value)
                {
                    mouseDownBtnClose = value;
                    Invalidate(GetCloseButtonRect());
                }
            }
        }

        /// <summary>
        /// 鼠标按下最大化按钮
        /// </summary>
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

        /// <summary>
        /// 鼠标悬停最大化按钮
        /// </summary>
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

        /// <summary>
        /// 鼠标按下最小化按钮
        /// </summary>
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

        /// <summary>
        /// 鼠标悬停关闭按钮
        /// </summary>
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

        /// <summary>
        /// 鼠标悬停最小化按钮
        /// </summary>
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

        /// <summary>
        /// NoWrap keeps the title on one line; the field initializer runs before the constructor
        /// body, so setting TitleAlign in the constructor can already use it.
        /// </summary>
        private StringFormat titleTextFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

        public FrameForm()
        {
            InitializeComponent();

            // Painting is done entirely in OnPaint; ResizeRedraw repaints on every size change
            // because the buttons are positioned from Width.
            SetStyle(ControlStyles.UserPaint |
              ControlStyles.ResizeRedraw |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.OptimizedDoubleBuffer,
              true);
            UpdateStyles();

            RoundStyle = RoundStyle.All;

            // With no border style, all chrome comes from OnPaint and WmNcHitTest.
            Font = GloableConfig.Fonts.Font12;
            FormBorderStyle = FormBorderStyle.None;
            // Caps the form at the primary screen's working area, which also bounds the maximized
            // size.
            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            TitleAlign = TextAlign.Left;
            CanResize = false;
            BottomPanel = false;
            ShowBorder = false;
            // ShowBorder was just set to false, so this gives zero sides and bottom with only the
            // header reserved; OnLoad recomputes it with the final ShowBorder.
            Padding = new Padding(ShowBorder ? BORDER_MARGIN : 0, HEADER_HEIGHT, ShowBorder ? BORDER_MARGIN : 0, ShowBorder ? BORDER_MARGIN : 0);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the minimize-box style to the borderless window's creation parameters.
                cp.Style |= WIN32_WS_MINIMIZEBOX;
                return cp;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Recomputed here because ShowBorder may be changed after construction; e.g. with
            // ShowBorder true the padding becomes BORDER_MARGIN on the left, right and bottom and
            // HEADER_HEIGHT on top.
            Padding = new Padding(ShowBorder ? BORDER_MARGIN : 0, HEADER_HEIGHT, ShowBorder ? BORDER_MARGIN : 0, ShowBorder ? BORDER_MARGIN : 0);

            Lang.LanguageChanged += OnLanguageChanged;
            // The form follows its owner's visibility through OnOwnerVisibleChanged; an owner
            // assigned after load is not tracked.
            if (Owner != null)
            {
                Owner.VisibleChanged += OnOwnerVisibleChanged;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Removes the handlers added in OnLoad so the closed form is no longer called back.
            Lang.LanguageChanged -= OnLanguageChanged;
            if (Owner != null)
            {
                Owner.VisibleChanged -= OnOwnerVisibleChanged;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Close wins over max and max over min, so at most one hover flag is true; hidden
            // buttons return Rectangle.Empty, which contains no point.
            MouseHoverBtnClose = GetCloseButtonRect().Contains(e.Location);
            MouseHoverBtnMax = !MouseHoverBtnClose && GetMaxButtonRect().Contains(e.Location);
            MouseHoverBtnMin = !MouseHoverBtnClose && !MouseHoverBtnMax && GetMinButtonRect().Contains(e.Location);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Same precedence as in OnMouseMove, applied to the pressed flags.
            MouseDownBtnClose = GetCloseButtonRect().Contains(e.Location);
            MouseDownBtnMax = !MouseDownBtnClose && GetMaxButtonRect().Contains(e.Location);
            MouseDownBtnMin = !MouseDownBtnClose && !MouseDownBtnMax && GetMinButtonRect().Contains(e.Location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clears hover so no button stays highlighted after the cursor leaves the client area.
            MouseHoverBtnClose = false;
            MouseHoverBtnMax = false;
            MouseHoverBtnMin = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Pressed state lasts only while the button is held; the click action itself happens
            // in OnMouseClick.
            MouseDownBtnClose = false;
            MouseDownBtnMax = false;
            MouseDownBtnMin = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Hover is re-evaluated from the live cursor position; the close hover flag is kept as
            // it is.
            Point pt = PointToClient(Control.MousePosition);
            MouseHoverBtnMax = !MouseHoverBtnClose && GetMaxButtonRect().Contains(pt);
            MouseHoverBtnMin = !MouseHoverBtnClose && !MouseHoverBtnMax && GetMinButtonRect().Contains(pt);

            Rectangle rect = GetCloseButtonRect();
            if (rect.Contains(e.Location))
            {
                // Virtual so subclasses can replace plain Close with their own handling.
                OnCloseButtonClicked();
                return;
            }

            if (MaximizeBox)
            {
                rect = GetMaxButtonRect();
                if (rect.Contains(e.Location))
                {
                    // Toggles between Normal and Maximized; ResizeRedraw then repaints the moved
                    // buttons.
                    bool isMaximized = WindowState == FormWindowState.Maximized;
                    WindowState = isMaximized ? FormWindowState.Normal : FormWindowState.Maximized;
                    return;
                }
            }

            if (MinimizeBox)
            {
                rect = GetMinButtonRect();
                if (rect.Contains(e.Location))
                {
                    WindowState = FormWindowState.Minimized;
                    return;
                }
            }

            return;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Order matters: header background first, then the icon, title and buttons on top of
            // it, then the frame and bottom strips.
            base.OnPaint(e);

            DrawHeaderBackground(e.Graphics);

            if (ShowBorder)
            {
                DrawBorders(e.Graphics);
            }

            if (ShowIcon)
            {
                DrawIcon(e.Graphics);
            }

            DrawTitle(e.Graphics);
            if (MaximizeBox)
            {
                DrawMaxButton(e.Graphics);
            }

            if (MinimizeBox)
            {
                DrawMinButton(e.Graphics);
            }
            DrawCloseButton(e.Graphics);

            if (BottomPanel)
            {
                DrawBottom(e.Graphics);
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Repaints the whole form whenever activation changes.
            Invalidate();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            bool handled = false;
            switch (m.Msg)
            {
                case WIN32_WM_NCHITTEST:
                    // When WmNcHitTest returns true, m.Result already holds the hit-test code and
                    // base processing is skipped so it is not overwritten.
                    handled = WmNcHitTest(ref m);
                    break;
                case WIN32_WM_SYSCOMMAND:
                    // With CanResize false the maximize command is consumed here and never reaches
                    // base.WndProc.
                    if (m.WParam == new IntPtr(WIN32_SC_MAXIMIZE2) && !CanResize)
                    {
                        m.WParam = IntPtr.Zero;
                        handled = true;
                    }
                    break;
            }

            // All other messages, and unanswered hit tests, get the default handling.
            if (!handled)
            {
                base.WndProc(ref m);
            }
        }

        protected virtual void OnCloseButtonClicked()
        {
            Close();
        }

        private void DrawHeaderBackground(Graphics graphics)
        {
            // For a 32-pixel header: top line on row 0, fill rows 1 to 30, inner line on row 31.
            graphics.DrawLine(outterLinePen, 0, 0, Width - 1, 0);
            graphics.FillRectangle(headerBrush, 0, 1, Width, HEADER_HEIGHT - 2);
            graphics.DrawLine(innerLinePen, 0, HEADER_HEIGHT - 1, Width - 1, HEADER_HEIGHT - 1);

            using (var borderPath = new GraphicsPath())
            {
                // The path runs from the top-left arc (180 to 270 degrees), along the top edge,
                // into the top-right arc, outlining the rounded top corners with CornerRadius from
                // the base form.
                borderPath.AddArc(new Rectangle(0, 0, CornerRadius * 2, CornerRadius * 2), 180, 90);
                borderPath.AddLine(0, 0, Width, 0);
                borderPath.AddArc(new Rectangle(Width - (CornerRadius * 2), 0, CornerRadius * 2, CornerRadius * 2), 270, 90);

                graphics.DrawPath(outterLinePen, borderPath);
            }
        }

        private void DrawBorders(Graphics graphics)
        {
            var rects = new Rectangle[3];
            // Left and right strips run from the header to the bottom edge; the bottom strip spans
            // the full width and overlaps their lower ends.
            rects[0] = new Rectangle(0, HEADER_HEIGHT, BORDER_MARGIN, Height - HEADER_HEIGHT);
            rects[1] = new Rectangle(Width - BORDER_MARGIN, HEADER_HEIGHT, BORDER_MARGIN, Height - HEADER_HEIGHT);
            rects[2] = new Rectangle(0, Height - BORDER_MARGIN, Width, BORDER_MARGIN);

            graphics.FillRectangles(frameBrush, rects);
        }

        private void DrawIcon(Graphics graphics)
        {
            // The header logo depends on App.IsFreeVersion.
            Image img = App.IsFreeVersion ? Resources.logoPNG_free : Resources.logoPNG;
            graphics.DrawImage(img, GetIconRect());
        }

        private void DrawTitle(Graphics graphics)
        {
            // An empty or null Text draws nothing but still leaves the title area as a caption for
            // dragging.
            if (!string.IsNullOrEmpty(Text))
            {
                graphics.DrawString(Text, Font, Brushes.White, GetTitleRect(), titleTextFormat);
            }
        }

        private void DrawMinButton(Graphics graphics)
        {
            Rectangle rect = GetMinButtonRect();
            // An empty rectangle means MinimizeBox is false, so nothing is drawn.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }

            Image img = Resources.frame_btn_min_normal;
            // Pressed takes precedence over hover, which takes precedence over the normal image.
            if (mouseDownBtnMin)
            {
                img = Resources.frame_btn_min_down;
            }
            else if (MouseHoverBtnMin)
            {
                img = Resources.frame_btn_min_hover;
            }
            graphics.DrawImage(img, rect);
        }

        private void DrawMaxButton(Graphics graphics)
        {
            Rectangle rect = GetMaxButtonRect();
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }
            bool isMaximized = WindowState == FormWindowState.Maximized;
            // While maximized the button shows the restore images, since clicking it returns to
            // Normal.
            Image img = isMaximized ? Resources.frame_btn_restore_normal : Resources.frame_btn_max_normal;
            if (MouseDownBtnMax)
            {
                img = isMaximized ? Resources.frame_btn_restore_down : Resources.frame_btn_max_down;
            }
            else if (MouseHoverBtnMax)
            {
                img = isMaximized ? Resources.frame_btn_restore_hover : Resources.frame_btn_max_hover;
            }
            graphics.DrawImage(img, GetMaxButtonRect());
        }

        private void DrawCloseButton(Graphics graphics)
        {
            Image img = Resources.frame_btn_close_normal;
            if (MouseDownBtnClose)
            {
                img = Resources.frame_btn_close_down;
            }
            else if (MouseHoverBtnClose)
            {
                img = Resources.frame_btn_close_hover;
            }
            graphics.DrawImage(img, GetCloseButtonRect());
        }

        private void DrawBottom(Graphics graphics)
        {
            // Spans the width inside the side padding and sits directly above the bottom padding,
            // e.g. with ShowBorder false and height 300 it covers rows 252 to 299.
            graphics.FillRectangle(bottomBrush, Padding.Left, Height - Padding.Bottom - BOTTOM_HEIGHT, Width - Padding.Left - Padding.Right, BOTTOM_HEIGHT);
        }

        private Rectangle GetCloseButtonRect()
        {
            // Buttons are placed right to left; at unscaled sizes with width 500, close starts at
            // 500-6-23 = 471, vertically at 32/2-23/2 = 16-11 = 5.
            return new Rectangle(Width - HEADER_RIGHT_MARGIN - closeButtonSize.Width, HEADER_HEIGHT / 2 - closeButtonSize.Height / 2, closeButtonSize.Width, closeButtonSize.Height);
        }

        private Rectangle GetMaxButtonRect()
        {
            if (!MaximizeBox)
            {
                return Rectangle.Empty;
            }
            // Directly left of close with one spacing gap: 471-2-23 = 446 in the same example.
            return new Rectangle(Width - HEADER_RIGHT_MARGIN - closeButtonSize.Width
                - HEADER_BUTTON_SPACING - maxButtonSize.Width, HEADER_HEIGHT / 2 - maxButtonSize.Height / 2, maxButtonSize.Width, maxButtonSize.Height);
        }

        private Rectangle GetMinButtonRect()
        {
            if (!MinimizeBox)
            {
                return Rectangle.Empty;
            }
            if (!MaximizeBox)
            {
                // Without a maximize box, minimize takes the slot next to close (446 in the
                // example).
                return new Rectangle(Width - HEADER_RIGHT_MARGIN - closeButtonSize.Width
                - HEADER_BUTTON_SPACING - minButtonSize.Width, HEADER_HEIGHT / 2 - minButtonSize.Height / 2, minButtonSize.Width, minButtonSize.Height);
            }
            // With both boxes it sits left of maximize: 446-2-23 = 421 in the example.
            return new Rectangle(Width - HEADER_RIGHT_MARGIN - closeButtonSize.Width
                - HEADER_BUTTON_SPACING - maxButtonSize.Width - HEADER_BUTTON_SPACING - minButtonSize.Width, HEADER_HEIGHT / 2 - minButtonSize.Height / 2, minButtonSize.Width, minButtonSize.Height);
        }

        private Rectangle GetTitleRect()
        {
            // The icon's space is reserved even when ShowIcon is false; WmNcHitTest then also
            // treats the icon area as caption.
            int left = HEADER_LEFT_MARGIN + iconSize.Width + HEADER_BUTTON_SPACING;
            int right = Width - HEADER_RIGHT_MARGIN - closeButtonSize.Width;
            if (MaximizeBox)
            {
                right -= HEADER_BUTTON_SPACING + maxButtonSize.Width;
            }
            if (MinimizeBox)
            {
                right -= HEADER_BUTTON_SPACING + minButtonSize.Width;
            }
            // Inset by one pixel inside the header lines; with width 500 and both boxes, left
            // 6+20+2 = 28 and right 421 give 29 to 420.
            return Rectangle.FromLTRB(left + 1, 1, right - 1, HEADER_HEIGHT - 2);
        }

        private Rectangle GetIconRect()
        {
            return new Rectangle(HEADER_LEFT_MARGIN, HEADER_HEIGHT / 2 - iconSize.Height / 2, iconSize.Width, iconSize.Height);
        }

        private bool WmNcHitTest(ref Message m)
        {
            // LParam packs the screen coordinates; only its low 32 bits are kept, so a 64-bit
            // pointer value converts without overflow.
            var lParam = unchecked((int)m.LParam.ToInt64());
            Point pt = new Point(LOWORD(lParam), HIWORD(lParam));

            pt = this.PointToClient(pt);
            Rectangle titleRect = GetTitleRect();
            if (titleRect.Contains(pt) || (!ShowIcon && GetIconRect().Contains(pt)))
            {
                m.Result = new IntPtr(WIN32_HTCAPTION);
                // Over the caption no client mouse moves arrive, so hover is reset here. Title and
                // button rects never overlap, so all flags come out false.
                MouseHoverBtnClose = GetCloseButtonRect().Contains(pt);
                MouseHoverBtnMax = GetMaxButtonRect().Contains(pt);
                MouseHoverBtnMin = GetMinButtonRect().Contains(pt);
                return true;
            }

            // Resize edges are offered only in the normal window state; a maximized or minimized
            // window cannot be drag-resized.
            if (CanResize && WindowState != FormWindowState.Maximized && WindowState != FormWindowState.Minimized)
            {
                // Fixed 6-pixel bands, not DPI-scaled; corners are tested first so a point near
                // both edges resizes diagonally, e.g. (497, 3) on a 500-wide form gives
                // HTTOPRIGHT.
                const int d = 6;
                const int e = 6;
                // 拉动大小
                if (pt.X < d && pt.Y < d)
                {
                    m.Result = new IntPtr(WIN32_HTTOPLEFT);
                    return true;
                }
                if (pt.X > Width - d && pt.Y < d)
                {
                    m.Result = new IntPtr(WIN32_HTTOPRIGHT);
                    return true;
                }
                if (pt.X < d && pt.Y > Height - d)
                {
                    m.Result = new IntPtr(WIN32_HTBOTTOMLEFT);
                    return true;
                }
                if (pt.X > Width - d && pt.Y > Height - d)
                {
                    m.Result = new IntPtr(WIN32_HTBOTTOMRIGHT);
                    return true;
                }

                // Because the title test runs first, the top band only resizes where it lies
                // outside the title rectangle, such as row 0 or above the icon and buttons.
                if (pt.Y < e)
                {
                    m.Result = new IntPtr(WIN32_HTTOP);
                    return true;
                }
                if (pt.Y > Height - e)
                {
                    m.Result = new IntPtr(WIN32_HTBOTTOM);
                    return true;
                }
                if (pt.X < e)
                {
                    m.Result = new IntPtr(WIN32_HTLEFT);
                    return true;
                }
                if (pt.X > Width - e)
                {
                    m.Result = new IntPtr(WIN32_HTRIGHT);
                    return true;
                }
            }

            return false;
        }


        private void OnLanguageChanged()
        {
            // Only the title area is repainted when the language changes.
            Invalidate(GetTitleRect());
        }

        private void OnOwnerVisibleChanged(object sender, EventArgs e)
        {
            // Shows or hides this form together with its owner.
            if (Owner != null)
            {
                Visible = Owner.Visible;
            }
        }
    }
}
