/*
 * A colour swatch button. It paints a ring, or a solid disc, in its Color with a pen icon at the
 * centre. When IsCustom is set or the colour is fully transparent, it falls back to ImageButton's
 * add images. A click can open ColorPaletteForm to pick a new colour, and every click then selects
 * the swatch, which raises GotSelected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls {
    [DefaultEvent("GotSelected")]
    public class ColorCursor : ImageButton {
        private static Brush selectedBackBrush = new SolidBrush(Color.FromArgb(235, 242, 255));

        /// <summary>
        /// When true, a click opens the palette dialog even if IsCustom is false.
        /// </summary>
        public bool showImage;
        private bool isSelected;
        private bool isSolid;
        private Color color = Color.Red;

        private IContainer components;

        public event EventHandler GotSelected;

        /// <summary>
        /// The setter acts only on a real change. Becoming true repaints and raises GotSelected,
        /// becoming false only repaints. A click on a swatch that is already selected therefore
        /// raises nothing.
        /// </summary>
        [DefaultValue(false)]
        public bool IsSelected {
            get {
                return isSelected;
            }
            set {
                if(isSelected != value) {
                    this.isSelected = value;
                    OnIsSelectedChanged();
                }
            }
        }

        [DefaultValue(false)]
        public bool IsSolid {
            get {
                return isSolid;
            }
            set {
                if(isSolid != value) {
                    this.isSolid = value;
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(typeof(Color), "Red")]
        public Color Color {
            get {
                return color;
            }
            set {
                if(color != value) {
                    this.color = value;
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(false)]
        public bool IsCustom { get; set; }

        public ColorCursor() {
            this.InitializeComponent();

            // These images show only when OnPaint defers to the base class, that is for a custom
            // or transparent swatch.
            this.SetImages(ResMgr.Table.AddMNormal, ResMgr.Table.AddMHover, ResMgr.Table.AddMDown);
            this.ImageSize = DpiProcessor.GetScaledSize(30, 30);
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);

            // On OK, the picked colour is stored and IsCustom is cleared, so from then on the
            // control paints as a normal swatch. Cancel keeps the old colour, but the swatch still
            // becomes selected below.
            if(this.IsCustom || this.showImage) {
                using(ColorPaletteForm cpf = new ColorPaletteForm()) {
                    if(cpf.ShowDialog(this.FindForm()) == DialogResult.OK) {
                        this.Color = cpf.Color;
                        this.IsCustom = false;
                    }
                }
            }
            this.IsSelected = true;
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Custom swatches and an alpha of 0 skip the circle and let ImageButton draw its
            // add-button images.
            if(this.IsCustom || this.Color.A == 0) {
                base.OnPaint(e);
                return;
            }
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            if(this.IsSelected) {
                e.Graphics.FillRectangle(selectedBackBrush, this.ClientRectangle);
            }

            // The circle is half the client size, centred horizontally and placed one sixth down.
            // With a 30x30 client this gives a 15x15 ellipse at x 7, y 5.
            int outerCircleSize = this.ClientSize.Width / 2;
            int outerCircleH = this.ClientSize.Height / 2;
            Rectangle outerCircle = new Rectangle((this.Width - outerCircleSize) / 2, (this.Height / 6), outerCircleSize, outerCircleH);

            using(Brush mainColorBrush = new SolidBrush(this.Color)) {
                e.Graphics.FillEllipse(mainColorBrush, outerCircle);
            }

            if(!this.IsSolid) {
                Rectangle innerCircle = outerCircle;
                // Shrinking by a quarter on each side, 3 pixels for a 15-pixel circle, leaves a
                // 9x9 white hole that turns the disc into a ring. IsSolid keeps the disc filled.
                innerCircle.Inflate(-outerCircleSize / 4, -outerCircleH / 4);
                e.Graphics.FillEllipse(Brushes.White, innerCircle);
            }

            // The top-left corner of the pen icon sits at the circle's centre, so the icon hangs
            // down and to the right of it.
            Point penPoint = new Point(outerCircle.Left + outerCircle.Width / 2, outerCircle.Top + outerCircle.Height / 2);
            e.Graphics.DrawImage(ResMgr.Table.ColorCursor, new Rectangle(penPoint, DpiProcessor.GetScaledSize(12, 16)));
        }

        private void OnIsSelectedChanged() {
            this.Invalidate();
            if(this.IsSelected) {
                this.GotSelected?.Invoke(this, EventArgs.Empty);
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
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.Name = "ColorCursor";
            this.Size = new Size(30, 30);
            this.ResumeLayout(false);
        }
    }
}
