using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A horizontal bar from 0 to MaxValue painted with a gradient, with a marker at Value; clicking
    /// or dragging sets Value.
    /// </summary>
    public class ColorGradient : Control
    {
        private int maxValue = 100;
        private int value;
        private Color[] colors = { Color.Black, Color.White };

        public event EventHandler ValueChanged;

        public ColorGradient()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = Math.Max(1, value); Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(0, Math.Min(maxValue, value));
                if (this.value == v)
                    return;
                this.value = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SetMinMaxColor(Color min, Color max)
        {
            SetCustomGradient(new[] { min, max });
        }

        public void SetCustomGradient(Color[] gradient)
        {
            colors = gradient;
            Invalidate();
        }

        private Rectangle BarBounds
        {
            get { return new Rectangle(4, 3, Math.Max(1, ClientSize.Width - 8), Math.Max(1, ClientSize.Height - 6)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = BarBounds;
            using (var brush = new LinearGradientBrush(new Rectangle(bar.X - 1, bar.Y, bar.Width + 2, bar.Height), Color.Black, Color.White, LinearGradientMode.Horizontal))
            {
                var blend = new ColorBlend(colors.Length);
                for (int i = 0; i < colors.Length; i++)
                {
                    blend.Colors[i] = colors[i];
                    blend.Positions[i] = colors.Length == 1 ? 0 : (float)i / (colors.Length - 1);
                }
                brush.InterpolationColors = blend;
                e.Graphics.FillRectangle(brush, bar);
            }
            e.Graphics.DrawRectangle(Pens.Gray, bar);

            int x = bar.X + bar.Width * value / maxValue;
            e.Graphics.FillPolygon(Brushes.Black, new[] { new Point(x - 4, 0), new Point(x + 4, 0), new Point(x, 5) });
            e.Graphics.FillPolygon(Brushes.Black, new[] { new Point(x - 4, ClientSize.Height), new Point(x + 4, ClientSize.Height), new Point(x, ClientSize.Height - 5) });
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                SetValueAt(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                SetValueAt(e.X);
        }

        private void SetValueAt(int x)
        {
            Rectangle bar = BarBounds;
            Value = (int)Math.Round((double)(x - bar.X) * maxValue / bar.Width);
        }
    }
}
