/*
 * A ContextMenuStrip with unchanged painting. It owns a components container, which is disposed
 * together with the menu.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls {
    public class ContextMenuStripEx : ContextMenuStrip {
        private IContainer components;

        public ContextMenuStripEx() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only forwards to the base class, so the menu draws exactly like a plain
        /// ContextMenuStrip.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
        }
    }
}
