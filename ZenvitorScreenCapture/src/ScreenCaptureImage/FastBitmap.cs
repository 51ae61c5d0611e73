using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// Direct pixel access to an area of a bitmap. Coordinates are relative to the area: Left and Top are 0.
    /// </summary>
    public interface IFastBitmap : IDisposable
    {
        int Left { get; }
        int Top { get; }
        int Right { get; }
        int Bottom { get; }
        Color GetColorAt(int x, int y);
        void GetColorAt(int x, int y, byte[] color);
        void SetColorAt(int x, int y, Color color);
        void SetColorAt(int x, int y, byte[] color);
        void DrawTo(Graphics graphics, Rectangle destinationRect);
        void DrawTo(Graphics graphics, Point destination);
    }

    /// <summary>
    /// IFastBitmap over a 32 bpp ARGB copy of the area; changes are written back to the bitmap on Dispose
    /// when the area was taken with Create, and stay in the copy with CreateCloneOf.
    /// </summary>
    public class FastBitmap : IFastBitmap
    {
        private readonly Bitmap target;
        private readonly Rectangle area;
        private readonly int[] pixels;
        private readonly bool writeBack;

        private FastBitmap(Bitmap source, Rectangle area, bool writeBack)
        {
            this.area = Rectangle.Intersect(area, new Rectangle(Point.Empty, source.Size));
            target = source;
            this.writeBack = writeBack;
            pixels = new int[Math.Max(this.area.Width * this.area.Height, 0)];
            if (pixels.Length == 0)
            {
                return;
            }
            using (Bitmap copy = new Bitmap(this.area.Width, this.area.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics graphics = Graphics.FromImage(copy))
                {
                    graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    graphics.DrawImage(source, new Rectangle(0, 0, this.area.Width, this.area.Height), this.area, GraphicsUnit.Pixel);
                }
                BitmapData data = copy.LockBits(new Rectangle(0, 0, this.area.Width, this.area.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    for (int y = 0; y < this.area.Height; y++)
                    {
                        Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * this.area.Width, this.area.Width);
                    }
                }
                finally
                {
                    copy.UnlockBits(data);
                }
            }
        }

        /// <summary>The area of the bitmap itself: Dispose writes the pixels back.</summary>
        public static IFastBitmap Create(Bitmap source, Rectangle area)
        {
            return new FastBitmap(source, area, true);
        }

        public static IFastBitmap CreateCloneOf(Bitmap source, Rectangle area)
        {
            return new FastBitmap(source, area, false);
        }

        /// <summary>
        /// Pixelates: every block of blockSize x blockSize pixels of target gets the average colour of that
        /// block in source.
        /// </summary>
        public static void MixColors(IFastBitmap target, IFastBitmap source, int blockSize)
        {
            for (int y = source.Top; y < source.Bottom; y += blockSize)
            {
                for (int x = source.Left; x < source.Right; x += blockSize)
                {
                    int a = 0, r = 0, g = 0, b = 0, n = 0;
                    int maxY = Math.Min(y + blockSize, source.Bottom), maxX = Math.Min(x + blockSize, source.Right);
                    for (int yy = y; yy < maxY; yy++)
                    {
                        for (int xx = x; xx < maxX; xx++)
                        {
                            Color c = source.GetColorAt(xx, yy);
                            a += c.A; r += c.R; g += c.G; b += c.B; n++;
                        }
                    }
                    Color mixed = Color.FromArgb(a / n, r / n, g / n, b / n);
                    for (int yy = y; yy < maxY; yy++)
                    {
                        for (int xx = x; xx < maxX; xx++)
                        {
                            target.SetColorAt(xx, yy, mixed);
                        }
                    }
                }
            }
        }

        public int Left => 0;
        public int Top => 0;
        public int Right => area.Width;
        public int Bottom => area.Height;

        private int Index(int x, int y)
        {
            return y * area.Width + x;
        }

        public Color GetColorAt(int x, int y)
        {
            return Color.FromArgb(pixels[Index(x, y)]);
        }

        /// <summary>Fills color with A, R, G, B.</summary>
        public void GetColorAt(int x, int y, byte[] color)
        {
            Color c = GetColorAt(x, y);
            color[0] = c.A; color[1] = c.R; color[2] = c.G; color[3] = c.B;
        }

        public void SetColorAt(int x, int y, Color color)
        {
            pixels[Index(x, y)] = color.ToArgb();
        }

        public void SetColorAt(int x, int y, byte[] color)
        {
            SetColorAt(x, y, Color.FromArgb(color[0], color[1], color[2], color[3]));
        }

        private Bitmap ToBitmap()
        {
            Bitmap bitmap = new Bitmap(Math.Max(area.Width, 1), Math.Max(area.Height, 1), PixelFormat.Format32bppArgb);
            if (pixels.Length > 0)
            {
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, area.Width, area.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                try
                {
                    for (int y = 0; y < area.Height; y++)
                    {
                        Marshal.Copy(pixels, y * area.Width, data.Scan0 + y * data.Stride, area.Width);
                    }
                }
                finally
                {
                    bitmap.UnlockBits(data);
                }
            }
            return bitmap;
        }

        public void DrawTo(Graphics graphics, Rectangle destinationRect)
        {
            if (pixels.Length == 0)
            {
                return;
            }
            using (Bitmap bitmap = ToBitmap())
            {
                graphics.DrawImage(bitmap, destinationRect, new Rectangle(0, 0, area.Width, area.Height), GraphicsUnit.Pixel);
            }
        }

        public void DrawTo(Graphics graphics, Point destination)
        {
            DrawTo(graphics, new Rectangle(destination, area.Size));
        }

        public void Dispose()
        {
            if (writeBack && pixels.Length > 0)
            {
                using (Bitmap bitmap = ToBitmap())
                using (Graphics graphics = Graphics.FromImage(target))
                {
                    graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    graphics.DrawImage(bitmap, area, new Rectangle(0, 0, area.Width, area.Height), GraphicsUnit.Pixel);
                }
            }
        }
    }

    public static class FastBitmapOperator
    {
        /// <summary>
        /// A box blur of the given radius, horizontal then vertical, in place.
        /// </summary>
        public static void ApplyBoxBlur(IFastBitmap fastBitmap, int range)
        {
            int half = Math.Max(range / 2, 1);
            BlurPass(fastBitmap, half, true);
            BlurPass(fastBitmap, half, false);
        }

        private static void BlurPass(IFastBitmap bmp, int half, bool horizontal)
        {
            int outer0 = horizontal ? bmp.Top : bmp.Left, outer1 = horizontal ? bmp.Bottom : bmp.Right;
            int inner0 = horizontal ? bmp.Left : bmp.Top, inner1 = horizontal ? bmp.Right : bmp.Bottom;
            Color[] line = new Color[inner1 - inner0];
            for (int o = outer0; o < outer1; o++)
            {
                for (int i = inner0; i < inner1; i++)
                {
                    line[i - inner0] = horizontal ? bmp.GetColorAt(i, o) : bmp.GetColorAt(o, i);
                }
                for (int i = 0; i < line.Length; i++)
                {
                    int a = 0, r = 0, g = 0, b = 0, n = 0;
                    for (int k = Math.Max(0, i - half); k <= Math.Min(line.Length - 1, i + half); k++)
                    {
                        a += line[k].A; r += line[k].R; g += line[k].G; b += line[k].B; n++;
                    }
                    Color c = Color.FromArgb(a / n, r / n, g / n, b / n);
                    if (horizontal)
                    {
                        bmp.SetColorAt(inner0 + i, o, c);
                    }
                    else
                    {
                        bmp.SetColorAt(o, inner0 + i, c);
                    }
                }
            }
        }
    }
}
