/*
 * Draws a toolbar-style button with an icon, a caption and an optional drop-down arrow,
 * highlighted while selected, hovered or pressed. Mouse handlers keep hover and pressed flags that
 * choose which image set OnPaint draws. The first size change splits the control into an upper
 * button area that raises ButtonClick and a lower drop-down area that opens DropDownMenu below the
 * control. WholeClick fires on every click. A tooltip set through SetToolTip appears when the
 * pointer enters.
 */
using Zenvitor.ScreenCapture.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    [DefaultEvent("ButtonClick")]
    public class SelectRegionButton : UserControl
    {
        #region Properties

        public override string Text {
            get{ 
                return base.Text;
            }
            set{
                base.Text = value;
            }
        }

        /// <summary>
        /// Static, so one arrow size is shared by every instance; DpiProcessor scales the 9x9 base
        /// size.
        /// </summary>
        public static Size ArrowImageSize { get; set; } = DpiProcessor.GetScaledSize(9, 9);

        public bool ShowArrow { get; set; } = true;

        public ContextMenuStrip DropDownMenu
        {
            get { return menustrip; }
            set { menustrip = value; }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set {
                if(isSelected != value)
                {
                    isSelected = value;
                    this.Invalidate();
                }
            }
        }

        //used as Checkbox
        public bool Check { get; set; }

        /// <summary>
        /// Size of the drawn icon. It stays Size.Empty until set, which gives a zero-sized icon
        /// rectangle.
        /// </summary>
        public Size ImageSize { get; set; }

        public Image NormalImage { get; set; }

        public Image HoverImage { get; set; }

        public Image DownImage { get; set; }

        /// <summary>
        /// All three arrow states default to the same resource image until SetArrowImage replaces
        /// them.
        /// </summary>
        public Image NormalArrowImage { get; set; } = ResMgr.Table.ArrowDownListHover;

        public Image HoverArrowImage { get; set; } = ResMgr.Table.ArrowDownListHover;

        public Image DownArrowImage { get; set; } = ResMgr.Table.ArrowDownListHover;

        /// <summary>
        /// The first size change assigns this while buttonRect is still empty, so a value set
        /// before then is overwritten.
        /// </summary>
        public Rectangle DropDownRect { get; set; } = Rectangle.Empty;

        public void SetImage(Image normal, Image hover, Image down)
        {
            this.NormalImage = normal;
            this.HoverImage = hover;
            this.DownImage = down;
        }

        public void SetArrowImage(Image normal, Image hover, Image down)
        {
            this.NormalArrowImage = normal;
            this.HoverArrowImage = hover;
            this.DownArrowImage = down;
        }

        public void SetToolTip(string toolTipText)
        {
            // Null is stored as empty, which ShowToolTip treats as no tooltip.
            this.toolTipText = toolTipText ?? "";
        }
        #endregion
        public event EventHandler ButtonClick;
        public event EventHandler WholeClick;

        #region Constructors
        public SelectRegionButton()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion //Constructors

        #region Event Handlers
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // The border is drawn one pixel short of the width and height so its right and bottom
            // edges stay inside the client area, and the fill starts inside the border.
            if (this.IsSelected || mouseDown || mouseHover)
            {
                g.DrawRectangle(borderPen, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
                g.FillRectangle(backBrush, 1, 1, ClientRectangle.Width - 2, ClientRectangle.Height - 2);
            }

            // The icon is centered horizontally with integer division and placed 2 unscaled pixels
            // from the top. For example, width 48 and ImageSize 32x32 give x = 8.
            RectangleF iconRect = new RectangleF((this.ClientRectangle.Width - ImageSize.Width) / 2, 2, ImageSize.Width, ImageSize.Height);

            // Pressed takes precedence over hover, and hover over normal.
            Image image = mouseDown ? this.DownImage : mouseHover ? this.HoverImage : this.NormalImage;

            if (image != null)
            {
                g.DrawImage(image, iconRect);
            }

            // The caption fills the space from a scaled 2-pixel gap below the icon down to the
            // bottom of the control.
            RectangleF textRect = new RectangleF(0, iconRect.Bottom + DpiProcessor.GetScaledValue(2, ScaleXY.Y), this.Width, this.Height - iconRect.Bottom - DpiProcessor.GetScaledValue(2, ScaleXY.Y));
            using (Brush brsText = new SolidBrush(this.ForeColor))
            {
                g.DrawString(Text, this.Font, brsText, textRect, StrFormat.HCentered);
            }

            if(ShowArrow)
            {
                // The arrow is centered horizontally and sits a scaled 2 pixels above the bottom
                // edge.
                RectangleF arrowRect = new RectangleF((this.ClientRectangle.Width - ArrowImageSize.Width) / 2, this.Height - ArrowImageSize.Height - DpiProcessor.GetScaledValue(2, ScaleXY.Y), ArrowImageSize.Width, ArrowImageSize.Height);

                Image arrowImage = mouseDown ? this.DownArrowImage : mouseHover ? this.HoverArrowImage : this.NormalArrowImage;
                if (arrowImage != null)
                {
                    g.DrawImage(arrowImage, arrowRect);
                }
            }

            // A dotted outline keeps the control visible in the designer when nothing is
            // highlighted or drawn.
            if (DesignMode)
            {
                using (Pen pen = new Pen(Color.Black))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }

        protected bool mouseHover = false;
        protected bool mouseDown = false;
        ContextMenuStrip menustrip;
        private bool isSelected;

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.mouseHover = true;
            this.Invalidate();
            ShowToolTip();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mouseHover = false;
            this.Invalidate();
            this.toolTip.Hide(this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.mouseDown = true;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.mouseDown = false;
            this.Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if(buttonRect == Rectangle.Empty)
            {
                // Computed only on the first size change: the top 5/8 becomes the button area and
                // the rest the drop-down area. For example, a height of 64 gives rows 0 to 39 and
                // 40 to 63. Later resizes keep these rectangles.
                this.buttonRect = new Rectangle(0, 0, Width, Height * 5 / 8);
                DropDownRect = new Rectangle(0, Height * 5 / 8, Width, Height * 3 / 8);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The default areas meet at one row without overlapping, since Rectangle.Contains
            // excludes the bottom edge, so a click either raises ButtonClick or opens the menu.
            if (buttonRect.Contains(e.Location))
            {
                RaiseButtonClick(this, e);
            }

            if (DropDownRect.Contains(e.Location))
            {
                // The menu opens at the screen position of the control's bottom-left corner,
                // directly beneath it.
                var pt = this.PointToScreen(new Point(0, this.Height));
                if (DropDownMenu != null)
                {
                    DropDownMenu.Show(pt);
                }
            }

            WholeClick?.Invoke(this, e);
        }
        #endregion //Event Handlers

        #region Methods
        /// <summary>
        /// Subclasses can call this to raise ButtonClick; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected void RaiseButtonClick(object sender, MouseEventArgs e)
        {
            if(ButtonClick != null)
            {
                ButtonClick(sender, e);
            }
        }
        #endregion //Methods

        #region Helper Methods

        protected Rectangle buttonRect = Rectangle.Empty;

        private string toolTipText = "";

        private void ShowToolTip()
        {
            
            if (!String.IsNullOrEmpty(toolTipText))
            {
                this.toolTip.Show(toolTipText, this as IWin32Window);
            }
        }

        #endregion 

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// This pen and brush are static, so every instance shares them, and Dispose does not
        /// release them.
        /// </summary>
        protected static Pen borderPen = new Pen(Color.FromArgb(135, 182, 225));
        protected static Brush backBrush = new SolidBrush(Color.FromArgb(235, 242, 255));
        private ToolTip toolTip;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip(components);
            this.SuspendLayout();
            // 
            // SelectRegionButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SelectRegionButton";            
            this.ResumeLayout(false);
        }
        #endregion
    }
}
