using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture.BaseForms
{
    /// <summary>
    /// A borderless form whose whole look is a 32bpp ARGB bitmap handed to UpdateLayeredWindow:
    /// the window is shaped (SetWindowRgn) to the bitmap's pixels that are not fully transparent,
    /// so everything else shows what lies beneath and lets clicks through.
    /// </summary>
    public class LayeredForm : BaseForm
    {
        private Bitmap layeredImage;

        public LayeredForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Makes the window see-through until a bitmap is shown.
        /// </summary>
        protected void SetTransparent()
        {
            SetShape(new Region(Rectangle.Empty));
        }

        /// <summary>
        /// Shows the bitmap as the window's content; the caller keeps ownership.
        /// </summary>
        protected void UpdateLayeredWindow(Bitmap bitmap)
        {
            Bitmap old = layeredImage;
            layeredImage = new Bitmap(bitmap);
            old?.Dispose();
            SetShape(GetOpaqueRegion(layeredImage));
            Invalidate();
        }

        private void SetShape(Region region)
        {
            using (region)
            using (Graphics g = CreateGraphics())
            {
                User32.SetWindowRgn(Handle, region.GetHrgn(g), true);
            }
        }

        /// <summary>
        /// The pixels with any alpha, as one rectangle per run of such pixels in each row.
        /// </summary>
        private static Region GetOpaqueRegion(Bitmap bitmap)
        {
            List<Rectangle> runs = new List<Rectangle>();
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                int[] row = new int[bitmap.Width];
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    int start = -1;
                    for (int x = 0; x <= row.Length; x++)
                    {
                        bool opaque = x < row.Length && (row[x] >> 24) != 0;
                        if (opaque && start < 0)
                        {
                            start = x;
                        }
                        else if (!opaque && start >= 0)
                        {
                            runs.Add(new Rectangle(start, y, x - start, 1));
                            start = -1;
                        }
                    }
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            if (runs.Count == 0)
            {
                return new Region(Rectangle.Empty);
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddRectangles(runs.ToArray());
                return new Region(path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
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
