/*
 * A small transparent control that draws one image centred in its bounds and shows TipText as a
 * hover tooltip. By default the image is the common tip icon at 16x16, scaled for DPI.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls {
    public class CommonTip : UserControl {
        private string tipText = "";

        private IContainer components;
        private ToolTip toolTip;

        public string TipText {
            get {
                return tipText;
            }
            set {
                if(this.tipText != value) {
                    // A null value is stored as an empty string, and the tooltip is updated only
                    // when the text really changes.
                    this.tipText = value ?? "";
                    this.toolTip.SetToolTip(this, this.tipText);
                }
            }
        }

        public System.Drawing.Image Image { get; set; } = ResMgr.Table.CommonTipImage;

        public Size ImageSize { get; set; } = DpiProcessor.GetScaledSize(16, 16);

        public CommonTip() {
            this.InitializeComponent();

            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);

            if(this.Image != null) {
                Size sz = this.ImageSize;
                // The image is centred using ImageSize rather than its own pixel size. An
                // ImageSize larger than the control gives negative offsets, and the image is
                // clipped on every side.
                pe.Graphics.DrawImage(this.Image, (this.Width - sz.Width) / 2, (this.Height - sz.Height) / 2, sz.Width, sz.Height);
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
            this.toolTip = new ToolTip(this.components);
            this.SuspendLayout();
            this.Size = new Size(16, 16);
            this.ResumeLayout(false);
        }
    }
}
