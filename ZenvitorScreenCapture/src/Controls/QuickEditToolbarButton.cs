using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Button of the quick-edit toolbars, painted from three images (normal, hover, down). A
    /// checkable button toggles Checked on each click before the Click handlers run, and shows the
    /// down image while checked; with DisableAutoUncheck a click only checks it, as in a radio group.
    /// </summary>
    public class QuickEditToolbarButton : Control
    {
        private Image normalImage, hoverImage, downImage;
        private bool mouseIsOn, mouseIsDown, isChecked;
        private string toolTipText = "";
        private ToolTip toolTip;

        /// <summary>
        /// Size the image is drawn at, centred; an empty size stretches it over the button.
        /// </summary>
        public Size imageSize = Size.Empty;

        public event EventHandler CheckedChanged;

        public QuickEditToolbarButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool Checkable { get; set; }

        public bool DisableAutoUncheck { get; set; }

        public bool ShowSubArrow { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    Invalidate();
                    CheckedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value ?? "";
                if (toolTip == null && toolTipText.Length > 0)
                {
                    toolTip = new ToolTip();
                }
                toolTip?.SetToolTip(this, toolTipText);
            }
        }

        public void SetImages(Image normal, Image hover, Image down)
        {
            normalImage = normal;
            hoverImage = hover;
            downImage = down;
            Invalidate();
        }

        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            if (Checkable && !(DisableAutoUncheck && Checked))
            {
                Checked = !Checked;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image img = (mouseIsDown || isChecked) ? downImage : mouseIsOn ? hoverImage : normalImage;
            img = img ?? normalImage;
            if (img != null)
            {
                Rectangle rect = ClientRectangle;
                if (!imageSize.IsEmpty)
                {
                    rect = new Rectangle((Width - imageSize.Width) / 2, (Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
                }
                e.Graphics.DrawImage(img, rect);
            }
            if (ShowSubArrow)
            {
                // A small down-pointing triangle in the lower right corner marks a button that
                // switches between options.
                int s = Math.Max(3, Width / 8);
                Point[] arrow = { new Point(Width - 2 * s - 2, Height - s - 3), new Point(Width - 2, Height - s - 3), new Point(Width - s - 2, Height - 3) };
                e.Graphics.FillPolygon(Brushes.DimGray, arrow);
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
            mouseIsDown = e.Button == MouseButtons.Left;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseIsDown = false;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
