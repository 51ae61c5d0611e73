using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// The borderless rich text box a text element edits in, within a minimum and maximum size. It can also
    /// paint its text, alone or over a background bitmap, for the element's normal drawing.
    /// </summary>
    public class TransparentTextBox : RichTextBox
    {
        public TransparentTextBox()
        {
            BorderStyle = BorderStyle.None;
            ScrollBars = RichTextBoxScrollBars.None;
            MinSize = new Size(10, 10);
            MaxSize = new Size(int.MaxValue, int.MaxValue);
        }

        public Size MinSize { get; set; }

        public Size MaxSize { get; set; }

        public void DrawContent(Graphics graphics, Rectangle rect)
        {
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.NoPadding;
            if (SelectionAlignment == HorizontalAlignment.Center)
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            else if (SelectionAlignment == HorizontalAlignment.Right)
            {
                flags |= TextFormatFlags.Right;
            }
            TextRenderer.DrawText(graphics, Text, Font, rect, ForeColor, flags);
        }

        public void DrawContentWithBackground(Graphics graphics, Rectangle rect, Bitmap background, Rectangle backgroundRect)
        {
            if (background != null)
            {
                graphics.DrawImage(background, rect, backgroundRect, GraphicsUnit.Pixel);
            }
            DrawContent(graphics, rect);
        }
    }

    /// <summary>
    /// A TransparentTextBox that grows and shrinks with its text between MinSize and MaxSize.
    /// </summary>
    public class AutoSizeTransparentTextBox : TransparentTextBox
    {
        public AutoSizeTransparentTextBox()
        {
            WordWrap = false;
            ContentsResized += (o, e) =>
            {
                Size = new Size(
                    Math.Min(MaxSize.Width, Math.Max(MinSize.Width, e.NewRectangle.Width + 4)),
                    Math.Min(MaxSize.Height, Math.Max(MinSize.Height, e.NewRectangle.Height + 2)));
            };
        }
    }
}
