/*
 * A tab strip for open image documents that draws its own header. Each fixed-size tab gets a
 * modified or unmodified icon, the page title and a close glyph, and the native scroll arrows are
 * replaced with bitmaps. Tab width is recomputed from the client width and tab count when the
 * control is created and when pages are added or removed. Mouse handlers track the pressed close
 * glyph in closingTabIndex, and a click on the selected tab's glyph goes through ClosePageByIndex.
 * Closing raises PageClosing, which listeners may cancel, then removes the page and raises
 * PageClosed. RelatedSurfaceList is read in parallel with the tabs for each page's Modified flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.WinAPI;
using log4net;

namespace Zenvitor.ScreenCapture.Controls
{
    public class ImageTabControl : TabControl
    {
        private ILog log = LogManager.GetLogger(typeof(ImageTabControl));

        /// <summary>
        /// Width limits and header height in DPI-scaled pixels; UpdateItemSize clamps each tab's
        /// share of the width between the two limits.
        /// </summary>
        private readonly int TAB_WIDTH_MIN = DpiProcessor.GetScaledValue(80, ScaleXY.X);
        private readonly int TAB_WIDTH_MAX = DpiProcessor.GetScaledValue(240, ScaleXY.X); // 修改需慎重，resource里的背景图片与此相关
        private readonly int TAB_HEIGHT = DpiProcessor.GetScaledValue(34, ScaleXY.Y);

        /// <summary>
        /// Searches for the spin child on every read, so it is IntPtr.Zero until that child exists.
        /// Reading it forces creation of this control's window handle, because FindUpDownButton
        /// passes Handle.
        /// </summary>
        internal IntPtr UpDownButtonHandle { get { return FindUpDownButton(); } }
        private UpDownButtonNativeWindow _upDownButtonNativeWindow; //实现UpDown按钮的Bitmap替换
        private static StringFormat tabStrFormat;
        private static Pen headerBorderPen;
        private static Brush headerBackBrush;
        private static Brush headerActiveBackBrush;
        private static Brush headerForeBrush;
        private static Brush headerActiveForeBrush;
        private static Brush clientBackBrush;

        /// <summary>
        /// Editor surfaces in tab order: entry i supplies the icon state for tab i. A missing list
        /// or index shows the unmodified icon.
        /// </summary>
        public List<EditSurface> RelatedSurfaceList { get; set; }

        public ImageTabControl()
        {
            InitializeComponent();
            SetStyles();
            AutoSize = true;
            this.Alignment = TabAlignment.Top;
            // Fixed size mode makes the ItemSize set by UpdateItemSize apply to every tab.
            this.SizeMode = TabSizeMode.Fixed;
            ShowToolTips = true;
            UpdateItemSize();
        }

        //关闭当前页面
        public void CloseSelectedPage()
        {
            ClosePageByIndex(this.SelectedIndex);
        }

        //关闭指定索引的页面
        public void ClosePage(int pageIndex)
        {
            ClosePageByIndex(pageIndex);
        }

        //关闭所有页面
        public bool CloseAllPages()
        {
            return CloseAllPagesWithPrompts();
        }

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check.
        /// </summary>
        public event PageCloseEventHandler PageClosed = (sender, e) => { };
        public event PageClosingEventHandler PageClosing = (sender, e) => { };

        #region private utils

        /// <summary>
        /// Index of the tab whose close glyph the left button went down on, or -1. DrawTabPages
        /// paints that glyph as pressed.
        /// </summary>
        private int closingTabIndex = -1;

        static ImageTabControl()
        {
            tabStrFormat = new StringFormat();
            headerBorderPen = new Pen(Color.FromArgb(190, 202, 213));
            headerBackBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
            headerActiveBackBrush = new SolidBrush(Color.FromArgb(243, 243, 243));
            headerForeBrush = new SolidBrush(Color.FromArgb(170,170,170));
            headerActiveForeBrush = new SolidBrush(Color.Black);
            clientBackBrush = new SolidBrush(Color.FromArgb(211, 211, 211));

            tabStrFormat.LineAlignment = StringAlignment.Center;
            tabStrFormat.Alignment = StringAlignment.Near;
            tabStrFormat.FormatFlags |= StringFormatFlags.NoWrap;
            tabStrFormat.FormatFlags |= StringFormatFlags.NoClip;
            tabStrFormat.Trimming = StringTrimming.EllipsisCharacter;
        }

        /// <summary>
        /// UpDownButtonNativeWindow calls this in place of the spin control's own painting. It
        /// fills the whole spin area with the header colour, then draws the left arrow just left of
        /// centre and the right arrow just right of it. Only the arrow under the cursor gets the
        /// hover or pressed bitmap; the other stays normal.
        /// </summary>
        public virtual void OnPaintUpDownButton(UpDownButtonPaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.ClipRectangle;

            g.FillRectangle(headerBackBrush, rect);

            Image btn1Img = Properties.Resources.editor_tab_left_normal;
            Image btn2Img = Properties.Resources.editor_tab_right_normal;

            if (e.MouseInButton == UpDownButtonNativeWindow.MouseInButton.Up)
            {
                btn1Img = e.MousePress ? Properties.Resources.editor_tab_left_down
                    : e.MouseOver ? Properties.Resources.editor_tab_left_hover : Properties.Resources.editor_tab_left_normal;
            }
            else if (e.MouseInButton == UpDownButtonNativeWindow.MouseInButton.Down)
            {
                btn2Img = e.MousePress ? Properties.Resources.editor_tab_right_down
                    : e.MouseOver ? Properties.Resources.editor_tab_right_hover : Properties.Resources.editor_tab_right_normal;
            }

            Size btn1ImgSize = DpiProcessor.GetScaledSize(btn1Img.Size);
            // Example: a 40-pixel-wide area at Left 0 with a 16-pixel scaled arrow puts the left
            // arrow at X = 0 + 20 - 1 - 16 = 3 and the right arrow at X = 20 + 1 = 21, leaving a
            // 2-pixel gap.
            g.DrawImage(btn1Img, new Rectangle(rect.Left + rect.Width / 2 - 1 - btn1ImgSize.Width, rect.Top + rect.Height / 2 - btn1ImgSize.Height / 2, btn1ImgSize.Width, btn1ImgSize.Height));

            Size btn2ImgSize = DpiProcessor.GetScaledSize(btn2Img.Size);
            g.DrawImage(btn2Img, new Rectangle(rect.Left + rect.Width / 2 + 1, rect.Top + rect.Height / 2 - btn2ImgSize.Height / 2, btn2ImgSize.Width, btn2ImgSize.Height));
        }

        public Rectangle GetHeaderRect()
        {
            // Header strip spanning the full client width, TAB_HEIGHT tall from the top.
            return new Rectangle(0, 0, ClientSize.Width, TAB_HEIGHT);
        }

        private void SetStyles()
        {
            // ResizeRedraw repaints everything on resize, which the width-dependent header needs.
            // The other flags send painting through OnPaint with double buffering.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.SupportsTransparentBackColor |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        private IntPtr FindUpDownButton()
        {
            //最后一个参数须为null，空字符串会查找失败
            return User32.FindWindowEx(Handle, IntPtr.Zero, "msctls_updown32", null);
        }

        public void UpdateItemSize()
        {
            // Shares the client width, less 20 pixels, among the tabs and clamps the result. With
            // limits of 80 and 240, a width of 500 and 3 tabs gives (500 - 20) / 3 = 160, used as
            // is. With 8 tabs the share is 60, raised to 80. With no tabs, or a share of 240 or
            // more, 240 is used.
            int width = TAB_WIDTH_MAX;
            if (TabCount > 0)
            {
                int autoWidth = (this.ClientRectangle.Width - 20) / TabCount; //右侧的按钮所占宽度 假定为20像素
                if (autoWidth < TAB_WIDTH_MAX)
                    width = autoWidth > TAB_WIDTH_MIN ? autoWidth : TAB_WIDTH_MIN;
            }
            int height = TAB_HEIGHT;
            ItemSize = new Size(width, height);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Clears the pressed glyph once the left button is no longer held, for example when it
            // was released outside the control. The Invalidate below also lets the hover glyph
            // follow the cursor.
            if (MouseButtons != MouseButtons.Left)
            {
                closingTabIndex = -1;
            }

            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Records the tab whose close glyph holds the press point; that glyph is drawn pressed
            // until the button comes up.
            for (int i = 0; i < TabCount; ++i)
            {
                Rectangle rect = GetTabRect(i);
                Rectangle closeRect = GetPageCloseRect(rect);
                if (closeRect.Contains(e.Location))
                {
                    closingTabIndex = i;
                    break;
                }
            }

            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            closingTabIndex = -1;
            Invalidate();
        }

        //点击页面关闭按钮关闭当前页面
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Hit-tests only the selected tab's glyph, so this close goes through the same
            // PageClosing path as CloseSelectedPage.
            if (SelectedIndex != -1)
            {
                var rect = GetTabRect(SelectedIndex);
                if (GetPageCloseRect(rect).Contains(new Point(e.X, e.Y)))
                {
                    ClosePageByIndex(SelectedIndex);
                }
            }
        }
        //绘画事件 包括背景 upDown按钮 页面头部等
        protected override void OnPaint(PaintEventArgs e)
        {
            // Background and header are painted before the tabs, so the tab fills, icons and text
            // land on top of them.
            base.OnPaint(e);
            DrawBackgroundAndHeader(e.Graphics);
            DrawTabPages(e.Graphics);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // The spin child may not exist yet, so the same attach test also runs on control
            // creation, page addition and resize. The null test keeps at most one native window
            // attached.
            if (UpDownButtonHandle != IntPtr.Zero && _upDownButtonNativeWindow == null)
                _upDownButtonNativeWindow = new UpDownButtonNativeWindow(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateItemSize();

            if (UpDownButtonHandle != IntPtr.Zero && _upDownButtonNativeWindow == null)
                _upDownButtonNativeWindow = new UpDownButtonNativeWindow(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            //当控件不完全可见时候会销毁
            base.OnHandleDestroyed(e);
            //別忘了dispose
            if (_upDownButtonNativeWindow != null)
            {
                // Releases the subclassed spin window; the next handle, creation, page or resize
                // event attaches a new one if a spin child exists.
                _upDownButtonNativeWindow.Dispose();
                _upDownButtonNativeWindow = null;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is TabPage)
                UpdateItemSize();

            if (UpDownButtonHandle != IntPtr.Zero && _upDownButtonNativeWindow == null)
                _upDownButtonNativeWindow = new UpDownButtonNativeWindow(this);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // The removed page still counts until the removal ends, so the size is worked out after it.
            if (e.Control is TabPage)
            {
                // BeginInvoke needs a window handle, so without one the size is recomputed
                // immediately.
                if (IsHandleCreated)
                    BeginInvoke((Action)UpdateItemSize);
                else
                    UpdateItemSize();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (UpDownButtonHandle != IntPtr.Zero && _upDownButtonNativeWindow == null)
                _upDownButtonNativeWindow = new UpDownButtonNativeWindow(this);
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                // Widens the page area by 3 pixels on each side, moves its top up 2 and its bottom
                // down 1. For example, a base of (4, 36, 200, 100) becomes (1, 34, 206, 103).
                var rect = base.DisplayRectangle;
                return new Rectangle(rect.X - 3, rect.Y - 2, rect.Width + 6, rect.Height + 3);
            }
        }
        //绘制顶部背景
        private void DrawBackgroundAndHeader(Graphics graphics)
        {
            Rectangle headerRect;
            // Only top-aligned tabs are supported; any other alignment throws from here on every
            // paint.
            if (Alignment == TabAlignment.Top)
            {
                headerRect = new Rectangle(0, 1, ClientRectangle.Width, ItemSize.Height);
            }
            else
            {
                throw new NotImplementedException("ImageTabControl DrawBackgroundAndHeader not implented, for " + Alignment);
            }

            // The order matters: fill the whole client area, draw a one-pixel line along the top
            // edge, then paint the header from y = 1 so it does not cover that line.
            graphics.FillRectangle(clientBackBrush, ClientRectangle);
            graphics.DrawLine(headerBorderPen, 0, 0, ClientRectangle.Width, 0);
            graphics.FillRectangle(headerBackBrush, headerRect);
        }

        private void DrawTabPages(Graphics graphics)
        {
            RectangleF savedClip = graphics.ClipBounds; //保存已经设置过的clip区域
            bool clipChanged = SetClipForUpDownButton(graphics); //UpDown按钮的矩形
            // The hover glyph is chosen from the live cursor position, which is why OnMouseMove
            // invalidates on every move.
            Point mouseLocation = this.PointToClient(Control.MousePosition);
            int MARGIN_LEFT = DpiProcessor.GetScaledValue(4, ScaleXY.X);

            for (int i = 0; i < TabCount; ++i)
            {
                var tabPage = TabPages[i];

                var tabRect = GetTabRect(i);
                // Shifts the first tab 2 pixels left and every tab 1 pixel up from the rectangle
                // GetTabRect reports.
                if (i == 0)
                    tabRect.X -= 2;
                tabRect.Y -= 1;
                if (i == SelectedIndex) //当前选中的TAB
                    graphics.FillRectangle(headerActiveBackBrush, tabRect);

                Image tabImage = GetPageImageModified(i) ? Properties.Resources.editor_ctrl_img_modified : Properties.Resources.editor_ctrl_img_unmodified;

                Size imageSize = DpiProcessor.GetScaledSize(tabImage.Size);
                Rectangle tabImageRect = new Rectangle(tabRect.X + MARGIN_LEFT, tabRect.Y + tabRect.Height / 2 - imageSize.Height / 2, imageSize.Width, imageSize.Height);
                graphics.DrawImage(tabImage, tabImageRect);

                // Glyph precedence: pressed beats hover, and hover beats the selected or
                // unselected base image.
                Image tabCloseImg = Properties.Resources.editor_tab_colse_normal;

                if (i != SelectedIndex)
                {
                    tabCloseImg = Properties.Resources.editor_tab_colse_unsel;
                }

                Rectangle closeRect = GetPageCloseRect(tabRect);

                if (i == closingTabIndex)
                {
                    tabCloseImg = Properties.Resources.editor_tab_colse_down;
                }
                else if (closeRect.Contains(mouseLocation))
                {
                    tabCloseImg = Properties.Resources.editor_tab_colse_hover;
                }

                graphics.DrawImage(tabCloseImg, closeRect);

                // Text starts after the icon and stops 18 pixels short of the tab's right edge,
                // leaving room for the close glyph. For example, a 160-wide tab with a 16-pixel
                // icon and a 4-pixel margin gets 160 - 20 - 18 = 122 pixels. NoWrap with
                // EllipsisCharacter keeps long titles on one trimmed line.
                Rectangle tabTextRect = new Rectangle(
                    tabRect.X + MARGIN_LEFT + tabImageRect.Width,
                    tabRect.Y + 1, tabRect.Width - (tabImageRect.Width + MARGIN_LEFT) - 18,
                    tabRect.Height - 1);
                graphics.DrawString(tabPage.Text, tabPage.Font, i == SelectedIndex ? headerActiveForeBrush : headerForeBrush, tabTextRect, tabStrFormat);
            }

            if (clipChanged) //还原回clip区域
                graphics.SetClip(savedClip);
        }

        private Rectangle GetPageCloseRect(Rectangle pageRect)
        {
            // A 16x16 scaled box, 2 pixels in from the tab's right edge and centred vertically.
            // For example, a tab at (0, 0, 160, 34) gives (142, 9, 16, 16).
            Size closeSize = new Size(DpiProcessor.GetScaledValue(16, ScaleXY.X), DpiProcessor.GetScaledValue(16, ScaleXY.Y));
            return new Rectangle(pageRect.X + pageRect.Width - closeSize.Width - 2, pageRect.Y + pageRect.Height / 2 - closeSize.Height / 2, closeSize.Width, closeSize.Height);
        }

        private bool GetPageImageModified(int index)
        {
            if (RelatedSurfaceList == null)
            {
                return false;
            }

            if (index < 0 || index >= RelatedSurfaceList.Count)
            {
                return false;
            }

            return RelatedSurfaceList[index].Modified;
        }
        //除去UpDown按钮的区域
        private bool SetClipForUpDownButton(Graphics graphics)
        {
            IntPtr upDownButtonIntPtr = UpDownButtonHandle;
            // GetWindowRect gives screen coordinates, which are converted to client coordinates
            // and then stretched to cover the full client height from y = 0. The return value
            // tells DrawTabPages whether it must restore the saved clip.
            if (upDownButtonIntPtr != IntPtr.Zero && User32.IsWindowVisible(upDownButtonIntPtr))
            {
                RECT btnRect = new RECT();
                User32.GetWindowRect(upDownButtonIntPtr, ref btnRect);

                Rectangle clipRect = Rectangle.FromLTRB(btnRect.Left, btnRect.Top, btnRect.Right, btnRect.Bottom);
                clipRect = RectangleToClient(clipRect);
                if (Alignment == TabAlignment.Top)
                    clipRect.Y = 0;
                else
                {
                    throw new NotImplementedException("Alignment not implemented form " + Alignment);
                }
                clipRect.Height = ClientRectangle.Height;
                graphics.SetClip(clipRect, System.Drawing.Drawing2D.CombineMode.Exclude);
                return true;
            }
            return false;
        }

        //关闭所有页面 并且每个页面都去判断是否修改了的
        private bool CloseAllPagesWithPrompts()
        {
            bool saveNoneChosen = false;
            while (TabPages.Count > 0)//递推 直至为0
            {
                // Closes whichever page is selected at each step until none remain. Once a
                // listener sets SaveNoneChosen, the remaining pages close without raising
                // PageClosing. A cancel returns false at once, and pages already closed stay
                // closed.
                int pageIndex = SelectedIndex;
                if (!saveNoneChosen)
                {
                    //关闭每一页的时候、取消关闭所有页面
                    PageClosingEventArgs closingArg = new PageClosingEventArgs(pageIndex, false);
                    // The save-none choice is offered only while more than one page remains.
                    closingArg.ShowSaveNone = TabPages.Count > 1;
                    PageClosing(this, closingArg);//这里根据用户的操作来决定流程
                    if (closingArg.Canceled)
                    {
                        return false;
                    }
                    saveNoneChosen = closingArg.SaveNoneChosen;
                }

                TabPages.RemoveAt(pageIndex);
                PageClosed(this, new PageClosedEventArgs(pageIndex));
            }
            return true;
        }

        //关闭指定索引的页面
        private void ClosePageByIndex(int pageIndex)
        {
            // Out-of-range indexes, including -1 when nothing is selected, are ignored.
            if (pageIndex < 0 || pageIndex >= TabPages.Count)
                return;

            PageClosingEventArgs pageArg = new PageClosingEventArgs(pageIndex, false);
            PageClosing(this, pageArg);
            if (!pageArg.Canceled)
            {
                // Removes the index carried back in the event args, so a PageClosing listener can
                // change which page closes.
                TabPages.RemoveAt(pageArg.ClosingPageIndex);
                PageClosed(this, new PageClosedEventArgs(pageArg.ClosingPageIndex));
            }
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImageTabControl
            // 
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new System.Drawing.Point(6, 1);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
