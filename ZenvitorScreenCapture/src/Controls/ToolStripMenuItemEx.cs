/*
 * Menu item with fixed DPI-scaled padding, whose font and text colors come from virtual properties
 * so a subclass can restyle it by overriding them. Entering the item switches to the hover color
 * and, once SetImages has been called, to the hover image; leaving restores the normal color and
 * image. Mouse down and up toggle the MouseDown flag. Mouse down also applies the pressed color
 * when ForeColorDown is overridden to something other than Color.Empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.ScreenCapture.Controls
{
    public class ToolStripMenuItemEx : ToolStripMenuItem
    {
        private readonly int imageLen = DpiProcessor.GetScaledValue(20, ScaleXY.X);
        private readonly int marginLeft = DpiProcessor.GetScaledValue(20, ScaleXY.X);
        private readonly int space = DpiProcessor.GetScaledValue(10, ScaleXY.X);

        private bool mouseHover = false;
        private Image imageNormal;
        private Image imageHover;
        private bool imageSet = false;
        private bool mouseDown = false;
        public bool title = false;

        private System.ComponentModel.IContainer components;

        protected virtual Font TextFont
        {
            get
            {
                return Fonts.Font12;
            }
        }

        protected virtual Color ForeColorHover
        {
            get
            {
                return Color.FromArgb(0, 91, 161);
            }
        }

        protected virtual Color ForeColorNormal
        {
            get
            {
                return Color.FromArgb(51, 51, 51);
            }
        }

        /// <summary>
        /// Color.Empty stands for no pressed color, in which case OnMouseDown leaves ForeColor
        /// unchanged.
        /// </summary>
        protected virtual Color ForeColorDown
        {
            get
            {
                return Color.Empty;
            }
        }

        public bool MouseHover
        {
            get
            {
                return mouseHover;
            }
            set
            {
                mouseHover = value;
            }
        }

        public bool MouseDown
        {
            get
            {
                return mouseDown;
            }
            set
            {
                mouseDown = value;
            }
        }

        public string Value
        {
            get;
            set;
        }

        /// <summary>
        /// Stores both images and switches the item to the normal one. Until this is called,
        /// entering and leaving leave the item's existing Image untouched.
        /// </summary>
        public void SetImages(Image imgNormal, Image imgHover)
        {
            this.imageNormal = imgNormal;
            this.imageHover = imgHover;
            this.imageSet = true;

            this.Image = imageNormal;
        }

        public ToolStripMenuItemEx()
            : base()
        {
            InitializeComponent();

            // These virtual properties are read inside the constructor, so a subclass override
            // runs before that subclass's own constructor body.
            ForeColor = ForeColorNormal;

            Font = TextFont;

            Padding = DpiProcessor.GetScaledPadding(0, 4, 0, 4);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // TextFont is reapplied on every layout, so a Font assigned from outside is replaced
            // on the next layout pass.
            Font = TextFont;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MouseDown = true;


            if (ForeColorDown != Color.Empty)
            {
                ForeColor = ForeColorDown;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseDown = false;

        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);           
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ForeColor = ForeColorHover;
            if (imageSet)
                this.Image = imageHover;
            MouseHover = true;

            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ForeColor = ForeColorNormal;
            if (imageSet)
                this.Image = imageNormal;
            MouseHover = false;

            Invalidate();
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
            components = new System.ComponentModel.Container();
        }
    }
}
