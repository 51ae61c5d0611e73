/*
 * A radio button whose face is painted entirely by its own code: the image for the current checked
 * state sits at the left, centred vertically, and the text follows in a fixed dark grey. The
 * control's width is recalculated from the measured text whenever the text changes or a child
 * control is added. Changing either image only repaints the control; it does not resize it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    public class ImageRadioButton : RadioButton
    {
        /// <summary>
        /// The brush and string format are static, so every instance shares them. NoClip lets text
        /// spill past its layout rectangle, and Center alignment centres the text vertically.
        /// </summary>
        static ImageRadioButton()
        {
            textBrush = new SolidBrush(Color.FromArgb(51, 51, 51));

            strFormat = new StringFormat(StringFormatFlags.NoClip);
            strFormat.LineAlignment = StringAlignment.Center;
        }
        public ImageRadioButton()
        {
            InitializeComponent();

            // With UserPaint and AllPaintingInWmPaint set, OnPaint draws everything and the
            // background-erase step is skipped; double buffering avoids flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }


        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            UpdateWidth();
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            UpdateWidth();
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            // Clearing is needed because no base painting runs under UserPaint.
            g.Clear(BackColor);

            Image tmp = Checked ? CheckedImage : UncheckedImage;
            if (tmp != null)
                g.DrawImageUnscaled(tmp, ClientRectangle.Left, ClientRectangle.Top + ClientRectangle.Height / 2 - tmp.Height / 2);

            if (!String.IsNullOrEmpty(this.Text))
            {
                // With no image the text starts at Left plus 4; with a 16-pixel image it starts at
                // Left plus 20.
                int x = ClientRectangle.Left;
                if (tmp != null)
                    x += tmp.Width;
                x += textLeftPadding;
                g.DrawString(this.Text, this.Font, textBrush,
                    new Rectangle(x, ClientRectangle.Top, ClientRectangle.Width - x, ClientRectangle.Height), strFormat);
            }
        }

        private void UpdateWidth()
        {
            using (Graphics g = this.CreateGraphics())
            {
                // The measuring width is the parent's client width minus 38, or 1000 when there is
                // no parent.
                var parentWidth = Parent != null ? Parent.ClientSize.Width - 38 : 1000; // 最多占满父级容器
                Size size = g.MeasureString(Text, Font, parentWidth, strFormat).ToSize();

                Image tmp = Checked ? CheckedImage : UncheckedImage;
                // Example: a 16-pixel image and text measuring 50 give 16+4+50+8=78, so Width is
                // set to 80.
                var width = tmp != null ? tmp.Width : 16;
                width += textLeftPadding + size.Width + 8;
                this.Width = width + 2;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Cursor = Cursors.Hand;
            this.Size = new Size(30, 14);

            this.ResumeLayout(false);
        }

        private IContainer components;
        private readonly int textLeftPadding = 4;
        [Description("选中状态的图片")]
        public Image CheckedImage
        {
            get { return checkedImage; }
            set
            {
                // Invalidate runs only when the reference actually changes.
                if (checkedImage != value)
                {
                    checkedImage = value;
                    this.Invalidate();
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
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Both images default to embedded resources.
        /// </summary>
        private Image checkedImage = Properties.Resources.advcap_ctrl_irbtn_checked;
        private Image unckeckedImage = Properties.Resources.advcap_ctrl_irbtn_unchecked;
        private static Brush textBrush;
        private static StringFormat strFormat;
    }
}
