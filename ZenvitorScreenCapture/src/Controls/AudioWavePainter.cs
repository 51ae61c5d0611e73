/*
 * Draws a live audio level meter as a row of blue bars rising from the bottom edge. While the
 * timer runs, it fetches fresh samples from RecAudio every 250 ms and forces an immediate repaint.
 * OnPaint then turns each sample into one bar whose height is proportional to the control's
 * height.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenCapture.Controls {
    public class AudioWavePainter : System.Windows.Forms.PictureBox {
        private static Brush waveBrush = new SolidBrush(Color.FromArgb(12, 145, 212));

        public int WaveDataNum { get; set; } = 64;

        public int WaveWidth { get; set; } = DpiProcessor.GetScaledValue(4, ScaleXY.X);

        private int[] waveData;

        private IContainer components;
        private System.Windows.Forms.Timer waveDataTimer;

        public AudioWavePainter()
            : base() {
            this.InitializeComponent();
        }

        #region 公共方法
        /// <summary>
        /// InitializeComponent already builds the timer, but StopWave sets it to null, so the next
        /// StartWave has to build it again. The timer is owned by components, so disposing the
        /// control also disposes it.
        /// </summary>
        public void StartWave() {
            if(this.waveDataTimer == null) {
                this.waveDataTimer = new System.Windows.Forms.Timer(this.components);
                this.waveDataTimer.Interval = 250;
                this.waveDataTimer.Tick += new EventHandler(this.waveDataTimer_Tick);
            }
            this.waveDataTimer.Start();
        }

        public void StopWave() {
            this.waveDataTimer.Stop();
            // Clearing the reference means a later StartWave creates a fresh timer and attaches
            // the tick handler again.
            this.waveDataTimer = null;
        }
        #endregion

        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);

            if(this.waveData == null || this.waveData.Length == 0) {
                return;
            }
            int waveW = WaveWidth;
            if(waveW <= 0) {
                return;
            }

            // Each bar takes its width plus a 2-pixel gap, which caps the bar count. For example,
            // a width of 200 with 4-pixel bars gives 200 / 6 = 33 bars, even if more samples are
            // available.
            int avNum = this.Width / (waveW + 2);
            for(int i = 0; i < avNum && i < this.waveData.Length; i++) {
                // Samples are scaled against 32767, so a sample of 16383 in a control 40 pixels
                // high gives 19 pixels. A zero height is raised to 1, so silence still shows as a
                // thin line.
                int waveH = (int)((float)this.waveData[i] / 32767f * (float)(this.Height));
                if (waveH == 0)
                {
                    waveH = 1;
                }
                Rectangle waveRect = new Rectangle(i * (waveW + 2), this.Height - waveH, waveW, waveH);
                pe.Graphics.FillRectangle(waveBrush, waveRect);
            }
        }

        private void waveDataTimer_Tick(object sender, EventArgs e) {
            if(WaveDataNum > 0) {
                // WaveDataNum of zero or less skips the fetch, so the last data stays on screen.
                this.waveData = RecAudio.GetWaveData(WaveDataNum);
                this.Refresh();
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.waveDataTimer = new System.Windows.Forms.Timer(this.components);
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.waveDataTimer.Interval = 250;
            this.waveDataTimer.Tick += new EventHandler(this.waveDataTimer_Tick);
            this.BackColor = Color.FromArgb(248, 248, 248);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    }
}
