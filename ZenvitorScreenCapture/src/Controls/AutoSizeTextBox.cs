using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A borderless text box that grows with its text, between MinSize and MaxSize.
    /// </summary>
    public class AutoSizeTextBox : RichTextBox
    {
        private Size minSize = Size.Empty;
        private Size maxSize = Size.Empty;

        public AutoSizeTextBox()
        {
            StrFormat = new StringFormat(StringFormat.GenericTypographic);
            StrFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
        }

        /// <summary>
        /// The layout that measures the text here; drawing the text with it gives the same size.
        /// </summary>
        public StringFormat StrFormat { get; private set; }

        public Size MinSize
        {
            get { return minSize; }
            set { minSize = value; UpdateSize(); }
        }

        /// <summary>
        /// Wins over MinSize only where it is the larger.
        /// </summary>
        public Size MaxSize
        {
            get { return maxSize; }
            set { maxSize = value; UpdateSize(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateSize();
        }

        private void UpdateSize()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            SizeF text;
            using (Graphics g = CreateGraphics())
            {
                // One character more than the text keeps the caret and the next key in view.
                text = g.MeasureString(Text + "W", Font, PointF.Empty, StrFormat);
            }
            int width = Math.Max(minSize.Width, Math.Min(maxSize.Width, (int)Math.Ceiling(text.Width)));
            int height = Math.Max(minSize.Height, Math.Min(maxSize.Height, (int)Math.Ceiling(text.Height) + 4));
            Size = new Size(width, height);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateSize();
        }
    }
}
