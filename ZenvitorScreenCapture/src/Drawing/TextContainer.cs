/*
 * Abstract base for text annotations whose text is edited in a TransparentTextBox placed over the
 * container. Subclasses create the text box and supply EnableEdit and DisableEdit; the methods
 * here read txtBox, so it must exist before bounds, font or cursor updates run. Changes of
 * position or bounds go through UpdateTextBoxBounds, which keeps the box inside the container's
 * padding and within size limits based on the canvas. UpdateTextFont builds the font from the font
 * fields. DrawTextByTextBoxContent renders the box's content onto the image.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Security.Permissions;

using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.WinAPI;
using log4net;

namespace Zenvitor.ScreenCapture.Drawing
{
    [Serializable]
    public abstract class TextContainer : DrawableContainer, ITextContainer
    {
        protected Font font;
        [NonSerialized]
        protected TransparentTextBox txtBox;
        [NonSerialized]
        protected static readonly int padding = 6;
        [NonSerialized]
        ILog log = LogManager.GetLogger(typeof(TextContainer));

        protected abstract void EnableEdit();
        protected abstract void DisableEdit();

        private string text = "";
        public string Text
        {
            get { return text; }
            set
            {
                // Setting Text never asks for an undoable change.
                ChangeText(value, false);
            }
        }
        public TextContainer() : base()
        {
        }

        public TextContainer(Surface parent)
            : base(parent)
        {
            AddField(GetType(), FieldType.LINE_COLOR, Color.Red, true);
        }

        /// <summary>
        /// PropertyChanged("Text") is raised only when the text really changes. This base version
        /// does not use allowUndoable.
        /// </summary>
        public virtual void ChangeText(string newText, bool allowUndoable)
        {
            if (text != newText)
            {
                this.text = newText;
                OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// The font and text box are owned by this container and released only on an explicit
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (font != null)
                {
                    font.Dispose();
                    font = null;
                }
                if (txtBox != null)
                {
                    txtBox.Dispose();
                    txtBox = null;
                }
            }
            base.Dispose(disposing);
        }

        public override void ApplyBounds(RectangleF newBounds)
        {
            int newLeft = Round(newBounds.Left);
            int newTop = Round(newBounds.Top);
            int newWidth = Round(newBounds.Width);
            int newHeight = Round(newBounds.Height);

            // The container and text box are updated only when one of the rounded values differs
            // from the current bounds.
            if (Left != newLeft || Top != newTop || Width != newWidth || Height != newHeight)
            {
                Rectangle newRect = GuiRectangle.GetGuiRectangle(newLeft, newTop, newWidth, newHeight);
                Left = newRect.Left;
                Top = newRect.Top;
                Width = newRect.Width;
                Height = newRect.Height;
                UpdateTextBoxBounds();
            }
        }

        public override bool ClickableAt(int x, int y)
        {
            return GuiRectangle.GetGuiRectangle(Left, Top, Width, Height).Contains(x, y);
        }

        public override bool HandleMouseDown(int x, int y)
        {
            // A click inside the canvas puts the top-left at 8 pixels left of and 16 above the
            // click, so (100, 50) gives (92, 34), and starts editing. The click is reported as
            // handled even when it falls outside the canvas.
            if (parent.CanvasRectangle.Contains(x, y))
            {
                this.Left = boundsBeforeResize.X = x - 8;
                this.Top = boundsBeforeResize.Y = y - 16;
                OnLocateChanged();
                EnableEdit();
            }
            return true;
        }

        public override void OnLocateChanged()
        {
            base.OnLocateChanged();
            UpdateTextBoxBounds();
        }

        protected void UpdateTextBoxBounds()
        {
            // The scale factor is truncated to a whole number: ShowScale 100 or 150 gives 6, and
            // ShowScale 250 gives 12.
            int actualPadding = padding * (int)(ShowScale / 100.0f);

            txtBox.Left = Left + actualPadding;
            txtBox.Top = Top + actualPadding;
            if (parent != null)
            {
                txtBox.MaxSize = new Size(parent.CanvasRectangle.Width - actualPadding, parent.CanvasRectangle.Height - actualPadding);
            }
            // Minimum size is 80 pixels wide and one font line plus 6 pixels high, but never more
            // than the maximum.
            txtBox.MinSize = new Size((Math.Min(80, txtBox.MaxSize.Width)), (Math.Min(txtBox.Font.Height + 6, txtBox.MaxSize.Height)));

            // The box fills the container less padding on both sides, clamped to the min and max
            // sizes. A 200-pixel-wide container with padding 6 gives 188.
            int width = Width - actualPadding * 2;
            txtBox.Width = Math.Min(txtBox.MaxSize.Width, Math.Max(txtBox.MinSize.Width, width));
            int height = Height - actualPadding * 2;
            txtBox.Height = Math.Min(txtBox.MaxSize.Height, Math.Max(txtBox.MinSize.Height, height));
        }

        protected void UpdateTextFont()
        {
            string fontFamilyName = GetFieldValueAsString(FieldType.FONT_FAMILY);
            bool bold = GetFieldValueAsBool(FieldType.FONT_BOLD);
            bool italic = GetFieldValueAsBool(FieldType.FONT_ITALIC);
            bool underline = GetFieldValueAsBool(FieldType.FONT_UNDERLINE);
            float sizeInPoints = GetFieldValueAsFloat(FieldType.FONT_SIZE);
            try
            {
                // No font is built when the family name is missing or the size is 0.
                if (fontFamilyName != null)
                {
                    if (sizeInPoints != 0)
                    {

                        FontStyle fs = FontStyle.Regular;
                        bool applicable = false;
                        FontFamily ff = new FontFamily(fontFamilyName); // not disposed: under Mono the font keeps using it
                        {
                            // A requested style is added only if the family supports it.
                            bool available = ff.IsStyleAvailable(FontStyle.Bold);
                            if (bold && available)
                            {
                                fs |= FontStyle.Bold;
                                applicable = true;
                            }
                            available = ff.IsStyleAvailable(FontStyle.Italic);
                            if (italic && available)
                            {
                                fs |= FontStyle.Italic;
                                applicable = true;
                            }
                            available = ff.IsStyleAvailable(FontStyle.Underline);
                            if (underline && available)
                            {
                                fs |= FontStyle.Underline;
                                applicable = true;
                            }
                            // If no requested style could be applied, the first supported style is
                            // used, in the order Regular, Bold, Italic.
                            if (!applicable)
                            {
                                if (ff.IsStyleAvailable(FontStyle.Regular))
                                {
                                    fs = FontStyle.Regular;
                                }
                                else if (ff.IsStyleAvailable(FontStyle.Bold))
                                {
                                    fs = FontStyle.Bold;
                                }
                                else if (ff.IsStyleAvailable(FontStyle.Italic))
                                {
                                    fs = FontStyle.Italic;
                                }
                            }
                            font = new Font(ff, sizeInPoints, fs, GraphicsUnit.Point);
                            txtBox.Font = font;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unknown family name making the FontFamily constructor
                // throw, is logged, and the previous font is left in place.
                log.ErrorFormat("Failed to change font, {0}, {1}, {2}, {3}, {4}.", ex.Message, fontFamilyName, bold, italic, sizeInPoints);
            }
        }

        /*
         * 修复在文本框外部点击，无法更改光标位置的问题。
         */
        protected void UpdateTextCursorPosByClick(Point clickedPos)
        {
            // The click is made relative to the text box. The lParam holds Y in the high 16 bits
            // and X in the low 16: (30, 12) becomes 12 * 65536 + 30 = 786462.
            clickedPos.Offset(-txtBox.Location.X, -txtBox.Location.Y);
            uint lParam = (uint)((clickedPos.Y << 16) + clickedPos.X);
            // A button-down followed by a button-up is posted to the box's window, so the box
            // places its caret as it would for a real click at that spot.
            User32.PostMessage(txtBox.Handle, WindowsMessages.LBUTTONDOWN, (IntPtr)1, (IntPtr)lParam);
            User32.PostMessage(txtBox.Handle, WindowsMessages.LBUTTONUP, (IntPtr)1, (IntPtr)lParam);
        }

        protected void DrawTextByTextBoxContent(Graphics graphics, Bitmap bmp)
        {
            Rectangle clientRectangle = new Rectangle(txtBox.Location, txtBox.Size);
            // With a bitmap, the box content is drawn over the same rectangle of the bitmap used
            // as background; without one, only the content is drawn.
            if (bmp != null)
            {
                txtBox.DrawContentWithBackground(graphics, clientRectangle, bmp, clientRectangle);
            }
            else
            {
                txtBox.DrawContent(graphics, clientRectangle);
            }
        }

        public override void CloneData(object srcObj)
        {
            base.CloneData(srcObj);
            TextContainer srcText = srcObj as TextContainer;
            if(srcText != null)
            {
                // The clone shares the source's Font instance instead of building a new one.
                this.font = srcText.font;
            }
        }
    }
}
