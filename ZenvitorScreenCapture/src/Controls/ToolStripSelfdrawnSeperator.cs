/*
 * Tool strip label that paints itself as a two-pixel vertical separator: one line color at x = 0
 * and a second at x = 1, each running the full item height. The base painting is never called, so
 * any label text or image is not drawn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    public class ToolStripSelfdrawnSeperator : ToolStripLabel
    {
        private System.ComponentModel.IContainer components;

        public ToolStripSelfdrawnSeperator()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(255, 84, 170, 212)))
            {
                e.Graphics.DrawLine(p, 0, 0, 0, this.Height);
            }

            using (Pen p = new Pen(Color.FromArgb(255, 46, 105, 134)))
            {
                e.Graphics.DrawLine(p, 1, 0, 1, this.Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
