/*
 * Event argument types for closing tab pages and for painting the tab control's scroll arrows,
 * plus a NativeWindow that subclasses the tab control's child spin window. On WM_PAINT the native
 * window validates the window with BeginPaint and EndPaint. It works out whether the cursor is
 * over the spin window and which of two 16x16 arrow areas it is in. It then passes a Graphics for
 * the spin window to ImageTabControl.OnPaintUpDownButton, so the owner draws the arrows instead of
 * the native control. PageClosingEventArgs carries listener answers back to the closing code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.WinAPI;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// PageClosing listeners write Canceled, SaveNoneChosen and ClosingPageIndex; the tab control
    /// sets ShowSaveNone before raising the event.
    /// </summary>
    public class PageClosingEventArgs : EventArgs
    {
        public int ClosingPageIndex { get; set; }
        public bool Canceled { get; set; }
        public bool ShowSaveNone { get; set; }
        /// <summary>
        /// Read only when all pages are being closed; true there stops prompting for the remaining
        /// pages.
        /// </summary>
        public bool SaveNoneChosen { get; set; }

        public PageClosingEventArgs(int index, bool showSaveNone = false)
        {
            ClosingPageIndex = index;
            Canceled = false;
            ShowSaveNone = showSaveNone;
            SaveNoneChosen = false;
        }
    }

    public class PageClosedEventArgs : EventArgs
    {
        public int ClosedPageIndex { get; set; }

        public PageClosedEventArgs(int index)
        {
            ClosedPageIndex = index;
        }
    }

    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {
        public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect, bool mouseOver, bool mousePress, UpDownButtonNativeWindow.MouseInButton mouseInButton)
            : base(graphics, clipRect)
        {
            MouseOver = mouseOver;
            MousePress = mousePress;
            MouseInButton = mouseInButton;
        }

        public bool MouseOver { get; private set; }
        public bool MousePress { get; private set; }
        public UpDownButtonNativeWindow.MouseInButton MouseInButton { get; private set; }
    }

    public class UpDownButtonNativeWindow : NativeWindow, IDisposable
    {

        /// <summary>
        /// Unscaled sizes used only to hit-test the cursor; the owner draws the arrows at
        /// DPI-scaled bitmap sizes.
        /// </summary>
        public static readonly int BUTTON_WIDHT = 16;
        public static readonly int BUTTON_HEIGHT = 16;
        public static readonly int BUTTON_SPACING = 2;

        public enum MouseInButton
        {
            None = 0,
            Up = 1,
            Down = 2
        }

        /// <summary>
        /// Subclasses the spin window that exists at construction; the owner creates this object
        /// only when that handle is non-zero.
        /// </summary>
        public UpDownButtonNativeWindow(ImageTabControl owner)
        {
            _owner = owner;
            AssignHandle(owner.UpDownButtonHandle);
        }

        private ImageTabControl _owner;

        //获取焦点后可能出现的情况
        //可能会出现两次连续的WM_PAINT
        //可能会出现WM_NCPAINT

        private bool _bPainting = false;

        private bool LeftKeyPressed()
        {
            // Checks the physical primary button, which is the right one when the buttons are
            // swapped. GetKeyState sets the high bit when the key is down, which makes the short
            // negative.
            if (SystemInformation.MouseButtonsSwapped)
            {
                return User32.GetKeyState((int)VK.VK_RBUTTON) < 0;
            }
            else
            {
                return User32.GetKeyState((int)VK.VK_LBUTTON) < 0;
            }
        }

        private void DrawUpDownButton()
        {
            RECT clientRect = new RECT();
            //获取控件的客户区矩形
            if (!User32.GetClientRect(this.Handle, ref clientRect))
            {
                return;
            }
            //转换为.NET的Rectangle类型
            Rectangle clipRect =
                Rectangle.FromLTRB(clientRect.Top, clientRect.Left, clientRect.Right, clientRect.Bottom);

            //取得光标当前位置的坐标（相对于屏幕）
            Point ptCursor = new Point();
            if (!User32.GetCursorPos(ref ptCursor))
            {
                return;
            }
            //取得控件窗口Rect
            RECT rcClient = new RECT();
            if (!User32.GetWindowRect(this.Handle, ref rcClient))
            {
                return;
            }
            //判断光标是否在控件窗口内
            bool bMouseOver = (User32.PtInRect(ref rcClient, ptCursor));

            //将光标坐标转换为相对于控件窗口的坐标
            ptCursor.X -= rcClient.Left;
            ptCursor.Y -= rcClient.Top;

            //确定鼠标是否在上下按钮范围内
            MouseInButton mouseInButton = MouseInButton.None;

            //按钮区域
            Rectangle upButton = new Rectangle(clipRect.Left + clipRect.Width / 2 - BUTTON_SPACING / 2 - BUTTON_WIDHT,
                                                clipRect.Top + clipRect.Height / 2 - BUTTON_HEIGHT / 2,
                                                BUTTON_WIDHT, BUTTON_HEIGHT);
            // The two 16x16 areas sit on either side of the centre with 2 pixels between them. For
            // example, a 40x20 client area at the origin puts up at (3, 2) and down at (21, 2).
            Rectangle downButton = new Rectangle(clipRect.Left + clipRect.Width / 2 + BUTTON_SPACING / 2,
                                                clipRect.Top + clipRect.Height / 2 - BUTTON_HEIGHT / 2,
                                                BUTTON_WIDHT, BUTTON_HEIGHT);
            //判断鼠标是否在按钮上
            if (upButton.Contains(ptCursor))
            {
                mouseInButton = MouseInButton.Up;
            }
            else if (downButton.Contains(ptCursor))
            {
                mouseInButton = MouseInButton.Down;
            }

            // Graphics.FromHwnd draws on the spin window directly, not through the BeginPaint DC;
            // the using block releases it after each paint.
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                UpDownButtonPaintEventArgs pe
                   = new UpDownButtonPaintEventArgs(g, clipRect, bMouseOver, LeftKeyPressed(), mouseInButton);
                _owner.OnPaintUpDownButton(pe);
            }
        }

        //处理窗口消息
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)WM.WM_PAINT)
            {
                //对上下按钮进行控制重绘
                //UpDownButton建立在UpDown控件之上，对其重绘并不触发Paint事件，故需清除重绘事件和处理重绘事件
                if (!_bPainting)
                {
                    PAINTSTRUCT ps = new PAINTSTRUCT();
                    //开始绘制
                    _bPainting = true;
                    // BeginPaint validates the update region; without it, Windows would keep
                    // sending WM_PAINT.
                    User32.BeginPaint(m.HWnd, ref ps);
                    DrawUpDownButton();
                    //结束绘制
                    User32.EndPaint(m.HWnd, ref ps);
                    _bPainting = false;

                    //消息已被处理
                    m.Result = new IntPtr(1);
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Detaches from the spin window, so its messages go back to the native handler.
        /// </summary>
        public void Dispose()
        {
            _owner = null;
            ReleaseHandle();
        }
    }
}
