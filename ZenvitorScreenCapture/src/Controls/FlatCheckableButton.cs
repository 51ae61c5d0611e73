/*
 * A button that paints one of three looks and an image centred on it: checked (strong blue fill,
 * grey border), hover (light fill, blue border) and normal (grey fill, no border). Checked wins
 * over hover. The mouse-enter and mouse-leave handlers track hover, and IsChecked is only ever
 * changed by callers, never by a click. OnPaint does not draw the Text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenCapture.Controls
{
    public class FlatCheckableButton : Button
    {
        #region Fields

        private static Pen checkedBorderPen = new Pen(Color.FromArgb(190, 202, 213));
        private static Pen hoverBorderPen = new Pen(Color.FromArgb(135, 182, 225));

        private static Brush normalBackBrush = new SolidBrush(Color.FromArgb(236, 240, 241));
        private static Brush hoverBackBrush = new SolidBrush(Color.FromArgb(232, 246, 251));
        private static Brush checkedBackBrush = new SolidBrush(Color.FromArgb(27, 184, 216));

        /// <summary>
        /// Updated by the mouse-enter and mouse-leave handlers; it only matters while the button is
        /// unchecked.
        /// </summary>
        private bool isMouseOn;
        private bool isChecked;
        private IContainer components;
        #endregion

        #region Ctor

        public FlatCheckableButton()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }
        #endregion


        #region Props
        [DefaultValue(false)]
        public bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                // The repaint happens only on an actual change, so setting the same value again
                // costs nothing.
                if (isChecked != value)
                {
                    isChecked = value;
                    Invalidate();
                }
            }
        }
        #endregion

       
        #region

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isMouseOn = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isMouseOn = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            if (IsChecked)
            {
                g.FillRectangle(checkedBackBrush, this.ClientRectangle);
                // One is taken from the width and height because DrawRectangle strokes one pixel
                // past the given size; this keeps the border inside the control.
                g.DrawRectangle(checkedBorderPen, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            }

            else if (isMouseOn)
            {
                g.FillRectangle(hoverBackBrush, this.ClientRectangle);
                g.DrawRectangle(hoverBorderPen, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            }
            else
            {
                g.FillRectangle(normalBackBrush, this.ClientRectangle);
            }
            if (Image != null)
            {
                // The image is centred without scaling: a 16x16 image on a 32x32 button lands at
                // (8,8), and a larger image gets negative offsets and is clipped equally on both
                // sides.
                g.DrawImageUnscaled(Image, (this.ClientRectangle.Width - Image.Width) / 2, (this.ClientRectangle.Height - Image.Height) / 2);
            }
        }
        #endregion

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
