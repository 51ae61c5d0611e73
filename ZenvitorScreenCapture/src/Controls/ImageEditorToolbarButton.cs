/*
 * A flat toolbar button for an image editor. It paints its own background and border from the
 * mouse and checked state, then draws its image at a fixed, DPI-scaled offset. The mouse enter,
 * leave, down and up handlers each set one flag and invalidate. OnPaint then picks the look:
 * pressed first, then checked, then hover. Setting Image also builds a grayscale copy that is
 * drawn while the control is disabled. With CheckOnClick set, each click toggles the checked
 * state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.WinAPI;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;

namespace Zenvitor.ScreenCapture.Controls
{
    #region ImageEditorToolbarButton
    public class ImageEditorToolbarButton : PictureBox
    {
        private bool mouseIsOn;
        private bool mouseIsDown;
        private Image image;
        private Image disabledImage;
        private bool checkOnClick;
        private bool isChecked;
        private IContainer components;
        /// <summary>
        /// Top-left corner of the drawn image inside the button: 7 logical pixels on each axis,
        /// scaled for DPI once when the instance is created.
        /// </summary>
        public Point imgLocation = new Point(DpiProcessor.GetScaledValue(7, ScaleXY.X), DpiProcessor.GetScaledValue(7, ScaleXY.Y));

        /// <summary>
        /// Static, so all buttons share these. Hover and checked use the same light fill and
        /// border; pressed uses the darker pair.
        /// </summary>
        private static Brush hoverBackBrush = new SolidBrush(Color.FromArgb(235, 242, 255));
        private static Brush downBackBrush = new SolidBrush(Color.FromArgb(182, 220, 244));
        private static Pen hoverBorderPen = new Pen(Color.FromArgb(135, 182, 225));
        private static Pen downBorderPen = new Pen(Color.FromArgb(82, 140, 191));

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool CheckOnClick
        {
            get { return checkOnClick; }
            set { checkOnClick = value; }
        }

        public string OutterName { get; set; }

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Logical size of the drawn image, 20x20 by default; OnPaint scales it for DPI each time
        /// it draws.
        /// </summary>
        public Size ImageSize { get; set; } = new Size(20, 20);

        public ImageEditorToolbarButton()
        {
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint sends all drawing through OnPaint, which does
            // not call the PictureBox base painting. Double buffering keeps the frequent hover and
            // press repaints from flickering.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// Shadows PictureBox.Image with a private field, so the base control never receives this
        /// image. The setter disposes the old grayscale copy, then builds a new one through
        /// ImageOperator.ApplyEffect, or clears it when the image is null.
        /// </summary>
        public Image Image
        {
            get { return this.image; }
            set
            {
                if (this.image != value)
                {
                    this.image = value;
                    disabledImage?.Dispose();
                    // Invalidate only queues a repaint, so the grayscale copy built below is ready
                    // by the time OnPaint runs.
                    Invalidate();
                    if (image != null)
                    {
                        disabledImage = ImageOperator.ApplyEffect(image, new GrayscaleEffect());
                    }
                    else
                    {
                        disabledImage = null;
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            // Only one background state is drawn: pressed wins over checked, and checked over
            // hover. With none set, no fill or border is added.
            if (mouseIsDown)
            {
                g.FillRectangle(downBackBrush, ClientRectangle);
                // Width - 1 and Height - 1 keep the one-pixel border's right and bottom edges
                // inside the control. For example, a 34x34 button gets a border from (0,0) to
                // (33,33).
                Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
                g.DrawRectangle(downBorderPen, rect);
            }
            else if (isChecked)
            {
                g.FillRectangle(hoverBackBrush, ClientRectangle);
                Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
                g.DrawRectangle(hoverBorderPen, rect);
            }
            else if (mouseIsOn)
            {
                g.FillRectangle(hoverBackBrush, ClientRectangle);
                Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
                g.DrawRectangle(hoverBorderPen, rect);
            }

            // Disabled buttons draw the grayscale copy. If Image was never set, both are null and
            // only the background state is drawn.
            Image img = Enabled ? image : disabledImage;

            if (null != img)
            {
                Rectangle rect = new Rectangle(imgLocation, DpiProcessor.GetScaledSize(ImageSize));
                g.DrawImage(img, rect);
            }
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

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (CheckOnClick)
            {
                // Changes the backing field directly, so the IsChecked setter's change test and
                // its Invalidate do not run here.
                isChecked = !isChecked;
            }
        }

        /// <summary>
        /// Disposes the grayscale copy this button built, but not Image, which the caller supplied.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                disabledImage?.Dispose();
                disabledImage = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
    #endregion
}
