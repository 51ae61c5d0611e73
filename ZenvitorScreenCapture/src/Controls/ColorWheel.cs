using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Hue and saturation wheel of the colour palette: the angle is the hue, the distance from the
    /// centre the saturation. Clicking or dragging picks a colour and keeps its value.
    /// </summary>
    public class ColorWheel : Control
    {
        private HsvColor hsv = new HsvColor(0, 0, 100);
        private Color color = Color.White;
        private Bitmap wheel;

        public event EventHandler ColorChanged;

        public ColorWheel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color Color
        {
            get { return color; }
            set
            {
                if (color.ToArgb() == value.ToArgb())
                    return;
                color = value;
                hsv = HsvColor.FromColor(value);
                OnColorChanged();
            }
        }

        public HsvColor HsvColor
        {
            get { return hsv; }
            set
            {
                hsv = value;
                color = value.ToColor();
                OnColorChanged();
            }
        }

        private void OnColorChanged()
        {
            Invalidate();
            ColorChanged?.Invoke(this, EventArgs.Empty);
        }

        private Rectangle WheelBounds
        {
            get
            {
                int d = Math.Min(ClientSize.Width, ClientSize.Height) - 8;
                return new Rectangle((ClientSize.Width - d) / 2, (ClientSize.Height - d) / 2, Math.Max(d, 1), Math.Max(d, 1));
            }
        }

        private Bitmap CreateWheel(Rectangle r)
        {
            var bmp = new Bitmap(r.Width, r.Height, PixelFormat.Format32bppArgb);
            var pixels = new int[r.Width * r.Height];
            double radius = r.Width / 2.0;
            for (int y = 0; y < r.Height; y++)
            {
                for (int x = 0; x < r.Width; x++)
                {
                    double dx = x - radius, dy = radius - y;
                    double dist = Math.Sqrt(dx * dx + dy * dy);
                    if (dist > radius)
                        continue;
                    int hue = (int)((Math.Atan2(dy, dx) * 180 / Math.PI + 360) % 360);
                    pixels[y * r.Width + x] = new HsvColor(hue, (int)(dist / radius * 100), 100).ToColor().ToArgb();
                }
            }
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, r.Width, r.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < r.Height; y++)
                Marshal.Copy(pixels, y * r.Width, data.Scan0 + y * data.Stride, r.Width);
            bmp.UnlockBits(data);
            return bmp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = WheelBounds;
            if (wheel == null || wheel.Width != r.Width)
            {
                wheel?.Dispose();
                wheel = CreateWheel(r);
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawImageUnscaled(wheel, r.Location);
            e.Graphics.DrawEllipse(Pens.Gray, r);

            double radius = r.Width / 2.0, angle = hsv.Hue * Math.PI / 180, dist = radius * hsv.Saturation / 100;
            var mark = new Point((int)(r.X + radius + Math.Cos(angle) * dist), (int)(r.Y + radius - Math.Sin(angle) * dist));
            e.Graphics.DrawEllipse(Pens.White, mark.X - 5, mark.Y - 5, 10, 10);
            e.Graphics.DrawEllipse(Pens.Black, mark.X - 6, mark.Y - 6, 12, 12);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                PickAt(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                PickAt(e.Location);
        }

        private void PickAt(Point p)
        {
            Rectangle r = WheelBounds;
            double radius = r.Width / 2.0, dx = p.X - r.X - radius, dy = r.Y + radius - p.Y;
            int hue = (int)((Math.Atan2(dy, dx) * 180 / Math.PI + 360) % 360);
            int sat = (int)Math.Min(100, Math.Sqrt(dx * dx + dy * dy) / radius * 100);
            HsvColor = new HsvColor(hue, sat, hsv.Value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                wheel?.Dispose();
            base.Dispose(disposing);
        }
    }
}
