using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.BaseForms
{
    /// <summary>
    /// A borderless form whose whole look is a bitmap handed to UpdateLayeredWindow. Without
    /// per-pixel alpha windows (X11) the bitmap is painted over a transparency key colour, so its
    /// fully transparent pixels show what lies beneath.
    /// </summary>
    public class LayeredForm : BaseForm
    {
        private static readonly Color KeyColor = Color.FromArgb(255, 1, 254);

        private Bitmap layeredImage;

        public LayeredForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Makes the window transparent wherever the layered bitmap is.
        /// </summary>
        protected void SetTransparent()
        {
            BackColor = KeyColor;
            TransparencyKey = KeyColor;
        }

        /// <summary>
        /// Shows the 32bpp ARGB bitmap as the window's content; the caller keeps ownership.
        /// </summary>
        protected void UpdateLayeredWindow(Bitmap bitmap)
        {
            Bitmap old = layeredImage;
            layeredImage = new Bitmap(bitmap);
            old?.Dispose();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (layeredImage != null)
            {
                e.Graphics.DrawImage(layeredImage, 0, 0, layeredImage.Width, layeredImage.Height);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && layeredImage != null)
            {
                layeredImage.Dispose();
                layeredImage = null;
            }
            base.Dispose(disposing);
        }
    }
}
