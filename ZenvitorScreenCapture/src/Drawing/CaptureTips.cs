using System.Drawing;

namespace Zenvitor.ScreenCapture.Drawing
{
    /// <summary>
    /// The hint box of the capture overlays: the text on a dark box, centred on the screen part of
    /// Bounds that holds the given point, or with RightBottom just right of and below the point,
    /// kept inside Bounds.
    /// </summary>
    public class CaptureTips
    {
        public enum TextAlignment
        {
            Center,
            RightBottom
        }

        private static readonly Brush backBrush = new SolidBrush(Color.FromArgb(204, 51, 51, 51));
        private readonly string text;

        public Rectangle Bounds { get; set; }

        public TextAlignment TextAlign { get; set; }

        public CaptureTips(string text)
        {
            this.text = text;
        }

        public void Draw(Graphics graphics, Point point)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            int padding = DpiProcessor.GetScaledValue(12, ScaleXY.X);
            Size textSize = graphics.MeasureString(text, Fonts.Font12).ToSize();
            Rectangle rect = new Rectangle(Point.Empty, new Size(textSize.Width + padding * 2, textSize.Height + padding * 2));
            if (TextAlign == TextAlignment.RightBottom)
            {
                rect.Location = new Point(point.X + padding, point.Y + padding);
            }
            else
            {
                // The screen under the point, in the overlay's own coordinates.
                Rectangle screen = System.Windows.Forms.Screen.FromPoint(ScreenProcessor.ClientToAllScreen(point)).Bounds;
                screen = Rectangle.Intersect(ScreenProcessor.AllScreenToClient(screen), Bounds);
                rect.Location = new Point(screen.X + (screen.Width - rect.Width) / 2, screen.Y + (screen.Height - rect.Height) / 2);
            }
            rect.X = System.Math.Max(Bounds.Left, System.Math.Min(rect.X, Bounds.Right - rect.Width));
            rect.Y = System.Math.Max(Bounds.Top, System.Math.Min(rect.Y, Bounds.Bottom - rect.Height));
            graphics.FillRectangle(backBrush, rect);
            graphics.DrawString(text, Fonts.Font12, Brushes.White, rect, StrFormat.BothCentered);
        }
    }
}
