/*
 * Lets the user capture a region of a set size: the capture rectangle's bottom-right corner
 * follows the mouse and is clamped so the rectangle stays inside the client area. A left click
 * passes the rectangle to the surface's SetImage and closes with OK. A right click opens a dialog
 * that can resize the rectangle or abort. The size comes from AppConfig and is clamped by
 * SetCaptureRectSize, and SetCaptureRectLocation positions it using that current size. OnPaint
 * draws the masked screen image and the rectangle, then anchors the zoomer, cross line and tips at
 * its bottom-right corner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture
{
    public class CaptrueFormFixedRectangle : CaptureForm
    {
        private IContainer components;

        public Size CaptureSize { get; set; }

        /// <summary>
        /// Returns a copy of the capture rectangle in this form's client coordinates.
        /// </summary>
        public Rectangle ResultRect
        {
            get
            {
                return captureRect;
            }
        }

        /// <summary>
        /// 剪切矩形
        /// </summary>
        Rectangle captureRect;

        CaptureRectangle captureRectangle = new CaptureRectangle();
        
		public CaptrueFormFixedRectangle(CaptureSurface surf, bool showTips) : base(surf)
		{
			InitializeComponent();

            // The form spans the bounds of all screens, so any monitor's area can be chosen.
            this.Bounds = ScreenProcessor.GetAllScreenBounds();
            captureRectangle.SourceImage = orginalImage;
            
            // The size is set before any mouse move, so the first location clamp uses the
            // configured width and height.
            SetCaptureRectSize(AppConfig.CaptureFixedRectWidth, AppConfig.CaptureFixedRectHeight);

            InitializeCrossLine();
            InitializeZoomer();

            showCaptureTips = showTips;
            if (showCaptureTips)
            {
                captureTips = new CaptureTips(LangEx.Get("CommCaptureFixRectTip"));
                captureTips.TextAlign = CaptureTips.TextAlignment.RightBottom;
                captureTips.Bounds = this.ClientRectangle;
            }
		}

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            
            mouseCurPos = e.Location;
            UpdateCurColor();

            // The cursor position becomes the rectangle's bottom-right corner after clamping.
            SetCaptureRectLocation(mouseCurPos.X, mouseCurPos.Y);

            VerifyZoomAnimation(captureRect.Location, captureRect, false);

            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {
                // SetCaptureRectSize keeps both sides at least 1 unless the client area itself has
                // zero width or height.
                if (captureRect.Width > 0 && captureRect.Height > 0)
                {
                    Surf.SetImage(captureRect);
                    DialogResult = DialogResult.OK;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                ShowFixedRegionSetting();
                // Moves the system cursor back to the click point after the dialog, so the cursor
                // is in the same place as the frame. The click point is converted from client to
                // screen coordinates first.
                Point screenPos = PointToScreen(e.Location);
                User32.SetCursorPos(screenPos.X, screenPos.Y);
            }
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            Image image = Surf.OriginalImage;
            if (image != null)
            {
                g.DrawImage(image, this.ClientRectangle);
                g.FillRectangle(maskBrush, this.ClientRectangle);
            }

            // This corner equals the clamped cursor position, so the overlays stay attached to the
            // rectangle even at the screen edges.
            Point pos = new Point(captureRect.Right, captureRect.Bottom);

            if (captureRect.Width > 0 && captureRect.Height > 0)
            {
                Rectangle r = captureRect;
                captureRectangle.Draw(g, r);
            }

            if (Zoomer != null)
            {
                string sizeText = string.Format("{0} x {1}", captureRect.Width, captureRect.Height);

                String rgbVal = ColorValueProcessor.ColorToFormattedText((IsRGB) ? "RGB" : "html", PickedColor, true);
                Zoomer.Draw(g, pos, sizeText, rgbVal);
            }

            if (crossLine != null)
            {
                crossLine.Draw(g, pos);
            }
            if (captureTips != null)
            {
                captureTips.Draw(g,pos);
            }
        }

        /// <summary>
        /// 固定区域截图设置
        /// </summary>
        void ShowFixedRegionSetting()
        {
            using (var f = new FixedRegionSetForm(this, this.Bounds.Width, this.Bounds.Height))
            {                
                ShowCursor(true);

                // TopMost is turned off so the dialog can appear above this form, and it is
                // restored when the dialog closes.
                bool topmosted = this.TopMost;
                this.TopMost = false;
                f.FormClosed += (s, e) => { this.TopMost = topmosted; };

                // The dialog is centred on the screen that holds the cursor.
                var screen = Screen.FromPoint(PointToScreen(mouseCurPos)).Bounds;
                f.Location = new Point(screen.Left + (screen.Width - f.Width) / 2, screen.Top + (screen.Height - f.Height) / 2);

                DialogResult fresult = f.ShowDialog(this);
                switch (fresult)
                {
                    case DialogResult.OK:
                        // The rectangle keeps its top-left corner until the next mouse move, so a
                        // new size grows or shrinks it toward the bottom-right.
                        SetCaptureRectSize(AppConfig.CaptureFixedRectWidth, AppConfig.CaptureFixedRectHeight);
                        break;
                    case DialogResult.Abort:
                        // Setting this form's DialogResult ends the whole capture as cancelled.
                        this.DialogResult = DialogResult.Cancel;
                        break;
                }

                ShowCursor(false);
            }
        }

        /// <summary>
        /// 设置截图矩形的位置。
        /// </summary>        
        /// <param name="x">位置 x 坐标</param>
        /// <param name="y">位置 y 坐标</param>
        void SetCaptureRectLocation(int x, int y)
        {
            // Example: width 100, client left 0, cursor x 40: 40 - 100 < 0, so x becomes 100 and X
            // is 0. A cursor past the right edge gives X = Right - 100.
            if ( x - captureRect.Width < this.ClientRectangle.Left)
            {
                x = this.ClientRectangle.Left + captureRect.Width;
            }
            if (x > this.ClientRectangle.Right)
            {
                x = this.ClientRectangle.Right;
            }
            captureRect.X = x - captureRect.Width;

            if (y - captureRect.Height < this.ClientRectangle.Top)
            {
                y = this.ClientRectangle.Top + captureRect.Height;
            }
            if (y > this.ClientRectangle.Bottom)
            {
                y = this.ClientRectangle.Bottom;
            }
            captureRect.Y = y - captureRect.Height;
        }

        /// <summary>
        /// 设置截图矩形的大小。
        /// </summary>
        /// <param name="width">矩形宽度</param>
        /// <param name="height">矩形高度</param>
        void SetCaptureRectSize(int width, int height)
        {
            // Each side is clamped to the range 1 to the client size. Example: a width of 0
            // becomes 1, and 5000 on a 3840-wide client becomes 3840.
            if (width < 1)
            {
                width = 1;
            }
            if (width > this.ClientRectangle.Width)
            {
                width = this.ClientRectangle.Width;
            }

            captureRect.Width = width;

            if (height < 1)
            {
                height = 1;
            }
            if (height > this.ClientRectangle.Height)
            {
                height = this.ClientRectangle.Height;
            }
            captureRect.Height = height;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The client size set here is replaced when the constructor sets Bounds.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(284, 262);
            this.Name = "CaptrueFormFixedRectangle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "CaptrueFormFixedRectangle";
            this.ResumeLayout(false);
        }
	}
}
