/*
 * A clickable toolbar item that draws an icon followed by a text label, and can also show a
 * right-pointing arrow. Mouse enter, leave, down and up set private flags, and any change to a
 * flag repaints the item. OnPaint then chooses the background, the image from a fallback chain and
 * the text colour from those flags. Hover is tracked on its own and does not repaint. Instead it
 * raises DropDownOpenning or DropDownClosing when HasDropDown is set. UpdateWidth must be called
 * after the text, font, padding or image size changes, because the width is never recalculated
 * automatically.
 */
namespace Zenvitor.ScreenCapture.Controls
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Zenvitor.ScreenCapture.Drawing;
    /// <summary>
    /// 图标文字选项
    /// </summary>
    [DefaultEvent("Click")]
    public class ImageTextItem : UserControl
    {
        /// <summary>
        /// These brushes are static, so every ImageTextItem instance shares them.
        /// </summary>
        private static readonly Brush grayBackBrush = new SolidBrush(Color.FromArgb(220, 220, 220));

        private static readonly Brush hoverBackBrush = new SolidBrush(Color.FromArgb(235, 242, 255));

        private static readonly Brush hoverForeBrush = new SolidBrush(Color.FromArgb(42, 123, 244));

        private static readonly Brush normalForeBrush = new SolidBrush(Color.FromArgb(51, 51, 51));

        private bool mouseIsOn;

        private bool mouseIsHover;

        private bool mouseIsDown;

        private bool isShowingDropDown;

        private IContainer components = null;

        public event System.Action DropDownOpenning;

        public event System.Action DropDownClosing;

        public Image NormalImage { get; set; }

        public Image HoverImage { get; set; }

        public Image DownImage { get; set; }

        [DefaultValue(false)]
        public bool HasDropDown { get; set; }

        public bool SetGrayBackground { get; set; }

        public Size ImageSize { get; set; } = DpiProcessor.GetScaledSize(20, 20);

        public int HPadding { get; set; } = DpiProcessor.GetScaledValue(16, ScaleXY.X);

        public int ImageTextSpacing { get; set; } = DpiProcessor.GetScaledValue(4, ScaleXY.X);

        public string TextStr { get; set; }

        private bool MouseIsOn
        {
            get
            {
                return mouseIsOn;
            }
            set
            {
                if (mouseIsOn != value)
                {
                    mouseIsOn = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// A change here does not repaint the item; it only decides whether one of the drop-down
        /// events fires.
        /// </summary>
        private bool MouseIsHover
        {
            get
            {
                return mouseIsHover;
            }
            set
            {
                if (mouseIsHover != value)
                {
                    mouseIsHover = value;
                    this.HandleDropDown();
                }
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
                if (mouseIsDown != value)
                {
                    mouseIsDown = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Only this flag controls whether the arrow is drawn; HasDropDown only controls whether
        /// the drop-down events are raised.
        /// </summary>
        [DefaultValue(false)]
        public bool IsShowingDropDown
        {
            get
            {
                return isShowingDropDown;
            }
            set
            {
                if (isShowingDropDown != value)
                {
                    isShowingDropDown = value;
                    this.Invalidate();
                }
            }
        }

        public ImageTextItem()
        {
            this.InitializeComponent();
        }

        public void SetImages(Image normalImg, Image hoverImg, Image downImg)
        {
            this.NormalImage = normalImg;
            this.HoverImage = hoverImg;
            this.DownImage = downImg;
        }

        /// <summary>
        /// Width is HPadding on both sides plus the image, the spacing, the measured text and one
        /// font line height. For example, with HPadding 16, image 20, spacing 4, text 40 wide and
        /// font height 12, the width is 16*2+20+4+40+12 = 108. With empty text, only the first four
        /// terms apply.
        /// </summary>
        public void UpdateWidth()
        {
            int w = this.HPadding * 2 + ImageSize.Width + this.ImageTextSpacing;
            if (!string.IsNullOrEmpty(this.TextStr))
            {
                using (var g = this.CreateGraphics())
                {
                    // The text is measured against a 1000-pixel layout width, so longer labels are
                    // measured as if they were clipped at that width.
                    var sz = g.MeasureString(this.TextStr, this.Font, 1000, StrFormat.VCenteredHNear).ToSize();
                    w += sz.Width;
                    w += (int)this.Font.GetHeight();
                }
            }
            this.Width = w;
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.MouseIsOn = true;
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            this.MouseIsHover = true;
        }

        /// <summary>
        /// MouseIsOn is cleared before MouseIsHover, so HandleDropDown sees the mouse as gone and
        /// raises DropDownClosing rather than DropDownOpenning.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MouseIsOn = false;
            this.MouseIsHover = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.MouseIsDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.MouseIsDown = false;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        /// <summary>
        /// Layers are painted in this order: grey background, hover fill, image, text, arrow,
        /// disabled mask and design-time outline. Each later layer covers the earlier ones.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.SetGrayBackground)
            {
                e.Graphics.FillRectangle(grayBackBrush, this.ClientRectangle);
            }
            if (this.MouseIsOn || mouseIsDown)
            {
                // The hover fill is inset by one pixel on every side, so a grey background set by
                // SetGrayBackground still shows as a one-pixel frame.
                e.Graphics.FillRectangle(hoverBackBrush, 1, 1, this.Width - 2, this.Height - 2);
            }

            // When the mouse is down the chain is DownImage, then HoverImage, then NormalImage.
            // When the mouse is only over the item it is HoverImage, then NormalImage. Otherwise
            // NormalImage is used, and if the chosen image is null no image is drawn.
            var img = MouseIsDown ? DownImage ?? HoverImage ?? NormalImage : MouseIsOn ? HoverImage ?? NormalImage : NormalImage;
            if (img != null)
            {
                var imgSize = ImageSize;
                e.Graphics.DrawImage(img, this.HPadding, (this.Height - imgSize.Height) / 2, imgSize.Width, imgSize.Height);
            }

            if (!string.IsNullOrEmpty(this.TextStr))
            {
                // The text starts just after the image slot at HPadding + ImageSize.Width +
                // ImageTextSpacing. It is vertically centred in the full height whether or not an
                // image was drawn.
                e.Graphics.DrawString(this.TextStr, this.Font, this.MouseIsOn || this.MouseIsDown ? hoverForeBrush : normalForeBrush, new Rectangle(this.HPadding + ImageSize.Width + this.ImageTextSpacing, 0, this.Width, this.Height), StrFormat.VCenteredHNear);
            }

            if (this.IsShowingDropDown)
            {
                var arrowSize = DpiProcessor.GetScaledSize(9, 9);
                // The ArrowRightHover image is used when the mouse is down or over the item;
                // otherwise ArrowRightDown is used.
                var arrowImg = mouseIsDown ? ResMgr.Table.ArrowRightHover : MouseIsOn ? ResMgr.Table.ArrowRightHover : ResMgr.Table.ArrowRightDown;
                // The arrow's left edge sits two arrow widths from the right edge. For example,
                // with a 9-pixel arrow on a 108-wide item it is drawn at x = 90.
                e.Graphics.DrawImage(arrowImg, this.Width - arrowSize.Width * 2, (this.Height - arrowSize.Height) / 2, arrowSize.Width, arrowSize.Height);
            }

            if (!this.Enabled)
            {
                var rc = this.ClientRectangle;
                rc.Inflate(-1, -1);
                e.Graphics.FillRectangle(DisableMask.DisabledMaskBrush, rc);
            }

            if (this.DesignMode)
            {
                using (Pen pen = new Pen(Color.Black))
                {
                    pen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(pen, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                }
            }
        }

        /// <summary>
        /// The event that fires depends on MouseIsOn at the moment hover changes: it opens while
        /// the mouse is inside and closes after it leaves.
        /// </summary>
        private void HandleDropDown()
        {
            if (this.HasDropDown)
            {
                if (this.MouseIsOn)
                {
                    DropDownOpenning?.Invoke();
                }
                else
                {
                    DropDownClosing?.Invoke();
                }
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

        /// <summary>
        /// Designer layout: a 150x30 default size with DPI auto-scaling based on 96 DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Name = "ImageTextItem";
            this.Size = new Size(150, 30);
            this.ResumeLayout(false);
        }
    }
}
