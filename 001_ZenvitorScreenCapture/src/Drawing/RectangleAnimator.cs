using System;
using System.Drawing;

namespace Zenvitor.ScreenCaptureImage
{
    public enum EasingType
    {
        Sine,
        Quadratic
    }

    public enum EasingMode
    {
        EaseIn,
        EaseOut
    }

    /// <summary>
    /// Moves a rectangle from one place and size to another in a number of frames, eased; the
    /// capture forms step it on their timer and draw Current.
    /// </summary>
    public class RectangleAnimator
    {
        private Rectangle first;
        private Rectangle last;
        private Rectangle current;
        private int frames;
        private int frame;
        private readonly EasingType type;
        private readonly EasingMode mode;

        public RectangleAnimator(Rectangle first, Rectangle last, int frames, EasingType type, EasingMode mode)
        {
            this.first = current = first;
            this.last = last;
            this.frames = Math.Max(1, frames);
            this.type = type;
            this.mode = mode;
        }

        public Rectangle Current { get { return current; } }

        public Rectangle Final { get { return last; } }

        public bool HasNext { get { return frame < frames; } }

        public Rectangle Next()
        {
            if (HasNext)
            {
                frame++;
                double t = Ease((double)frame / frames);
                current = new Rectangle(
                    first.X + (int)Math.Round((last.X - first.X) * t),
                    first.Y + (int)Math.Round((last.Y - first.Y) * t),
                    first.Width + (int)Math.Round((last.Width - first.Width) * t),
                    first.Height + (int)Math.Round((last.Height - first.Height) * t));
            }
            return current;
        }

        /// <summary>
        /// Starts a new move from where the rectangle is now; the frame count stays unless given.
        /// </summary>
        public void ChangeDestination(Rectangle destination, int frames = 0)
        {
            first = current;
            last = destination;
            if (frames > 0)
                this.frames = frames;
            frame = 0;
        }

        private double Ease(double t)
        {
            if (mode == EasingMode.EaseOut)
                return 1 - EaseIn(1 - t);
            return EaseIn(t);
        }

        private double EaseIn(double t)
        {
            return type == EasingType.Sine ? 1 - Math.Cos(t * Math.PI / 2) : t * t;
        }
    }
}
