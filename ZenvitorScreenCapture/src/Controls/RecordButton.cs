using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A recorder toolbar button: the picture for its state, then its text and, with showArrow, a
    /// drop-down arrow, all centred vertically.
    /// </summary>
    [DefaultEvent("Click")]
    public class RecordButton : Control
    {
        private const int Gap = 4;
        private const int ArrowWidth = 7;
        private bool mouseIsDown;
        private bool mouseIsOver;

        /// <summary>
        /// Draws the drop-down arrow after the text.
        /// </summary>
        public bool showArrow;

        public RecordButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
            PicSize = new Size(24, 24);
        }

        /// <summary>
        /// The first button of its group has no gap on its left.
        /// </summary>
        public bool First { get; set; }
        public Image ImageNormal { get; set; }
        public Image ImageHover { get; set; }
        public Image ImageDown { get; set; }
        public Size PicSize { get; set; }

        public void SetImages(Image imgNormal, Image imgHover, Image imgDown)
        {
            ImageNormal = imgNormal;
            ImageHover = imgHover;
            ImageDown = imgDown;
            Invalidate();
        }

        /// <summary>
        /// Makes the button as wide as its picture, text and arrow.
        /// </summary>
        public void UpdateToPreferedWidth()
        {
            int width = LeftGap + PicSize.Width + Gap;
            if (!string.IsNullOrEmpty(Text))
            {
                width += TextRenderer.MeasureText(Text, Font).Width + Gap;
            }
            if (showArrow)
            {
                width += ArrowWidth + Gap;
            }
            Width = width;
        }

        private int LeftGap { get { return First ? 0 : Gap * 2; } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int x = LeftGap;
            var imgRect = new Rectangle(x, (Height - PicSize.Height) / 2, PicSize.Width, PicSize.Height);
            Image img = !Enabled ? ImageNormal : mouseIsDown ? ImageDown : mouseIsOver ? ImageHover : ImageNormal;
            if (img != null)
            {
                if (Enabled)
                {
                    g.DrawImage(img, imgRect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(img, imgRect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, DisableMask.DisabledImgAttr);
                }
            }
            x = imgRect.Right + Gap;

            Color textColor = !Enabled ? SystemColors.GrayText : mouseIsOver ? Color.FromArgb(0, 120, 215) : ForeColor;
            if (!string.IsNullOrEmpty(Text))
            {
                Size textSize = TextRenderer.MeasureText(Text, Font);
                TextRenderer.DrawText(g, Text, Font, new Point(x, (Height - textSize.Height) / 2), textColor);
                x += textSize.Width + Gap;
            }

            if (showArrow)
            {
                int y = Height / 2 - 2;
                using (Brush brush = new SolidBrush(textColor))
                {
                    g.FillPolygon(brush, new[] { new Point(x, y), new Point(x + ArrowWidth, y), new Point(x + ArrowWidth / 2, y + 4) });
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mouseIsDown = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseIsDown = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseIsOver = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseIsOver = false;
            Invalidate();
        }
    }
}
