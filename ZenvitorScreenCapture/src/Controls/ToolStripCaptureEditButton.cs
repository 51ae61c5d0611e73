/*
 * Tool strip button that paints one of three caller-supplied images, chosen by mouse and checked
 * state, stretched over the whole button. Entering and leaving the button switch between Normal
 * and Hover, and checking it holds the Down state. Unchecking returns to Hover or Normal,
 * depending on whether the pointer is still over the button. When the current state's image is
 * null the regular Image is used, and if that is also null the default button painting runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace Zenvitor.ScreenCapture.Controls
{
    public class ToolStripCaptureEditButton : ToolStripButton
    {
        private enum DrawState
        {
            Normal,
            Hover,
            Down
        }

        public Image NormalImage
        {
            get;
            set;
        }

        public Image HoverImage
        {
            get;
            set;
        }

        public Image DownImage
        {
            get;
            set;
        }

        /// <summary>
        /// Current visual state. It starts as Normal, the enum's default value, so NormalImage is
        /// painted until the mouse or Checked changes it.
        /// </summary>
        private DrawState drawState;

        /// <summary>
        /// Tracked separately from drawState so that unchecking can tell whether to return to Hover
        /// or Normal.
        /// </summary>
        private bool mouseIsIn = false;

        private System.ComponentModel.IContainer components;

        public ToolStripCaptureEditButton()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image img = GetDrawingImage();
            if (img != null)
            {
                // The image is stretched to fill the full button bounds, whatever its own size.
                e.Graphics.DrawImage(img, new Rectangle(0, 0, Width, Height));
            }
            else
            {
                base.OnPaint(e);
            }
        }


        private Image GetDrawingImage()
        {
            Image imgToDraw = null;
            if (drawState == DrawState.Normal)
            {
                imgToDraw = NormalImage;
            }
            else if (drawState == DrawState.Hover)
            {
                imgToDraw = HoverImage;
            }
            else
            {
                imgToDraw = DownImage;
            }

            if (imgToDraw == null)
            {
                imgToDraw = this.Image;
            }

            return imgToDraw;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseIsIn = true;
            base.OnMouseEnter(e);

            // While the button is checked the Down state is kept, so hovering does not replace it.
            if (Checked == false)
            {
                drawState = DrawState.Hover;
            }
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseIsIn = false;
            base.OnMouseLeave(e);

            if (Checked == false)
            {
                drawState = DrawState.Normal;
            }

            Invalidate();
        }

        /// <summary>
        /// The base call comes first, so Checked already holds the new value when the state is
        /// chosen.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            if (Checked == true)
            {
                drawState = DrawState.Down;
            }
            else
            {
                if (mouseIsIn == true)
                {
                    drawState = DrawState.Hover;
                }
                else
                {
                    drawState = DrawState.Normal;
                }
            }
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
        }
    }
}
