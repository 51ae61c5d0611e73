using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Horizontal slider of the quick-edit settings row: a track from MinValue to MaxValue with a
    /// round thumb at Value; clicking or dragging on it sets Value.
    /// </summary>
    public class QuickEditScrollbar : Control
    {
        private int minValue;
        private int maxValue = 100;
        private int value;
        private bool dragging;

        public event EventHandler ValueChanged;

        public QuickEditScrollbar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; Value = this.value; Invalidate(); }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; Value = this.value; Invalidate(); }
        }

        /// <summary>
        /// Kept inside MinValue..MaxValue; ValueChanged is raised only when the value changes.
        /// </summary>
        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minValue, Math.Min(Math.Max(minValue, maxValue), value));
                if (this.value != v)
                {
                    this.value = v;
                    Invalidate();
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private int ThumbSize => Math.Max(4, ClientSize.Height - 4);

        private int TrackLeft => ThumbSize / 2 + 1;

        private int TrackWidth => Math.Max(1, ClientSize.Width - ThumbSize - 2);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = ClientSize.Height / 2;
            using (Pen track = new Pen(Color.FromArgb(160, 160, 160), 2))
            {
                e.Graphics.DrawLine(track, TrackLeft, y, TrackLeft + TrackWidth, y);
            }
            int range = Math.Max(1, maxValue - minValue);
            int x = TrackLeft + (value - minValue) * TrackWidth / range;
            Rectangle thumb = new Rectangle(x - ThumbSize / 2, y - ThumbSize / 2, ThumbSize, ThumbSize);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillEllipse(Brushes.White, thumb);
            using (Pen border = new Pen(Color.FromArgb(0, 120, 215)))
            {
                e.Graphics.DrawEllipse(border, thumb);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                dragging = true;
                SetValueAt(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                SetValueAt(e.X);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        private void SetValueAt(int x)
        {
            int range = maxValue - minValue;
            Value = minValue + (int)Math.Round((double)(x - TrackLeft) * range / TrackWidth);
        }
    }
}
