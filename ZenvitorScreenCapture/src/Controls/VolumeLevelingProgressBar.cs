using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A row of Count bars. The live level (RealtimeVolumeValue) lights the bars from the left; the
    /// setting (SettingVolumeValue), which a click or drag picks, colours the bars up to it. Both
    /// values run from 0 to 1.
    /// </summary>
    public class VolumeLevelingProgressBar : Control
    {
        private static readonly Color LevelColor = Color.FromArgb(76, 196, 23);
        private static readonly Color SettingColor = Color.FromArgb(0, 120, 215);
        private static readonly Color RestColor = Color.FromArgb(210, 210, 210);
        private int count = 40;
        private float realtimeVolumeValue;
        private float settingVolumeValue;
        private int verticalLineSpace = 32;
        private bool showPercentValue;
        private bool showSmallRect;

        public VolumeLevelingProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        public int Count { get { return count; } set { count = Math.Max(1, value); Invalidate(); } }
        public float RealtimeVolumeValue { get { return realtimeVolumeValue; } set { realtimeVolumeValue = Clamp(value); Invalidate(); } }
        public float SettingVolumeValue { get { return settingVolumeValue; } set { settingVolumeValue = Clamp(value); Invalidate(); } }
        /// <summary>
        /// Height of the bars.
        /// </summary>
        public int VerticalLineSpace { get { return verticalLineSpace; } set { verticalLineSpace = value; Invalidate(); } }
        public bool ShowPercentValue { get { return showPercentValue; } set { showPercentValue = value; Invalidate(); } }
        /// <summary>
        /// Draws a small handle under the setting.
        /// </summary>
        public bool ShowSmallRect { get { return showSmallRect; } set { showSmallRect = value; Invalidate(); } }

        private static float Clamp(float value)
        {
            return Math.Max(0f, Math.Min(1f, value));
        }

        private int BarsWidth
        {
            get { return ShowPercentValue ? Math.Max(1, Width - TextRenderer.MeasureText("100%", Font).Width - 4) : Width; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int barsWidth = BarsWidth;
            float step = barsWidth / (float)count;
            int barWidth = Math.Max(1, (int)(step / 2));
            int barHeight = Math.Min(VerticalLineSpace, Height);
            int top = (Height - barHeight) / 2;
            int level = (int)Math.Round(realtimeVolumeValue * count);
            int setting = (int)Math.Round(settingVolumeValue * count);
            using (Brush levelBrush = new SolidBrush(LevelColor))
            using (Brush settingBrush = new SolidBrush(SettingColor))
            using (Brush restBrush = new SolidBrush(RestColor))
            {
                for (int i = 0; i < count; i++)
                {
                    Brush brush = i < level ? levelBrush : i < setting ? settingBrush : restBrush;
                    g.FillRectangle(brush, (int)(i * step), top, barWidth, barHeight);
                }
                if (ShowSmallRect)
                {
                    int x = (int)(settingVolumeValue * (barsWidth - barWidth));
                    g.FillRectangle(settingBrush, x, Math.Min(Height - 4, top + barHeight + 1), barWidth + 2, 4);
                }
            }
            if (ShowPercentValue)
            {
                TextRenderer.DrawText(g, string.Format("{0}%", (int)Math.Round(settingVolumeValue * 100)), Font,
                    new Rectangle(barsWidth + 4, 0, Width - barsWidth - 4, Height), ForeColor, TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                SettingVolumeValue = e.X / (float)BarsWidth;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                SettingVolumeValue = e.X / (float)BarsWidth;
            }
        }
    }
}
