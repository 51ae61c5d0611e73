/*
 * Draws a clickable screenshot-mode panel: a bold title with hotkey tips under it, an optional
 * image at the top-right, an optional arrow and start button below the tips, and a hand icon
 * beside the title while the pointer is over the panel. OnPaint builds everything from the fields,
 * and the mouse handlers only change those fields and call Invalidate. OnPaint stores the start
 * button's bounds, and the mouse handlers hit-test those bounds to switch between normal, hover
 * and pressed faces and to route a click to OnStartButtonClicked instead of Click.
 */
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;
using AS = Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture.Controls
{
    internal class PanelScreenshotMode : Panel
    {
        public delegate void OnStartButtonClickedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised by OnClick when the last mouse move before the click was inside the start button;
        /// such clicks never reach the base Click event.
        /// </summary>
        public event OnStartButtonClickedEventHandler OnStartButtonClicked;

        /// <summary>
        /// True between OnMouseEnter and OnMouseLeave; OnPaint draws the hand icon only while it is
        /// set.
        /// </summary>
        private bool mouseEntered = false;
        /// <summary>
        /// Filled in by the first OnPaint that draws the button and not recomputed afterwards;
        /// while empty, Contains is false for every point, so the mouse handlers ignore the button.
        /// </summary>
        private Rectangle startButtonRect = Rectangle.Empty;
        private Image startButtonImage = AS.Resources.startScreenshot_normal;
        /// <summary>
        /// Refreshed on every mouse move from startButtonRect; OnClick reads it instead of a click
        /// position.
        /// </summary>
        private bool mouseInStartButtonRect = false;
        /// <summary>
        /// The Transparent default works as BackColor only because the constructor sets
        /// SupportsTransparentBackColor.
        /// </summary>
        private Color mouseOverBackgroundColor = Color.Transparent;
        private Color mouseLeaveBackgroundColor = Color.Transparent;
        private Image image = null;
        private string title = "";
        private string hotkeyTips = "";
        private bool showStartButton = false;

        #region 属性
        /// <summary>
        /// None of these setters calls Invalidate, so a new value shows only at the next repaint.
        /// </summary>
        public Color MouseOverBackgroundColor
        {
            get { return mouseOverBackgroundColor; }
            set { mouseOverBackgroundColor = value; }
        }

        public Color MouseLeaveBackgroundColor
        {
            get { return mouseLeaveBackgroundColor; }
            set { mouseLeaveBackgroundColor = value; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string HotkeyTips
        {
            get { return hotkeyTips; }
            set { hotkeyTips = value; }
        }

        public bool ShowStartButton
        {
            get { return showStartButton; }
            set { showStartButton = value; }
        }
        #endregion

        public PanelScreenshotMode()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make OnPaint draw into an
            // off-screen buffer, which keeps the frequent Invalidate calls from mouse moves from
            // flickering; ResizeRedraw repaints the whole panel on resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Without this style, assigning a transparent BackColor throws ArgumentException,
            // which the enter and leave handlers would hit with the default colors.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
            this.Font = new Font(FontFamily.GenericSansSerif, DpiProcessor.GetFixedFontSize(10, true));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Fixed layout: the title sits at (45, 30), and the tips sit 5 px right of it and 5 px
            // below the measured title height; a title 37 px high puts the tips at (50, 72).
            Point titlePoint = new Point(45, 30);
            Font titleFont = new Font(FontFamily.GenericSansSerif, DpiProcessor.GetFixedFontSize(24, true), FontStyle.Bold);
            Color titleColor = Color.FromArgb(27, 70, 81);
            Size titleSize = g.MeasureString(title, titleFont).ToSize();
            Color hotkeyColor = Color.FromArgb(255, 255, 255);
            Font hotkeyFont = new Font(FontFamily.GenericSansSerif, DpiProcessor.GetFixedFontSize(18, true));
            Point hotkeyPoint = new Point(titlePoint.X + 5, titlePoint.Y + titleSize.Height + 5);
            Size hotkeySize = g.MeasureString(hotkeyTips, hotkeyFont).ToSize();

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            if (image != null)
            {
                // Zoom is given the image's own size; its result is disposed only when it is a new
                // object, so the Image property's value stays usable.
                Image zoomedImage = ImageEffect.Zoom(image, image.Size);
                g.DrawImage(zoomedImage, new Point(this.Width - zoomedImage.Width, 0));
                if (zoomedImage != image)
                {
                    zoomedImage.Dispose();
                }
            }            
            using (SolidBrush titleBrush = new SolidBrush(titleColor))
            using (SolidBrush hotkeyBrush = new SolidBrush(hotkeyColor))
            {
                g.DrawString(title, titleFont, titleBrush, titlePoint);
                g.DrawString(hotkeyTips, hotkeyFont, hotkeyBrush, hotkeyPoint);
            }
            titleFont.Dispose();
            hotkeyFont.Dispose();

            if (showStartButton)
            {
                Image arrowSource = AS.Resources.arrow_icon;
                Image arrowImage = ImageEffect.Zoom(arrowSource, arrowSource.Size);
                // The arrow's right edge lines up with the end of the tips text, and its top sits
                // 10 px below that text.
                Point arrowPoint = new Point(hotkeyPoint.X + hotkeySize.Width - arrowImage.Width, hotkeyPoint.Y + hotkeySize.Height + 10);
                g.DrawImage(arrowImage, arrowPoint);
                // The button sits 10 px right of the arrow and 10 px lower than the arrow's top;
                // this point is computed before arrowImage is disposed because it needs the
                // arrow's width.
                Point startButtonPoint = new Point(arrowPoint.X + arrowImage.Width + 10, arrowPoint.Y + 10);
                arrowImage.Dispose();
                arrowSource.Dispose();
                Image startButtonZoomed = ImageEffect.Zoom(startButtonImage, startButtonImage.Size);
                g.DrawImage(startButtonZoomed, startButtonPoint);
                // Only the first painted position is stored, so a later change to the title, tips
                // or font size does not move the hit area.
                if (startButtonRect == Rectangle.Empty)
                {
                    startButtonRect = new Rectangle(startButtonPoint, startButtonZoomed.Size);
                }
                if (startButtonZoomed != startButtonImage)
                {
                    startButtonZoomed.Dispose();
                }
            }

            if (mouseEntered)
            {
                Image bookmarkSource = AS.Resources.icon_hand;
                Image bookmarkImage = ImageEffect.Zoom(bookmarkSource, bookmarkSource.Size);
                // The hand icon sits 5 px left of the title and is centred on its height: a title
                // 37 px high and an icon 17 px high give y = 30 + 10 = 40.
                g.DrawImage(bookmarkImage, new Point(titlePoint.X - bookmarkImage.Width - 5, titlePoint.Y + (titleSize.Height - bookmarkImage.Height) / 2));
                bookmarkImage.Dispose();
                bookmarkSource.Dispose();
            }

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (startButtonRect.Contains(e.Location))
            {
                // The pressed face is set only for presses inside the button; release restores the
                // normal face, not the hover one.
                startButtonImage = AS.Resources.startScreenshot_down;
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (startButtonRect.Contains(e.Location))
            {
                startButtonImage = AS.Resources.startScreenshot_normal;
                this.Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Every move inside the button sets the hover face and repaints; moving out only
            // clears the flag, and OnMouseLeave restores the normal face.
            if (startButtonRect.Contains(e.Location))
            {
                startButtonImage = AS.Resources.startScreenshot_hover;
                mouseInStartButtonRect = true;
                this.Invalidate();
            }
            else
            {
                mouseInStartButtonRect = false;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Entering switches the background and turns on the hand icon; leaving reverses both
            // and resets the start button face.
            mouseEntered = true;
            this.BackColor = mouseOverBackgroundColor;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseEntered = false;
            this.BackColor = mouseLeaveBackgroundColor;
            startButtonImage = AS.Resources.startScreenshot_normal;
            this.Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            // Uses the flag from the last mouse move because the argument here is typed as
            // EventArgs and carries no position.
            if (mouseInStartButtonRect)
            {
                this.OnStartButtonClicked(this, e);
            }
            else
            {
                base.OnClick(e);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
