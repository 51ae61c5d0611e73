using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Controls
{
    [DefaultEvent("CheckedChanged")]
    public class ImageCheckBox : UserControl
    {
        #region Fields  

        private string _text = "";
        private static readonly Brush textBrush;
        private static readonly Brush highlightTextBrush ;

        private readonly int textLeftPadding = 4;
        private static readonly StringFormat strFormat;
        private Image checkedImage = Resources.advcap_ctrl_ichk_checked;
        private Image unckeckedImage = Resources.advcap_ctrl_ichk_unchecked;
        private bool mouseIsOn;
        private bool _checked;
        private bool checkOnClick = true;
        private int textMaxWidth = 1000;
        private int extraHeight;
        private IContainer components;
        #endregion

        #region Events
        public event EventHandler CheckedChanged = (a, b) => { };
        #endregion

        #region Ctor

        static ImageCheckBox()
        {
            textBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
            highlightTextBrush = new SolidBrush(Color.FromArgb(0, 91, 161));
            strFormat = new StringFormat(StringFormatFlags.NoClip);
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Trimming = StringTrimming.Word;
        }
        public ImageCheckBox()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
            DisabledCheckedImage = checkedImage == null ? null : ImageOperator.ApplyEffect(checkedImage, new GrayscaleEffect());
            DisabledUncheckedImage = unckeckedImage == null ? null : ImageOperator.ApplyEffect(unckeckedImage, new GrayscaleEffect());
           
            
        }
        #endregion

        #region Props
        public string DescText
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                UpdateWidth();
                UpdateHeight();
                Invalidate();
            }
        }

        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    CheckedChanged(this, new EventArgs());
                    Invalidate();
                }
            }
        }

        [Description("选中状态的图片")]
        public Image CheckedImage
        {
            get { return checkedImage; }
            set
            {
                if (checkedImage != value)
                {
                    checkedImage = value;
                    if (DisabledCheckedImage != null)
                        DisabledCheckedImage.Dispose();
                    DisabledCheckedImage = value == null ? null : ImageOperator.ApplyEffect(value, new GrayscaleEffect());
                    Invalidate();
                }
            }
        }

        [Description("非选中状态的图片")]
        public Image UncheckedImage
        {
            get { return unckeckedImage; }
            set
            {
                if (unckeckedImage != value)
                {
                    unckeckedImage = value;
                    if (DisabledUncheckedImage != null)
                        DisabledUncheckedImage.Dispose();
                    DisabledUncheckedImage = value == null ? null : ImageOperator.ApplyEffect(value, new GrayscaleEffect());
                    Invalidate();
                }
            }
        }

        [Description("单击时选中或取消选中")]
        public bool CheckOnClick
        {
            get { return checkOnClick; }
            set { checkOnClick = value; }
        }

        public Image HoverCheckedImg { get; set; }
        public Image HoverUncheckedImg { get; set; }

        public Image DisabledCheckedImage { get; private set; }
        public Image DisabledUncheckedImage { get; private set; }

        public int TextMaxWidth
        {
            get { return textMaxWidth; }
            set
            {
                if (textMaxWidth != value)
                {
                    textMaxWidth = value;
                    UpdateHeight();
                }
            }
        }
        #endregion

        #region Events
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateWidth();
            UpdateHeight();
        }

        protected override void OnClick(EventArgs e)
        {
            if (CheckOnClick)
                Checked = !_checked;
            base.OnClick(e);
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

        protected override void OnPaint(PaintEventArgs e)
        {
            var image = GetDrawingImage();

            Rectangle imgRect = Rectangle.Empty;
            if (image != null)
            {
                Size scaledSize = DpiProcessor.GetScaledSize(14, 14);
                imgRect = new Rectangle(ClientRectangle.Left, ClientRectangle.Top + ClientRectangle.Height / 2 - scaledSize.Height / 2, scaledSize.Width, scaledSize.Height);
                e.Graphics.DrawImage(image, imgRect);
            }
            if (!string.IsNullOrEmpty(DescText))
            {
                int textX = ClientRectangle.Left;
                if (image != null)
                {
                    textX += imgRect.Width;
                }
                textX += textLeftPadding;
                e.Graphics.DrawString(DescText, Font, Enabled ? mouseIsOn ? highlightTextBrush : textBrush : Brushes.Gray, new System.Drawing.Rectangle(textX, ClientRectangle.Y, TextMaxWidth, ClientRectangle.Height), strFormat);
            }
        }
        #endregion

        #region Methodes

        private void UpdateWidth()
        {
            using (Graphics graphics = CreateGraphics())
            {
                var textSize = graphics.MeasureString(DescText, Font, Parent != null ? Parent.ClientSize.Width - 38 : 1000, strFormat).ToSize();
                textSize.Width += 2;
                Image image = Checked ? CheckedImage : UncheckedImage;
                var width = image != null ? DpiProcessor.GetScaledValue(image.Width, ScaleXY.X) : 14;
                width += textLeftPadding + textSize.Width;
                Width = width + 2;
            }
        }

        private void UpdateHeight()
        {
            using (Graphics graphics = CreateGraphics())
            {
                var textSize = graphics.MeasureString(DescText, Font);
                var mod = Math.Ceiling(textSize.Width / TextMaxWidth);

                var newExtra = (int)(textSize.Height * (mod - 1));
                Height += newExtra - extraHeight;
                extraHeight = newExtra;
            }
        }

        private Image GetDrawingImage()
        {
            Image image = null;
            if (Checked)
            {
                image = !Enabled ? DisabledCheckedImage : (mouseIsOn && HoverCheckedImg != null ? HoverCheckedImg : CheckedImage);
            }
            else
            {
                image = !Enabled ? DisabledUncheckedImage : (mouseIsOn && HoverUncheckedImg != null ? HoverUncheckedImg : UncheckedImage);
            }

            return image;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (DisabledCheckedImage != null)
                    DisabledCheckedImage.Dispose();
                if (DisabledUncheckedImage != null)
                    DisabledUncheckedImage.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Cursor = Cursors.Hand;
            this.Name = "ImageCheckBox";
            this.Size = new Size(14, 16);
            this.ResumeLayout(false);
        }
    }
}
