using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor.ScreenCaptureImage
{
    public static class GuiRectangle
    {
        /// <summary>
        /// A rectangle with positive width and height, whichever corner the drag started from.
        /// </summary>
        public static Rectangle GetGuiRectangle(int left, int top, int width, int height)
        {
            Rectangle rect = new Rectangle(left, top, width, height);
            if (rect.Width < 0)
            {
                rect.X += rect.Width;
                rect.Width = -rect.Width;
            }
            if (rect.Height < 0)
            {
                rect.Y += rect.Height;
                rect.Height = -rect.Height;
            }
            return rect;
        }
    }

    public static class RoundedRectangle
    {
        public static GraphicsPath Create2(int x, int y, int width, int height, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(radius * 2, Math.Min(width, height));
            if (d <= 0)
            {
                path.AddRectangle(new Rectangle(x, y, width, height));
                return path;
            }
            path.AddArc(x, y, d, d, 180, 90);
            path.AddArc(x + width - d, y, d, d, 270, 90);
            path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
            path.AddArc(x, y + height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>
    /// Steps a rectangle from its current value to a destination over a number of frames.
    /// </summary>
    public class RectangleAnimator
    {
        private Rectangle first;
        private int frames;
        private int frame;
        private readonly EasingType easingType;
        private readonly EasingMode easingMode;

        public RectangleAnimator(Rectangle from, Rectangle to, int frames, EasingType easingType, EasingMode easingMode)
        {
            first = from;
            Current = from;
            Final = to;
            this.frames = Math.Max(frames, 1);
            this.easingType = easingType;
            this.easingMode = easingMode;
        }

        public Rectangle Current { get; private set; }

        public Rectangle Final { get; private set; }

        public bool HasNext => frame < frames;

        public void ChangeDestination(Rectangle to)
        {
            ChangeDestination(to, frames);
        }

        public void ChangeDestination(Rectangle to, int frames)
        {
            first = Current;
            Final = to;
            this.frames = Math.Max(frames, 1);
            frame = 0;
        }

        public Rectangle Next()
        {
            if (HasNext)
            {
                frame++;
                double k = Ease((double)frame / frames);
                Current = new Rectangle(
                    first.X + (int)Math.Round((Final.X - first.X) * k),
                    first.Y + (int)Math.Round((Final.Y - first.Y) * k),
                    first.Width + (int)Math.Round((Final.Width - first.Width) * k),
                    first.Height + (int)Math.Round((Final.Height - first.Height) * k));
            }
            return Current;
        }

        private double Ease(double t)
        {
            switch (easingMode)
            {
                case EasingMode.EaseIn:
                    return EaseIn(t);
                case EasingMode.EaseOut:
                    return 1 - EaseIn(1 - t);
                default:
                    return t < 0.5 ? EaseIn(t * 2) / 2 : 1 - EaseIn((1 - t) * 2) / 2;
            }
        }

        private double EaseIn(double t)
        {
            switch (easingType)
            {
                case EasingType.Quadratic:
                    return t * t;
                case EasingType.Cubic:
                    return t * t * t;
                case EasingType.Sine:
                    return 1 - Math.Cos(t * Math.PI / 2);
                default:
                    return t;
            }
        }
    }

    /// <summary>
    /// Paints the selected part of the captured image, with its frame, on a capture form.
    /// </summary>
    public class CaptureRectangle
    {
        private static readonly Pen framePen = new Pen(Color.FromArgb(0, 174, 255), 1);

        public Image SourceImage { get; set; }

        public void Draw(Graphics graphics, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            if (SourceImage != null)
            {
                graphics.DrawImage(SourceImage, rect, rect, GraphicsUnit.Pixel);
            }
            graphics.DrawRectangle(framePen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
        }
    }

    public static class Config
    {
        /// <summary>The library's log file, in the log folder the program names for its libraries.</summary>
        public static string LogFile => System.IO.Path.Combine(Environment.GetEnvironmentVariable("ScreenCaptureUserAppDataPath") ?? "", "log", "Zenvitor.ScreenCaptureImage.log");

        /// <summary>
        /// Width of the free-hand highlighter stroke.
        /// </summary>
        public static readonly float editHightlightBrushWidth = 20f;
    }
}
