using System;
using System.Drawing;

using System.Windows.Forms;
using System.ComponentModel;
using Zenvitor.ScreenCaptureImage;
namespace Zenvitor.ScreenCapture.Controls
{
    [DefaultEvent("Click")]
    public class ImageButtonEx : UserControl, IButtonControl
    {
        #region fields

        private Color normalColor = Color.FromArgb(42, 123, 244);
        private Color hoverColor = Color.FromArgb(28, 101, 211);
        private Color disableColor = Color.FromArgb(170, 170, 170);
        private Color downColor = Color.FromArgb(19, 87, 189);
        private Color curColor;
        private System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        private string text = "";
        private bool hasIcon;
        private bool mouseIsOn;
        private bool mouseIsDown;
        private StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
        private readonly int internalPadding = DpiProcessor.GetScaledValue(8, ScaleXY.X);

        private static readonly int ROUND_RADIUS = 5;

        private bool isDefault = false;
        private DialogResult myDialogResult;
        private IContainer components;
        #endregion



        #region Ctor

        /// <summary>
        /// Defult constructor.
        /// </summary>
        public ImageButtonEx()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            curColor = NormalColor;
        }
        #endregion

        #region Props

        public Image NormalBackgroundImage { get; set; }
        public Image DisabledBackgroundImage { get; set; }
        public Image HoverBackgroundImage { get; set; }
        public Image DownBackgroundImage { get; set; }
        public Color NormalColor
        {
            get { return normalColor; }
            set { normalColor = value; }
        }
        public Color HoverColor
        {
            get { return hoverColor; }
            set { hoverColor = value; }
        }
        public Color DownColor
        {
            get { return downColor; }
            set { downColor = value; }
        }
        public bool HasIcon
        {
            get { return hasIcon; }
            set
            {
                hasIcon = value;
                strFormat.Alignment = hasIcon ? StringAlignment.Near : StringAlignment.Center;
            }
        }
        public Image Icon { get; set; }
        public Image BackImage { get; set; }
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return text; }
            set
            {
                if (text != value)
                {
                    text = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(0)]
        public int MinWidth { get; set; }

        [DefaultValue(typeof (DialogResult), "None")]
        public DialogResult DialogResult
        {
            get { return myDialogResult; }
            set
            {
                if (Enum.IsDefined(typeof (DialogResult), (object)value))
                {
                    myDialogResult = value;
                }
            }
        }

        #endregion


        #region Interface methodes

        public void NotifyDefault(bool value)
        {
            if (isDefault != value)
            {
                isDefault = value;
            }
        }

        public void PerformClick()
        {
            if (CanSelect)
            {
                OnClick(EventArgs.Empty);
            }
        }

        #endregion

       

        #region Events
        /// <summary>
        /// Occurs when the window is load.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            NormalBackgroundImage = ChangeImageColor(NormalColor);
            HoverBackgroundImage = ChangeImageColor(HoverColor);
            DisabledBackgroundImage = ChangeImageColor( disableColor);
            DownBackgroundImage = ChangeImageColor(DownColor);
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            mouseIsDown = true;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            mouseIsDown = false;
            Invalidate();
        }
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseIsOn = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseIsOn = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            pevent.Graphics.Clear(BackColor);
            DrawBackground(pevent.Graphics);
            DrawImage(pevent.Graphics);
            DrawText(pevent.Graphics);
        }
        #endregion

        #region

        private Image ChangeImageColor(Color changeColor)
        {
            Bitmap bitImage = NormalBackgroundImage != null ? new Bitmap(NormalBackgroundImage) : new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            if (null != bitImage)
            {
                using (Graphics g = Graphics.FromImage(bitImage))
                {
                    g.Clear(changeColor);
                    g.Save();
                }
            }

            return bitImage;
        }
        private void DrawBackground(Graphics graphics)
        {
            Image image = null;
            if (!Enabled)
            {
                image = DisabledBackgroundImage;
                curColor = disableColor;
            }
            else if (mouseIsDown)
            {
                image = DownBackgroundImage;
                curColor = DownColor;
                if (image == null)
                {
                    curColor = HoverColor;
                    image = HoverBackgroundImage;
                }
            }
            else if (mouseIsOn)
            {
                image = HoverBackgroundImage;
                curColor = HoverColor;
            }
            if (image == null)
            {
                image = NormalBackgroundImage;
                curColor = NormalColor;
            }
            if (image != null)
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (Brush brush = new SolidBrush(curColor))
                {
                    graphics.FillEllipse(brush, new Rectangle(0, 0, ROUND_RADIUS * 2, ROUND_RADIUS * 2));
                    graphics.FillEllipse(brush, new Rectangle(this.Width - ROUND_RADIUS * 2-1, 0, ROUND_RADIUS * 2, ROUND_RADIUS * 2));
                    graphics.FillEllipse(brush, new Rectangle(this.Width - ROUND_RADIUS * 2-1, this.Height - 1 - ROUND_RADIUS * 2, ROUND_RADIUS * 2, ROUND_RADIUS * 2));
                    graphics.FillEllipse(brush, new Rectangle(0, this.Height - 1 - ROUND_RADIUS * 2, ROUND_RADIUS * 2, ROUND_RADIUS * 2));

                    //draw middle side
                    graphics.FillRectangle(brush, new Rectangle(0, ROUND_RADIUS, this.Width, this.Height - ROUND_RADIUS * 2));
                    //draw middle rect
                    graphics.FillRectangle(brush, new RectangleF(ROUND_RADIUS, 0, this.Width - ROUND_RADIUS*2, this.Height));
                }
            }
        }

        private void DrawImage(Graphics graphics)
        {
            if (Icon != null && HasIcon)
            {
                int x = internalPadding;
                Size imgSize = DpiProcessor.GetScaledSize(Icon.Size);
                graphics.DrawImage(Icon, x, ClientRectangle.Top + ClientRectangle.Height/2 - imgSize.Height/2,
                                   imgSize.Width,
                                   imgSize.Height);
            }
        }

        private void DrawText(Graphics graphics)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                if (HasIcon)
                {
                    int x = internalPadding;
                    if (Icon != null)
                    {
                        x += DpiProcessor.GetScaledSize(Icon.Size).Width;
                        x += internalPadding;
                    }
                    int w = ClientRectangle.Width - x;
                    graphics.DrawString(Text, Font, Brushes.White,
                                        new Rectangle(x, ClientRectangle.Top, w > 0 ? w : ClientRectangle.Width,
                                                      this.ClientRectangle.Height), strFormat);
                }
                else
                {
                    graphics.DrawString(Text, Font, Brushes.White, this.ClientRectangle, strFormat);
                }
            }
        }
        #endregion

        public void UpdateWidth()
        {
            int width = internalPadding;
            if (Icon != null)
            {
                width += DpiProcessor.GetScaledSize(Icon.Size).Width;
                width += internalPadding;
            }
            using (Graphics graphics = CreateGraphics())
            {
                var textSize = graphics.MeasureString(Text, Font, 9999, strFormat).ToSize();
                width += textSize.Width;
            }
            width += Icon != null ? internalPadding * 2 : internalPadding;
            if (MinWidth > 0 && width < MinWidth)
                width = MinWidth;
            Width = width;
        }

        public void UpdateWidthAutoAjust(int maxWidth)
        {
            using (Graphics graphics = CreateGraphics())
            {
                float fontSize = DpiProcessor.GetScaledValue(12f, ScaleXY.Y);
                Font = new Font(Font.FontFamily.Name, fontSize, FontStyle.Regular, GraphicsUnit.Pixel, 134);

                var textSize = graphics.MeasureString(Text, Font);
                while (textSize.Width > maxWidth && fontSize > 1)
                {
                    --fontSize;
                    Font oldFont = Font;
                    Font = new Font(Font.FontFamily.Name, (float)fontSize, FontStyle.Bold, GraphicsUnit.Pixel, 134);
                    oldFont.Dispose();
                    textSize = graphics.MeasureString(Text, Font);
                }
                Width = textSize.Width > Width ? (int)textSize.Width + DpiProcessor.GetScaledValue(10, ScaleXY.X) : Width;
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
            components = new Container();
        }
    }
}
