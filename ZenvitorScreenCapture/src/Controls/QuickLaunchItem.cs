/*
 * Draws a clickable row with an optional icon and a line of text, painting the whole surface
 * itself. While the pointer is over the row, it switches the background, text colour and icon.
 * Mouse enter and leave set a hover flag and request a repaint, and OnPaint reads that flag each
 * time. The brushes, font, paddings and string format are static and shared by every instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture.Controls
{
    [System.ComponentModel.DefaultEvent("Click")]
    public partial class QuickLaunchItem : UserControl
    {
        /// <summary>
        /// Both paddings are computed once, when the type is first initialized, and are then used
        /// by every instance.
        /// </summary>
        static readonly int iconLeftPadding = DpiProcessor.GetScaledValue(12, ScaleXY.X);
        static readonly int textLeftPadding = DpiProcessor.GetScaledValue(8, ScaleXY.X);

        static Brush normalBackBrush = new SolidBrush(Color.FromArgb(250, 250, 250));
        static Brush hoverBackBrush = new SolidBrush(Color.FromArgb(223, 234, 255));

        static Font textFont = Fonts.Font12;
        static Brush normalTextBrush = new SolidBrush(Color.FromArgb(102, 102, 102));
        static Brush hoverTextBrush = new SolidBrush(Color.FromArgb(28, 101, 211));

        static StringFormat strFormat;
        
        /// <summary>
        /// Only vertical centring is set. Text stays left-aligned at the left edge of its rectangle
        /// and is centred within the row height.
        /// </summary>
        static QuickLaunchItem()
        {
            strFormat = new StringFormat();
            strFormat.LineAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// Setting an icon does not invalidate the control; the new icon appears on the next paint.
        /// </summary>
        public Image IconNormal { get; set; }
        public Image IconHover { get; set; }

        public string ItemText
        {
            get
            {
                return itemText;
            }

            set
            {
                // Assigning the same string again skips the repaint.
                if (itemText != value)
                {
                    itemText = value;
                    this.Invalidate();
                }
            }
        }
        string itemText = "";

        public QuickLaunchItem()
        {
            InitializeComponent();

            // UserPaint, AllPaintingInWmPaint and double buffering together let OnPaint draw the
            // whole surface in one buffered pass without flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        bool mouseIsOn;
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
            var g = e.Graphics;

            // 先填一个背景色
            g.FillRectangle(mouseIsOn ? hoverBackBrush : normalBackBrush, ClientRectangle);

            // currLeft walks left to right: icon padding, then icon width if an icon is drawn,
            // then text padding.
            int currLeft = ClientRectangle.Left + iconLeftPadding;

            // 画左边图标
            Image currImg = mouseIsOn ? IconHover : IconNormal;
            // With no icon for the current state, the text shifts left by the icon width but still
            // keeps both paddings.
            if (currImg != null)
            {
                // 画图标
                var iconSize = DpiProcessor.GetScaledSize(20, 20);
                // The icon is vertically centred. With a 20x20 icon size and a client height of
                // 40, its top is 0 + 20 - 10 = 10.
                var iconRect = new Rectangle(
                    currLeft,
                    ClientRectangle.Top + ClientRectangle.Height / 2 - iconSize.Height / 2,
                    iconSize.Width,
                    iconSize.Height
                    );
                g.DrawImage(currImg, iconRect);

                currLeft += iconRect.Width;
            }

            // 画文字
            currLeft += textLeftPadding;
            if (!string.IsNullOrEmpty(ItemText))
            {
                // The text rectangle runs from currLeft to the right edge. With paddings of 12 and
                // 8, a 20-pixel icon and a width of 196, currLeft is 40 and the text gets 156
                // pixels.
                var textRect = new Rectangle(currLeft, ClientRectangle.Top, ClientRectangle.Width - currLeft, ClientRectangle.Height);
                g.DrawString(ItemText, textFont, mouseIsOn ? hoverTextBrush : normalTextBrush, textRect, strFormat);
            }
        }
    }
}
