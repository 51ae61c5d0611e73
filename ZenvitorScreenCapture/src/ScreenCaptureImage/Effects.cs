using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Zenvitor.ScreenCaptureImage
{
    /// <summary>
    /// An image operation of the editor. Apply returns a new image; offset is how far the new image's origin
    /// lies from the old one's (negative when the image grew to the left or top).
    /// </summary>
    public interface IEffect
    {
        Image Apply(Image sourceImage, out Point offset);
    }

    /// <summary>Base of the effects that keep the size: draws the source through an image attribute.</summary>
    public abstract class ColorMatrixEffect : IEffect
    {
        protected abstract ColorMatrix Matrix { get; }

        public Image Apply(Image sourceImage, out Point offset)
        {
            offset = Point.Empty;
            Bitmap result = ImageOperator.CreateEmptyBitmap(sourceImage.Width, sourceImage.Height, PixelFormat.Format32bppArgb, Color.Empty, sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
            using (Graphics graphics = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(Matrix);
                graphics.DrawImage(sourceImage, new Rectangle(0, 0, result.Width, result.Height), 0, 0, sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }

    public class GrayscaleEffect : ColorMatrixEffect
    {
        protected override ColorMatrix Matrix => new ColorMatrix(new[]
        {
            new[] { .3f, .3f, .3f, 0, 0 },
            new[] { .59f, .59f, .59f, 0, 0 },
            new[] { .11f, .11f, .11f, 0, 0 },
            new[] { 0f, 0, 0, 1, 0 },
            new[] { 0f, 0, 0, 0, 1 }
        });
    }

    public class InvertEffect : ColorMatrixEffect
    {
        protected override ColorMatrix Matrix => new ColorMatrix(new[]
        {
            new[] { -1f, 0, 0, 0, 0 },
            new[] { 0f, -1, 0, 0, 0 },
            new[] { 0f, 0, -1, 0, 0 },
            new[] { 0f, 0, 0, 1, 0 },
            new[] { 1f, 1, 1, 0, 1 }
        });
    }

    public class RotateEffect : IEffect
    {
        public RotateEffect(int angle)
        {
            Angle = angle;
        }

        /// <summary>Clockwise, in steps of 90 degrees.</summary>
        public int Angle { get; set; }

        public Image Apply(Image sourceImage, out Point offset)
        {
            offset = Point.Empty;
            Bitmap result = ImageOperator.Clone(sourceImage, PixelFormat.DontCare);
            switch (((Angle % 360) + 360) % 360)
            {
                case 90: result.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                case 180: result.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case 270: result.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
            }
            return result;
        }
    }

    public class FlipEffect : IEffect
    {
        public enum FlipEffectType { FlipHorizontal, FlipVertical }

        private readonly FlipEffectType type;

        public FlipEffect(FlipEffectType type)
        {
            this.type = type;
        }

        public Image Apply(Image sourceImage, out Point offset)
        {
            offset = Point.Empty;
            Bitmap result = ImageOperator.Clone(sourceImage, PixelFormat.Format32bppArgb);
            Rectangle all = new Rectangle(Point.Empty, result.Size);
            using (IFastBitmap source = FastBitmap.CreateCloneOf(result, all))
            using (IFastBitmap target = FastBitmap.Create(result, all))
            {
                for (int y = 0; y < source.Bottom; y++)
                {
                    for (int x = 0; x < source.Right; x++)
                    {
                        target.SetColorAt(type == FlipEffectType.FlipHorizontal ? source.Right - 1 - x : x, type == FlipEffectType.FlipVertical ? source.Bottom - 1 - y : y, source.GetColorAt(x, y));
                    }
                }
            }
            return result;
        }
    }

    public class ResizeEffect : IEffect
    {
        private readonly int width, height;
        private readonly bool maintainAspectRatio;

        public ResizeEffect(int width, int height, bool maintainAspectRatio)
        {
            this.width = width;
            this.height = height;
            this.maintainAspectRatio = maintainAspectRatio;
        }

        public Image Apply(Image sourceImage, out Point offset)
        {
            offset = Point.Empty;
            int w = width, h = height;
            if (maintainAspectRatio)
            {
                double k = Math.Min((double)width / sourceImage.Width, (double)height / sourceImage.Height);
                w = (int)Math.Round(sourceImage.Width * k);
                h = (int)Math.Round(sourceImage.Height * k);
            }
            Bitmap result = ImageOperator.CreateEmptyBitmap(Math.Max(w, 1), Math.Max(h, 1), sourceImage.PixelFormat, Color.Empty, sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(sourceImage, new Rectangle(0, 0, result.Width, result.Height));
            }
            return result;
        }
    }

    /// <summary>Adds the given margins around the image, filled with the background colour.</summary>
    public class ResizeCanvasEffect : IEffect
    {
        private readonly int left, right, top, bottom;

        public ResizeCanvasEffect(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public Color BackgroundColor { get; set; } = Color.Empty;

        public Image Apply(Image sourceImage, out Point offset)
        {
            offset = new Point(-left, -top);
            Bitmap result = ImageOperator.CreateEmptyBitmap(sourceImage.Width + left + right, sourceImage.Height + top + bottom, PixelFormat.Format32bppArgb, BackgroundColor, sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.DrawImage(sourceImage, new Rectangle(left, top, sourceImage.Width, sourceImage.Height));
            }
            return result;
        }
    }

    public class BorderEffect : IEffect
    {
        public Color Color { get; set; } = Color.Black;

        public int Width { get; set; } = 2;

        /// <summary>Grows the image by the border width on every side and frames it.</summary>
        public Image Apply(Image sourceImage, out Point offset)
        {
            int w = Math.Max(Width, 1);
            offset = new Point(-w, -w);
            Bitmap result = ImageOperator.CreateEmptyBitmap(sourceImage.Width + 2 * w, sourceImage.Height + 2 * w, PixelFormat.Format32bppArgb, Color, sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.DrawImage(sourceImage, new Rectangle(w, w, sourceImage.Width, sourceImage.Height));
            }
            return result;
        }
    }

    public class BlurEffect : IEffect
    {
        private readonly int range;

        public BlurEffect(int range)
        {
            this.range = range;
        }

        public Image Apply(Image sourceImage, out Point offset)
        {
            offset = Point.Empty;
            Bitmap result = ImageOperator.Clone(sourceImage, PixelFormat.Format32bppArgb);
            using (IFastBitmap fast = FastBitmap.Create(result, new Rectangle(Point.Empty, result.Size)))
            {
                FastBitmapOperator.ApplyBoxBlur(fast, range);
            }
            return result;
        }
    }

    public class PixelateEffect : IEffect
    {
        private readonly int pixelSize;

        public PixelateEffect(int pixelSize)
        {
            this.pixelSize = pixelSize;
        }

        public Image Apply(Image sourceImage, out Point offset)
        {
            offset = Point.Empty;
            Bitmap result = ImageOperator.Clone(sourceImage, PixelFormat.Format32bppArgb);
            Rectangle all = new Rectangle(Point.Empty, result.Size);
            using (IFastBitmap source = FastBitmap.CreateCloneOf(result, all))
            using (IFastBitmap target = FastBitmap.Create(result, all))
            {
                FastBitmap.MixColors(target, source, Math.Max(pixelSize, 1));
            }
            return result;
        }
    }

    /// <summary>Unsharp mask: the image plus amount times its difference from a blurred copy.</summary>
    public class SharpenEffect : IEffect
    {
        private readonly float amount;

        public SharpenEffect(float amount)
        {
            this.amount = amount;
        }

        public Image Apply(Image sourceImage, out Point offset)
        {
            offset = Point.Empty;
            Bitmap result = ImageOperator.Clone(sourceImage, PixelFormat.Format32bppArgb);
            Rectangle all = new Rectangle(Point.Empty, result.Size);
            using (IFastBitmap blurred = FastBitmap.CreateCloneOf(result, all))
            using (IFastBitmap target = FastBitmap.Create(result, all))
            {
                FastBitmapOperator.ApplyBoxBlur(blurred, 3);
                for (int y = target.Top; y < target.Bottom; y++)
                {
                    for (int x = target.Left; x < target.Right; x++)
                    {
                        Color c = target.GetColorAt(x, y), b = blurred.GetColorAt(x, y);
                        target.SetColorAt(x, y, Color.FromArgb(c.A, Clamp(c.R + amount * (c.R - b.R)), Clamp(c.G + amount * (c.G - b.G)), Clamp(c.B + amount * (c.B - b.B))));
                    }
                }
            }
            return result;
        }

        private static int Clamp(float v)
        {
            return (int)Math.Max(0, Math.Min(255, Math.Round(v)));
        }
    }

    /// <summary>A soft shadow below and right of the image; the image grows by the shadow on every side.</summary>
    public class DropShadowEffect : IEffect
    {
        public int ShadowSize { get; set; } = 7;

        public Point ShadowOffset { get; set; } = new Point(4, 4);

        public float Darkness { get; set; } = 0.6f;

        public Image Apply(Image sourceImage, out Point offset)
        {
            int s = ShadowSize;
            offset = new Point(-s, -s);
            Bitmap result = ImageOperator.CreateEmptyBitmap(sourceImage.Width + 2 * s + ShadowOffset.X, sourceImage.Height + 2 * s + ShadowOffset.Y, PixelFormat.Format32bppArgb, Color.Empty, sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
            using (Bitmap shadow = ImageOperator.CreateEmptyBitmap(result.Width, result.Height, PixelFormat.Format32bppArgb, Color.Empty, 0, 0))
            {
                using (Graphics graphics = Graphics.FromImage(shadow))
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    ColorMatrix black = new ColorMatrix(new[]
                    {
                        new[] { 0f, 0, 0, 0, 0 }, new[] { 0f, 0, 0, 0, 0 }, new[] { 0f, 0, 0, 0, 0 },
                        new[] { 0f, 0, 0, Darkness, 0 }, new[] { 0f, 0, 0, 0, 1 }
                    });
                    attributes.SetColorMatrix(black);
                    graphics.DrawImage(sourceImage, new Rectangle(s + ShadowOffset.X, s + ShadowOffset.Y, sourceImage.Width, sourceImage.Height), 0, 0, sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel, attributes);
                }
                using (IFastBitmap fast = FastBitmap.Create(shadow, new Rectangle(Point.Empty, shadow.Size)))
                {
                    FastBitmapOperator.ApplyBoxBlur(fast, s);
                }
                using (Graphics graphics = Graphics.FromImage(result))
                {
                    graphics.DrawImageUnscaled(shadow, 0, 0);
                    graphics.DrawImage(sourceImage, new Rectangle(s, s, sourceImage.Width, sourceImage.Height));
                }
            }
            return result;
        }
    }

    /// <summary>Cuts the image's edges into random teeth, leaving transparency outside them.</summary>
    public class TornEdgeEffect : IEffect
    {
        public int ToothHeight { get; set; } = 12;

        public int HorizontalToothRange { get; set; } = 20;

        public int VerticalToothRange { get; set; } = 20;

        public Image Apply(Image sourceImage, out Point offset)
        {
            offset = Point.Empty;
            int w = sourceImage.Width, h = sourceImage.Height, t = Math.Min(ToothHeight, Math.Min(w, h) / 4);
            Random random = new Random();
            List<PointF> points = new List<PointF>();
            for (int x = 0; x < w; x += HorizontalToothRange)
            {
                points.Add(new PointF(x, random.Next(0, t + 1)));
            }
            for (int y = 0; y < h; y += VerticalToothRange)
            {
                points.Add(new PointF(w - random.Next(0, t + 1), y));
            }
            for (int x = w; x > 0; x -= HorizontalToothRange)
            {
                points.Add(new PointF(x, h - random.Next(0, t + 1)));
            }
            for (int y = h; y > 0; y -= VerticalToothRange)
            {
                points.Add(new PointF(random.Next(0, t + 1), y));
            }
            Bitmap result = ImageOperator.CreateEmptyBitmap(w, h, PixelFormat.Format32bppArgb, Color.Transparent, sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
            using (Graphics graphics = Graphics.FromImage(result))
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(points.ToArray());
                graphics.SetClip(path);
                graphics.DrawImage(sourceImage, new Rectangle(0, 0, w, h));
            }
            return result;
        }
    }
}
