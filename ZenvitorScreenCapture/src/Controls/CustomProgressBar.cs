/*
 * A flat progress bar kept within Minimum and Maximum. It fills its ForeColor across a share of
 * the width equal to Value's position in that range. Every setter repaints on a real change.
 * Subclasses change only the drawing, by overriding CustomPaint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture.Controls {
    public class CustomProgressBar : UserControl {
        private long min;
        private long max = 100;
        private long val;

        private IContainer components;

        [DefaultValue(0)]
        public long Minimum {
            get {
                return this.min;
            }
            set {
                if(this.min != value) {
                    // A Minimum above Maximum is ignored without error. A valid new Minimum pulls
                    // Value up to it if Value lies below.
                    if(value <= this.Maximum) {
                        this.min = value;
                        if(this.Value < this.min) {
                            this.Value = this.min;
                        }
                        this.Invalidate();
                    }
                }
            }
        }

        [DefaultValue(100)]
        public long Maximum {
            get {
                return this.max;
            }
            set {
                if(this.max != value) {
                    // A Maximum below Minimum is ignored. A lower valid Maximum pulls Value down
                    // to it.
                    if(value >= this.Minimum) {
                        this.max = value;
                        if(this.Value > this.max) {
                            this.Value = this.max;
                        }
                        this.Invalidate();
                    }
                }
            }
        }

        [DefaultValue(0)]
        public long Value {
            get {
                return this.val;
            }
            set {
                // Values are clamped into the range instead of being rejected. With a range of 0
                // to 100, 150 becomes 100 and -5 becomes 0.
                long newVal = (value > this.Maximum) ? this.Maximum : ((value < this.Minimum) ? this.Minimum : value);
                if(this.val != newVal) {
                    this.val = newVal;
                    this.Invalidate();
                }
            }
        }

        public long Percent {
            get {
                if(this.Minimum < this.Maximum) {
                    // Multiplying before dividing keeps integer precision. For example, a minimum
                    // of 20, a maximum of 70 and a value of 45 give 100 * 25 / 50 = 50. Equal
                    // bounds report 100.
                    return 100L * (this.Value - this.Minimum) / (this.Maximum - this.Minimum);
                }
                return 100;
            }
        }

        public CustomProgressBar() {
            this.InitializeComponent();
            this.BackColor = Color.LightGray;
            this.ForeColor = Color.FromArgb(152, 210, 255);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            this.CustomPaint(e.Graphics);
        }

        protected virtual void CustomPaint(Graphics graphics) {
            using(Brush backBrush = new SolidBrush(this.BackColor)) {
                graphics.FillRectangle(backBrush, this.ClientRectangle);
            }
            using(Brush foreBrush = new SolidBrush(this.ForeColor)) {
                // A value at Maximum fills the whole client area. This also covers the case where
                // the minimum equals the maximum, which would otherwise divide by zero below.
                if(this.Value == this.Maximum) {
                    graphics.FillRectangle(foreBrush, this.ClientRectangle);
                    return;
                }
                if(this.Value > this.Minimum && this.Maximum > this.Minimum) {
                    long value = this.Value - this.Minimum;
                    // The filled width is the width times the progress, divided by the range, all
                    // in long arithmetic. A width of 320 with 30 of a 100 range gives 96 pixels.
                    Rectangle rect = new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top, (int)(this.ClientRectangle.Width * value / (this.Maximum - this.Minimum)), this.ClientRectangle.Height);
                    graphics.FillRectangle(foreBrush, rect);
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.Name = "CustomProgressBar";
            this.Size = new Size(320, 16);
            this.ResumeLayout(false);
        }
    }
}
