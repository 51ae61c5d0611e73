/*
 * A progress bar with fixed gray and blue colours that fills by Percent. It draws the percentage
 * as centred text in ForeColor, prefixed with a localized uploading label while IsUploading is
 * set.
 */
using System.Drawing;

namespace Zenvitor.ScreenCapture.Controls {
    public class UploadProgressBar : CustomProgressBar {
        private static Brush backBrush = new SolidBrush(Color.FromArgb(226, 226, 226));
        private static Brush foreBrush = new SolidBrush(Color.FromArgb(42, 123, 244));

        public bool IsUploading { get; set; }

        public UploadProgressBar() : base() {
        }

        protected override void CustomPaint(Graphics graphics) {
            if(this.Value == this.Maximum) {
                graphics.FillRectangle(foreBrush, this.ClientRectangle);
            }
            else {
                graphics.FillRectangle(backBrush, this.ClientRectangle);
                // The fill width comes from the integer Percent, so a width of 200 at 37 percent
                // gives 74 pixels.
                Rectangle foreRect = new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top, (int)(this.ClientRectangle.Width * this.Percent / 100.0f), this.ClientRectangle.Height);
                graphics.FillRectangle(foreBrush, foreRect);
            }

            using(Brush textBrush = new SolidBrush(this.ForeColor)) {
                // While uploading, the text is the label followed by the percentage. Otherwise it
                // is just the number with a percent sign, such as 37%.
                string textStr = this.IsUploading ? string.Format("{0} {1}%", LangEx.Get("UploadUploading"), this.Percent) : this.Percent.ToString() + "%";
                graphics.DrawString(textStr, this.Font, textBrush, this.ClientRectangle, Zenvitor.ScreenCapture.Drawing.StrFormat.BothCentered);
            }
        }
    }
}
