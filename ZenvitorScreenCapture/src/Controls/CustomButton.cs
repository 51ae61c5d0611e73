/*
 * Draws a Windows Forms button entirely by hand. It paints a rounded rectangle whose colour
 * depends on the cancel style and on the hover and pressed flags, then draws centred text and,
 * when disabled, a mask. Mouse enter, leave, down and up events set those flags. A flag's setter
 * invalidates only when the value changes, so each state change causes one repaint. Two sizing
 * methods measure the text with a temporary Graphics and set Width from it.
 */
using Zenvitor.ScreenCapture.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// 自定义按钮控件
    /// </summary>
    class CustomButton : Button
    {
        /// <summary>
        /// Corner radius in unscaled pixels, so each corner ellipse is an 8 by 8 box.
        /// </summary>
        private static readonly int ROUND_RADIUS = 4; // 椭圆扇形半径
        /// <summary>
        /// Shared by every instance and set once in the static constructor: no wrapping, no
        /// clipping, centred on both axes, so DrawText puts the text in the middle of
        /// ClientRectangle.
        /// </summary>
        private static StringFormat strFmt; // 文字格式
        /// <summary>
        /// When true, the button uses the white or gray scheme with a gray border and sets its own
        /// ForeColor. When false, it uses the blue scheme and keeps the ForeColor set elsewhere.
        /// </summary>
        public bool IsCancel
        {
            get { return _isCancel; }
            set { _isCancel = value; }
        }
        /// <summary>
        /// When false, OnPaint clears to the white default and ignores BackColor.
        /// </summary>
        [DefaultValue(false)]
        public bool CustomBackColor { get; set; }

        static CustomButton()
        {
            strFmt = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            strFmt.LineAlignment = StringAlignment.Center;
            strFmt.Alignment = StringAlignment.Center;
        }

        private static Color defaultBackColor = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// Holds the fill colour chosen by the latest DrawBackground call. It is overwritten on
        /// every paint.
        /// </summary>
        private Color color = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// 更新按钮宽度
        /// </summary>
        public void UpdateWidth()
        {
            // Makes the button wide enough for its text plus a scaled 12-pixel margin on each
            // side, but never narrower than a scaled 122 pixels.
            using (Graphics co = this.CreateGraphics())
            {
                Size sint;
                using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
                {
                    sint = co.MeasureString(this.Text, this.Font, this.Width, sf).ToSize();
                }
                // If GetScaledValue returns its input unchanged, 50-pixel text gives 50 + 24 = 74,
                // so the width becomes 122. 110-pixel text gives 134, which is larger than 122 and
                // is used.
                int txtw = sint.Width + DpiProcessor.GetScaledValue(12, ScaleXY.X) * 2;
                int w = DpiProcessor.GetScaledValue(122, ScaleXY.X);
                this.Width = txtw > w ? txtw : w;
            }
        }
        public CustomButton()
        {
            // UserPaint makes OnPaint responsible for the whole surface. Double buffering with
            // AllPaintingInWmPaint avoids a separate background-erase pass. UpdateStyles applies
            // these styles to the live control.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            this.ForeColor = Color.White;
            this.CustomBackColor = false;
        }

        private bool _isCancel = false;

        private bool mouseIsOn = false;
        private bool mouseIsDown = false;

        /// <summary>
        /// Hover flag. Comparing before assigning means repeated enter or leave events do not cause
        /// extra repaints.
        /// </summary>
        private bool MouseIsOn
        {
            get
            {
                return mouseIsOn;
            }
            set
            {
                if (mouseIsOn != value) { mouseIsOn = value; Invalidate(); }
            }
        }

        private bool MouseIsDown
        {
            get
            {
                return mouseIsDown;
            }
            set
            {
                if (mouseIsDown != value) { mouseIsDown = value; Invalidate(); }
            }
        }
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
        }
        /// <summary>
        /// Pressed flag set here and cleared in OnMouseUp. DrawBackground checks it before hover,
        /// so pressed wins while the pointer is still over the button.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            MouseIsDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            MouseIsDown = false;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MouseIsOn = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseIsOn = false;
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // Clearing first keeps the square corners outside the rounded shape at the plain
            // background colour.
            pevent.Graphics.Clear(this.CustomBackColor ? this.BackColor : defaultBackColor);
            // 画背景
            SmoothingMode oldSmoothingMode = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            DrawBackground(pevent.Graphics);
            // 画文字
            DrawText(pevent.Graphics);
            if (!this.Enabled)
            {
                // Drawn last so the mask covers the background and the text alike.
                pevent.Graphics.FillRectangle(Drawing.DisableMask.DisabledMaskBrush, this.ClientRectangle);
            }
            pevent.Graphics.SmoothingMode = oldSmoothingMode;
        }

        /// <summary>
        /// 绘制按钮背景
        /// </summary>
        private void DrawBackground(Graphics g)
        {

            // 选择颜色
            if (!this.IsCancel)
            {
                // Blue scheme: a darker shade when pressed, a middle shade on hover, the lightest
                // otherwise.
                if (this.MouseIsDown)
                {
                    color = Color.FromArgb(19, 87, 189);
                }
                else if (this.MouseIsOn)
                {
                    color = Color.FromArgb(28, 101, 211);
                }
                else
                {
                    color = Color.FromArgb(42, 123, 244);
                }
            }
            else
            {
                // The cancel scheme changes both colours. The gray fills use white text, and the
                // white resting fill uses gray text.
                if (this.MouseIsDown)
                {
                    color = Color.FromArgb(153, 153, 153);
                    this.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else if (this.MouseIsOn)
                {
                    color = Color.FromArgb(170, 170, 170);
                    this.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    color = Color.FromArgb(255, 255, 255);
                    this.ForeColor = Color.FromArgb(153, 153, 153);
                }
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // 画背景
            using (Brush br = new SolidBrush(color))
            {
                // Four 8 by 8 ellipses form the corners. The right and bottom ones sit one pixel
                // in from the edge, for example x = 100 - 8 - 1 = 91 on a 100-wide button.
                g.FillEllipse(br, new Rectangle(0, 0, ROUND_RADIUS * 2, ROUND_RADIUS * 2));
                g.FillEllipse(br, new Rectangle(this.Width - ROUND_RADIUS * 2 - 1, 0, ROUND_RADIUS * 2, ROUND_RADIUS * 2));
                g.FillEllipse(br, new Rectangle(this.Width - ROUND_RADIUS * 2 - 1, this.Height - 1 - ROUND_RADIUS * 2, ROUND_RADIUS * 2, ROUND_RADIUS * 2));
                g.FillEllipse(br, new Rectangle(0, this.Height - 1 - ROUND_RADIUS * 2, ROUND_RADIUS * 2, ROUND_RADIUS * 2));
                // Two overlapping rectangles fill the rest of the shape. On a 100 by 30 button
                // these are (0,4,100,22) and (4,0,92,30), which leaves only the four 4 by 4 corner
                // squares to the ellipses.
                g.FillRectangle(br, new Rectangle(0, ROUND_RADIUS, this.Width, this.Height - ROUND_RADIUS * 2));
                g.FillRectangle(br, new RectangleF(ROUND_RADIUS, 0, this.Width - (ROUND_RADIUS * 2), this.Height));
            }
            if (IsCancel)
            {
                DrawBorders(g);
            }
        }

        private void DrawBorders(Graphics graphics)
        {
            SmoothingMode mode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(Color.FromArgb(170, 170, 170), 1.5f))
            {
                // Each arc is the outer quarter of its corner ellipse: top-left 180 to 270
                // degrees, top-right 270 to 360, bottom-left 90 to 180, bottom-right 0 to 90. The
                // straight lines join the arcs along the four edges.
                graphics.DrawArc(pen, new Rectangle(0, 0, ROUND_RADIUS * 2, ROUND_RADIUS * 2), 180, 90);
                graphics.DrawArc(pen, new Rectangle(this.Width - ROUND_RADIUS * 2 - 1, 0, ROUND_RADIUS * 2, ROUND_RADIUS * 2), 270, 90);
                graphics.DrawArc(pen, new Rectangle(0, this.Height - 1 - ROUND_RADIUS * 2, ROUND_RADIUS * 2, ROUND_RADIUS * 2), 90, 90);
                graphics.DrawArc(pen, new Rectangle(this.Width - ROUND_RADIUS * 2 - 1, this.Height - 1 - ROUND_RADIUS * 2, ROUND_RADIUS * 2, ROUND_RADIUS * 2), 0, 90);
                graphics.DrawLine(pen, ROUND_RADIUS, 0, this.Width - ROUND_RADIUS, 0);
                graphics.DrawLine(pen, ROUND_RADIUS, this.Height - 1, this.Width - ROUND_RADIUS, this.Height - 1);
                graphics.DrawLine(pen, 0, ROUND_RADIUS, 0, this.Height - ROUND_RADIUS);
                graphics.DrawLine(pen, this.Width - 1, ROUND_RADIUS, this.Width - 1, this.Height - ROUND_RADIUS);
            }
            graphics.SmoothingMode = mode;
        }

        /// <summary>
        /// Picks a resource image with disabled checked first, then pressed, then hover, then
        /// normal, separately for the gray cancel style and the blue style.
        /// </summary>
        private Image GetBkgImage()
        {
            if (IsCancel)
            {
                if (!this.Enabled)
                {
                    return Properties.Resources.ctrl_btn_gray_disabled;
                }
                if (this.MouseIsDown)
                {
                    return Properties.Resources.ctrl_btn_gray_down;
                }
                if (this.MouseIsOn)
                {
                    return Properties.Resources.ctrl_btn_gray_hover;
                }
                return Properties.Resources.ctrl_btn_gray_normal;
            }
            if (!this.Enabled)
            {
                return Properties.Resources.ctrl_btn_blue_disabled;
            }
            if (this.MouseIsDown)
            {
                return Properties.Resources.ctrl_btn_blue_down;
            }
            if (this.MouseIsOn)
            {
                return Properties.Resources.ctrl_btn_blue_hover;
            }
            return Properties.Resources.ctrl_btn_blue_normal;

        }

        private void DrawBackImage(Graphics graphics)
        {
            Image image = GetBkgImage();
            if (image == null)
            {
                return;
            }

            // Horizontal three-slice stretch. The 8-pixel left and right source columns go to
            // scaled-width strips at each end, and the middle source columns stretch across the
            // remaining width. The full image height always maps onto the control height.
            int w = DpiProcessor.GetScaledValue(8, ScaleXY.X);
            int h = w;
            graphics.DrawImage(
                image,
                new Rectangle(0, 0, w, this.Height),
                new Rectangle(0, 0, 8, image.Height),
                GraphicsUnit.Pixel);

            // right
            graphics.DrawImage(
                image,
                new Rectangle(this.Width - h, 0, h, this.Height),
                new Rectangle(image.Width - 8, 0, 8, image.Height),
                GraphicsUnit.Pixel);

            // middle
            graphics.DrawImage(
                image,
                new Rectangle(w, 0, this.Width - w - h, this.Height),
                new Rectangle(8, 0, image.Width - 8 - 8, image.Height),
                GraphicsUnit.Pixel);
        }

        private void DrawText(Graphics graphics)
        {
            // An empty or null Text draws nothing, but the background and mask are still painted.
            if (string.IsNullOrEmpty(this.Text))
            {
                return;
            }
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, strFmt);
            }
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 更新按钮宽度
        /// </summary>
        public void UpdateWidthAutoAjust(int maxWidth)
        {
            using (Graphics co = this.CreateGraphics())
            {
                // Starts from a scaled 12-pixel regular font, measured in pixel units so the font
                // size and maxWidth are compared in the same units.
                float fontSize = DpiProcessor.GetScaledValue(12f, ScaleXY.Y);
                this.Font = new System.Drawing.Font(this.Font.FontFamily.Name, fontSize, FontStyle.Regular, GraphicsUnit.Pixel, 134);
                SizeF sizeF = co.MeasureString(this.Text, this.Font);
                // Lowers the size one pixel at a time, switching to bold, until the text fits
                // within maxWidth. Each replaced font is disposed. If the text still does not fit
                // when the size reaches zero, the Font constructor throws.
                while (sizeF.Width > maxWidth)
                {
                    fontSize = fontSize - 1;
                    Font oldFont = this.Font;
                    this.Font = new Font(this.Font.FontFamily.Name, fontSize, FontStyle.Bold, GraphicsUnit.Pixel, 134);
                    oldFont.Dispose();
                    sizeF = co.MeasureString(this.Text, this.Font);
                }
                // Only widens the button, adding a scaled 10 pixels when the measured text is
                // wider than the current Width. Otherwise the width is left as it is.
                this.Width = sizeF.Width > this.Width ? (int)sizeF.Width + DpiProcessor.GetScaledValue(10, ScaleXY.X) : this.Width;
            }
        }
    }
}
