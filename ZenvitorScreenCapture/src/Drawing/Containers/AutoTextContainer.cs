/*
 * Implements a text annotation on a capture surface. The text is edited in an auto-sizing
 * transparent rich text box placed on the parent control, then painted as a bitmap copied from the
 * screen where that box was shown. Text is bound two-way to the Text property. Font, alignment and
 * line-color field changes flow into the box, and each box resize grows or shrinks the element to
 * the box plus padding. Deselecting hides the box, which snapshots it first, and on a
 * CaptureSurface the element is then flattened into the image or removed if empty. Init must run
 * after construction and after deserialization, because the box and the event hookups are not
 * serialized.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Zenvitor.ScreenCaptureImage;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using log4net;
using Zenvitor.ScreenCapture.Drawing.Fields;
using Zenvitor.ScreenCapture.Memento;
using Zenvitor.WinAPI;
using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture.Drawing.Containers
{
    /// <summary>
    /// Fields marked NonSerialized are not restored by the formatter; txtBox is rebuilt in
    /// OnDeserialized, and Init refreshes horizonAlignment from its field.
    /// </summary>
    [Serializable()]
    public class AutoTextContainer : DrawableContainer, ITextContainer
    {
        [NonSerialized]
        private ILog log = LogManager.GetLogger(typeof(AutoTextContainer));

        /// <summary>
        /// Built by UpdateTextFont in pixel units and shared with txtBox; disposed in Dispose.
        /// </summary>
        private Font font;

        /// <summary>
        /// Starts true so the first UpdateTextFont builds a font. Font field changes set it again,
        /// and it is cleared only after a font is successfully created.
        /// </summary>
        private bool fontInvalidated = true;
        /// <summary>
        /// Gates undo recording in ChangeText; it is cleared as soon as one memento is recorded, so
        /// only the first change after it is set gets one.
        /// </summary>
        private bool makeUndoable = false;
        /// <summary>
        /// Gap between the element bounds and the text box: 4 px left and right, 6 px top and
        /// bottom. Sizing, positioning and snapshot clipping all use these values.
        /// </summary>
        private const int hPadding = 4;
        private const int vPadding = 6;
        private string text = "";

        /// <summary>
        /// Lives in the parent's Controls only while editing; ShowTextBox adds it and HideTextBox
        /// removes it.
        /// </summary>
        [NonSerialized]
        private AutoSizeTransparentTextBox txtBox = new AutoSizeTransparentTextBox();
        /// <summary>
        /// Snapshot of the box's pixels, sized to the box; null when the text is empty or the box
        /// has zero size.
        /// </summary>
        [NonSerialized]
        private Image txtboxImage;
        /// <summary>
        /// Area in parent client coordinates where the snapshot is drawn, clipped to the padded
        /// element and the canvas.
        /// </summary>
        [NonSerialized]
        private Rectangle txtboxImageRect;
        [NonSerialized]
        private HAlignment horizonAlignment = HAlignment.LEFT;

        /// <summary>
        /// The setter goes through ChangeText with undo allowed; the text box's data binding writes
        /// here on every edit.
        /// </summary>
        public string Text
        {
            get { return text; }
            set { ChangeText(value, true); }
        }

        /// <summary>
        /// The font is updated first so measurement uses current field values. Example: measured
        /// text 100x20 gives an element of 108x32.
        /// </summary>
        public void FitToText()
        {
            UpdateTextFont();
            Size metrics = TextRenderer.MeasureText(text, font);
            this.Width = metrics.Width + hPadding * 2;
            this.Height = metrics.Height + vPadding * 2;
        }

        /// <summary>
        /// Equal text is a no-op, so bound writes that do not change the text raise no event. The
        /// "Text" notification lets the binding push the value back to the box.
        /// </summary>
        public void ChangeText(string newText, bool allowUndoable)
        {
            if (text != newText)
            {
                if (makeUndoable && allowUndoable)
                {
                    makeUndoable = false;
                    parent.MakeUndoable(new TextChangeMemento(this), false);
                }
                text = newText;
                OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// Grippers are disabled because the element's size follows the text box rather than user
        /// resizing.
        /// </summary>
        public AutoTextContainer(Surface parent) : base(parent)
        {
            this.EnableGrippers = false;
            this.DrawOnClick = true;

            // 设置默认值
            this.AddField(GetType(), FieldType.LINE_THICKNESS, 2, true);
            this.AddField(GetType(), FieldType.LINE_COLOR, Color.Red, true);
            this.AddField(GetType(), FieldType.FILL_COLOR, Color.Transparent, true);
            
            // 文字相关的不可编辑
            this.AddField(GetType(), FieldType.SHADOW, false, false);
            this.AddField(GetType(), FieldType.FONT_ITALIC, false, false);
            this.AddField(GetType(), FieldType.FONT_BOLD, false, false);
            this.AddField(GetType(), FieldType.FONT_UNDERLINE, false, false);
            this.AddField(GetType(), FieldType.FONT_FAMILY, FontFamily.GenericSansSerif.Name, false);
            this.AddField(GetType(), FieldType.FONT_SIZE, 18f, false);
            this.AddField(GetType(), FieldType.TEXT_HORIZONTAL_ALIGNMENT, HAlignment.LEFT, false);

            // Runs after the fields are added, since Init reads the font, alignment and line-color
            // fields.
            Init();
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // txtBox is NonSerialized, so it must exist again before Init configures and binds it.
            this.txtBox = new AutoSizeTransparentTextBox();
            Init();
        }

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

                if (txtboxImage != null)
                {
                    txtboxImage.Dispose();
                    txtboxImage = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// CreateTextBox must run before UpdateTextFont, because that method assigns the new font
        /// to txtBox. The box then takes the element size minus padding and is positioned. Handlers
        /// are attached last.
        /// </summary>
        private void Init()
        {
            CreateTextBox();
            UpdateTextFont();
            UpdateTextAlignment();
            txtBox.Width = Width - hPadding * 2;
            txtBox.Height = Height - vPadding * 2;
            UpdateTextBoxPosition();

            PropertyChanged += new PropertyChangedEventHandler(TextContainer_PropertyChanged);
            FieldChanged += new FieldChangedEventHandler(TextContainer_FieldChanged);
        }

        /// <summary>
        /// Any property other than Selected, including Text, just repositions the box over the
        /// element.
        /// </summary>
        private void TextContainer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Selected"))
            {
                if (!Selected)
                {
                    HideGrippers();
                    HideTextBox();
                    // Flattening happens only on a CaptureSurface; on other parents the element
                    // stays as a separate element.
                    if (parent is CaptureSurface)
                    {
                        //如果绘制的元素内容为空，则删除该元素
                        Flatten();
                    }
                }
                else if(string.IsNullOrEmpty(txtBox.Text) && parent.Elements.Contains(this))
                {// 如果绘制的元素为空，但还被选中，表示新添加的元素，直接显示文本框
                    ShowTextBox();
                }
            } else{
                UpdateTextBoxPosition();
            }
        }

        /// <summary>
        /// Every field change ends with Invalidate so the element is repainted, whichever branch
        /// ran.
        /// </summary>
        private void TextContainer_FieldChanged(object sender, FieldChangedEventArgs e)
        {
            if (e.Field.FieldType == FieldType.FONT_FAMILY || e.Field.FieldType == FieldType.FONT_BOLD ||
                e.Field.FieldType == FieldType.FONT_ITALIC || e.Field.FieldType == FieldType.FONT_UNDERLINE ||
                e.Field.FieldType == FieldType.FONT_SIZE)
            {
                // Forcing the flag is required; otherwise UpdateTextFont would keep the existing
                // font.
                fontInvalidated = true;
                UpdateTextFont();
            }
            else if (e.Field.FieldType == FieldType.TEXT_HORIZONTAL_ALIGNMENT)
            {
                UpdateTextAlignment();
            }
            else if (e.Field.FieldType == FieldType.LINE_COLOR)
            {
                txtBox.ForeColor = GetFieldValueAsColor(FieldType.LINE_COLOR);
            }

            Invalidate();
        }

        public override void OnDoubleClick()
        {
            UpdateTextBoxPosition();
            ShowTextBox();
        }

        /// <summary>
        /// The text cursor is shown only when the element is selected, the box is hidden and the
        /// pointer is over the box area. Otherwise the move cursor is used.
        /// </summary>
        public override void OnMouseMove(MouseEventArgs e)
        {
            if (this.Selected)
            {
                Rectangle txtBoxRect = new Rectangle(this.txtBox.Location, this.txtBox.Size);
                if (!this.txtBox.Visible && txtBoxRect.Contains(e.Location))
                {
                    parent.Cursor = CustomCursors.Text;
                    return;
                }
            }
            parent.Cursor = Cursors.SizeAll;
        }

        /// <summary>
        /// After the box is shown, a synthetic click is posted to it so the caret lands at the spot
        /// the user clicked.
        /// </summary>
        public override void OnClick(MouseEventArgs e)
        {
            if (this.Selected)
            {
                Rectangle txtBoxRect = new Rectangle(this.txtBox.Location, this.txtBox.Size);
                if (!this.txtBox.Visible && txtBoxRect.Contains(e.Location))
                {
                    ShowTextBox();
                    UpdateTextCursorPosByClick(e.Location);
                }
            }
        }

        /// <summary>
        /// A press outside the element deselects it. A press inside the element but outside a
        /// visible box that holds text ends editing, which takes the snapshot.
        /// </summary>
        public override void OnMouseDown(MouseEventArgs e)
        {
            if (!Contains(e.X, e.Y))
            {
                parent.DeselectElement(this);
            }
            else if (txtBox.Visible && !string.IsNullOrEmpty(Text))
            {
                Rectangle txtBoxRect = new Rectangle(txtBox.Location, txtBox.Size);
                if (!txtBoxRect.Contains(e.Location))
                {
                    HideTextBox();
                }
            }
        }

        /// <summary>
        /// Places the element so the press point sits 6 px right and 16 px below its top-left
        /// corner. Example: a press at (100,50) gives Left 94 and Top 34, which puts the box at
        /// (98,40). It returns true even when the press is outside the canvas and nothing moves.
        /// </summary>
        public override bool HandleMouseDown(int x, int y)
        {
            if (parent.CanvasRectangle.Contains(x, y))
            {
                int newX, newY;
                boundsBeforeResize.X = newX = x - 6; Left = newX;
                boundsBeforeResize.Y = newY = y - 16; Top = newY;
                OnLocateChanged();
            }
            return true;
        }

        public override void HandleMouseUp(int x, int y)
        {
            UpdateTextBoxPosition();
        }

        public override void OnLocateChanged()
        {
            base.OnLocateChanged();
            UpdateTextBoxPosition();
        }

        /// <summary>
        /// DataSourceUpdateMode.OnPropertyChanged pushes each keystroke into Text instead of
        /// waiting for validation. The box starts hidden.
        /// </summary>
        private void CreateTextBox()
        {
            txtBox.Multiline = true;
            txtBox.AcceptsTab = true;
            txtBox.WordWrap = true;
            txtBox.ImeMode = ImeMode.On;
            txtBox.DataBindings.Add("Text", this, "Text", false, DataSourceUpdateMode.OnPropertyChanged);

            txtBox.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            txtBox.SizeChanged += new EventHandler(txtBox_SizeChanged);

            txtBox.BorderStyle = BorderStyle.None;
            txtBox.Visible = false;
            txtBox.ScrollBars = RichTextBoxScrollBars.None;
            txtBox.ForeColor = GetFieldValueAsColor(FieldType.LINE_COLOR);
            txtBox.Cursor = CustomCursors.Text;
        }

        /// <summary>
        /// Escape ends editing and, on a CaptureSurface, deselects the element, which can flatten
        /// or remove it. SuppressKeyPress keeps the key out of the box.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                HideTextBox();
                if (parent is CaptureSurface)
                {
                    parent.DeselectElement(this);
                }
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The box auto-sizes to its content and the element follows. Example: a 120x30 box makes
        /// the element 128x42.
        /// </summary>
        private void txtBox_SizeChanged(object sender, EventArgs e)
        {
            this.Width = txtBox.Width + hPadding * 2;
            this.Height = txtBox.Height + vPadding * 2;
            if (parent != null)
            {
                parent.Invalidate();
            }
        }

        /// <summary>
        /// A zero-size element is not opened for editing. Parent key handling and new drawing are
        /// blocked while the box is shown, and HideTextBox lifts both blocks.
        /// </summary>
        private void ShowTextBox()
        {
            if (this.Width == 0 || this.Height == 0)
            {
                return; //To stop issue
            }

            parent.KeysLocked = true;
            parent.CanDrawNewElement = false;
            if (!parent.Controls.Contains(txtBox))
            {
                parent.Controls.Add(txtBox);
            }

            // The element's font is reapplied each time in case txtBox.Font has been changed.
            txtBox.Font = font;
            UpdateTextAlignment();

            if (!parent.Controls.Contains(txtBox))
            {
                parent.Controls.Add(txtBox);
            }
            txtBox.Show();
            txtBox.Focus();
        }

        /// <summary>
        /// The snapshot must be taken before Hide, because UpdateTextboxImage returns at once for a
        /// hidden box and copies the box's pixels from the screen.
        /// </summary>
        private void HideTextBox()
        {
            UpdateTextboxImage();
            parent.Focus();
            txtBox.Hide();
            parent.KeysLocked = false;
            parent.CanDrawNewElement = true;
            if (parent.Controls.Contains(txtBox))
            {
                parent.Controls.Remove(txtBox);
            }
        }

        /// <summary>
        /// The caret is hidden first so it does not appear in the copy. Empty text or a zero-size
        /// box drops the snapshot. The bitmap is reused only when its size still matches the box.
        /// </summary>
        private void UpdateTextboxImage()
        {
            if (!txtBox.Visible)
            {
                return;
            }
            User32.HideCaret(txtBox.Handle);

            if (string.IsNullOrEmpty(txtBox.Text) || txtBox.Width == 0 || txtBox.Height == 0)
            {
                if (txtboxImage != null)
                {
                    txtboxImage.Dispose();
                }
                txtboxImage = null;
                return;
            }

            if (txtboxImage == null || txtboxImage.Size != txtBox.Size)
            {
                if (txtboxImage != null)
                {
                    txtboxImage.Dispose();
                }
                txtboxImage = new Bitmap(txtBox.Width, txtBox.Height);
            }

            using (Graphics graph = Graphics.FromImage(txtboxImage))
            {
                // If clipping leaves nothing, the bitmap is left undrawn and DrawTextByImage skips
                // it because of the empty rectangle.
                txtboxImageRect = GetTxtboxImgRect();
                if (txtboxImageRect.Width <= 0 || txtboxImageRect.Height <= 0)
                {
                    return;
                }

                // CopyFromScreen needs screen coordinates, so the client point is converted first;
                // if the conversion fails the bitmap is not updated.
                POINT wappedPoint = new POINT(txtboxImageRect.Location);
                if(User32.ClientToScreen(parent.Handle, ref wappedPoint))
                {
                    graph.CopyFromScreen(wappedPoint.X, wappedPoint.Y, 0, 0, txtboxImageRect.Size);
                }
            }
        }

        /// <summary>
        /// Clips the box area to the element minus padding and then to the canvas shrunk by 1 px on
        /// each side. Intersect yields an empty rectangle when there is no overlap.
        /// </summary>
        private Rectangle GetTxtboxImgRect()
        {
            Rectangle txtboxRect = new Rectangle(txtBox.Location, txtBox.Size);

            //绘制的区域不能超出线条和元素构成的矩形
            txtboxRect.Intersect(
                Rectangle.FromLTRB(Left + hPadding, Top + vPadding, Left + Width - hPadding, Top + Height - vPadding)
            );

            //绘制的区域不能超出画采布
            Rectangle canvas = parent.CanvasRectangle;
            canvas.Inflate(-1, -1);
            txtboxRect.Intersect(canvas);

            return txtboxRect;
        }

        /// <summary>
        /// Builds a font only when invalidated, with a non-null family and a non-zero size. If none
        /// of the requested styles is available, it falls back to Regular, then Bold, then Italic.
        /// Example: bold requested on a family without bold leaves fontSet false, so Regular is
        /// used if the family has it.
        /// </summary>
        private void UpdateTextFont()
        {
            string fontFamily = GetFieldValueAsString(FieldType.FONT_FAMILY);
            bool fontBold = GetFieldValueAsBool(FieldType.FONT_BOLD);
            bool fontItalic = GetFieldValueAsBool(FieldType.FONT_ITALIC);
            bool fontUnderline = GetFieldValueAsBool(FieldType.FONT_UNDERLINE);
            float fontSize = GetFieldValueAsFloat(FieldType.FONT_SIZE);

            try
            {
                if (fontInvalidated && fontFamily != null && fontSize != 0)
                {
                    FontStyle fs = FontStyle.Regular;
                    bool fontSet = false;
                    FontFamily fam = new FontFamily(fontFamily); // not disposed: under Mono the font keeps using it
                    {
                        bool IsBoldAvailable = fam.IsStyleAvailable(FontStyle.Bold);
                        if (fontBold && IsBoldAvailable)
                        {
                            fs |= FontStyle.Bold;
                            fontSet = true;
                        }
                        bool IsItalicAvailable = fam.IsStyleAvailable(FontStyle.Italic);
                        if (fontItalic && IsItalicAvailable)
                        {
                            fs |= FontStyle.Italic;
                            fontSet = true;
                        }
                        bool IsUnderlineAvailable = fam.IsStyleAvailable(FontStyle.Underline);
                        if (fontUnderline && IsUnderlineAvailable)
                        {
                            fs |= FontStyle.Underline;
                            fontSet = true;
                        }
                        if (!fontSet)
                        {
                            bool IsRegularAvailable = fam.IsStyleAvailable(FontStyle.Regular);
                            if (IsRegularAvailable)
                                fs = FontStyle.Regular;
                            else
                            {
                                if (IsBoldAvailable)
                                    fs = FontStyle.Bold;
                                else if (IsItalicAvailable)
                                    fs = FontStyle.Italic;
                            }
                        }
                        font = new Font(fam, fontSize, fs, GraphicsUnit.Pixel);
                        txtBox.Font = font;
                    }
                    fontInvalidated = false;
                }
            }
            catch (Exception e)
            {
                e.Data.Add("fontFamily", fontFamily);
                e.Data.Add("fontBold", fontBold);
                e.Data.Add("fontItalic", fontItalic);
                e.Data.Add("fontSize", fontSize);
                throw;
            }
        }

        /// <summary>
        /// Selecting all first makes SelectionAlignment apply to every paragraph; the selection is
        /// cleared afterwards. Any value other than CENTER or LEFT maps to Right.
        /// </summary>
        private void UpdateTextAlignment()
        {
            txtBox.SelectAll();
            horizonAlignment = (HAlignment)GetFieldValue(FieldType.TEXT_HORIZONTAL_ALIGNMENT);
            if (horizonAlignment == HAlignment.CENTER)
            {
                txtBox.SelectionAlignment = HorizontalAlignment.Center;
            }
            else if (horizonAlignment == HAlignment.LEFT)
            {
                txtBox.SelectionAlignment = HorizontalAlignment.Left;
            }
            else
            {
                txtBox.SelectionAlignment = HorizontalAlignment.Right;
            }
            txtBox.DeselectAll();
        }

        /// <summary>
        /// Auto-growth is limited to the canvas's right and bottom edges minus padding. The minimum
        /// is 30 px wide and the font height plus 6 high, capped by the maximum. Example: canvas
        /// right at 800 and Left at 700 give a maximum width of 92 and a minimum of 30.
        /// </summary>
        private void UpdateTextBoxPosition()
        {
            txtBox.MaxSize = new Size(parent.CanvasRectangle.Right - Left - hPadding * 2, parent.CanvasRectangle.Bottom - Top - vPadding * 2);
            txtBox.MinSize = new Size(Math.Min(30, txtBox.MaxSize.Width), Math.Min(txtBox.Font.Height + 6, txtBox.MaxSize.Height));
            txtBox.Left = Left + hPadding;
            txtBox.Top = Top + vPadding;
            txtBox.Invalidate();
        }

        /// <summary>
        /// The point is made relative to the box, then packed with y in the high 16 bits and x in
        /// the low 16 as the mouse lParam; wParam 1 marks the left button down. Example: a click at
        /// (150,80) with the box at (110,60) gives (40,20) and lParam 1310760.
        /// </summary>
        private void UpdateTextCursorPosByClick(Point clickedPos)
        {
            clickedPos.Offset(-txtBox.Location.X, -txtBox.Location.Y);
            uint tmp = (uint)(clickedPos.Y << 16) + (uint)clickedPos.X;
            User32.PostMessage(txtBox.Handle, WindowsMessages.LBUTTONDOWN, (IntPtr)(1), (IntPtr)tmp);
            User32.PostMessage(txtBox.Handle, WindowsMessages.LBUTTONUP, (IntPtr)(1), (IntPtr)tmp);
        }

        /// <summary>
        /// Only the position is applied; the size is left to the auto-sizing box. Unchanged bounds
        /// return early so the box is not moved needlessly.
        /// </summary>
        public override void ApplyBounds(RectangleF newBounds)
        {
            int newLeft = round(newBounds.Left);
            int newTop = round(newBounds.Top);
            int newWidth = round(newBounds.Width);
            int newHeight = round(newBounds.Height);
            if (Left == newLeft && Top == newTop && Width == newWidth && Height == newHeight)
                return; //Nothing will change, no need to update
            Rectangle guiRect = GuiRectangle.GetGuiRectangle(newLeft, newTop, newWidth, newHeight);
            Left = guiRect.Left;
            Top = guiRect.Top;
            UpdateTextBoxPosition();
        }

        /// <summary>
        /// In EDIT mode a visible box paints itself, so only the selection border is drawn and the
        /// box is invalidated. In other modes the box is hidden first, which takes the snapshot,
        /// and the snapshot is then drawn.
        /// </summary>
        public override void Draw(Graphics graphics, RenderMode rm)
        {
            Rectangle rect = GuiRectangle.GetGuiRectangle(Left, Top, Width, Height);

            if (Selected && rm == RenderMode.EDIT)
            {
                DrawSelectionBorder(graphics, rect);
            }

            if (txtBox.Visible)
            {
                if (rm == RenderMode.EDIT)
                {
                    txtBox.Invalidate();
                    return;
                }
                else
                {
                    HideTextBox();
                }
            }

            int lineThickness = GetFieldValueAsInt(FieldType.LINE_THICKNESS);
            bool shadow = false;
            Color fillColor = GetFieldValueAsColor(FieldType.FILL_COLOR);
            if (shadow && (fillColor == Color.Transparent || fillColor == Color.Empty))
            {
                DrawShadow(graphics, txtBox.Location.X, txtBox.Location.Y, lineThickness);
            }
            DrawTextByImage(graphics);
        }

        public override bool ClickableAt(int x, int y)
        {
            Rectangle rect = GuiRectangle.GetGuiRectangle(Left, Top, Width, Height);
            return rect.Contains(x, y);
        }

        /// <summary>
        /// Draws the text five times at growing offsets of ceil(lineThickness/2) px, with alpha
        /// falling by 20 each pass: 100, 80, 60, 40, 20. Example: thickness 2 shifts each copy by 1
        /// px.
        /// </summary>
        private void DrawShadow(Graphics graphics, float x, float y, int lineThickness)
        {
            int basealpha = 100;
            int alpha = basealpha;
            int steps = 5;
            int currentStep = 1;
            float offset = lineThickness > 0 ? (int)Math.Ceiling(lineThickness / (double)2) : 0;
            float shadowX = x;
            float shadowY = y;
            while (currentStep <= steps)
            {
                int thisStep = currentStep;
                if (lineThickness > 0)
                {
                    shadowX += offset;
                    shadowY += offset;
                }
                using (var shadowBrush = new SolidBrush(Color.FromArgb(alpha, 100, 100, 100)))
                {
                    graphics.DrawString(text, font, shadowBrush, shadowX, shadowY);
                    currentStep++;
                    alpha -= basealpha / steps;
                }
            }
        }

        /// <summary>
        /// Draws each line of the box at Top plus line index times font height, anchored at the
        /// box's left, center or right edge to match the alignment. NoWrap keeps each line on one
        /// row.
        /// </summary>
        private void DrawTextDirectly(Graphics graphics)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.FormatFlags |= StringFormatFlags.FitBlackBox;
            stringFormat.FormatFlags |= StringFormatFlags.LineLimit;
            stringFormat.FormatFlags |= StringFormatFlags.NoClip;
            stringFormat.FormatFlags |= StringFormatFlags.NoWrap;

            int left;
            if (horizonAlignment == HAlignment.LEFT)
            {
                left = txtBox.Left;
                stringFormat.Alignment = StringAlignment.Near;
            }
            else if (horizonAlignment == HAlignment.CENTER)
            {
                left = txtBox.Left + txtBox.Width / 2;
                stringFormat.Alignment = StringAlignment.Center;
            }
            else
            {
                left = txtBox.Right;
                stringFormat.Alignment = StringAlignment.Far;
            }

            using (var fontBrush = new SolidBrush(txtBox.ForeColor))
            {
                for (int currentLine = 0; currentLine < txtBox.Lines.Length; currentLine++)
                {
                    String line = txtBox.Lines[currentLine];
                    graphics.DrawString(line, txtBox.Font, fontBrush, new PointF(left, txtBox.Top + currentLine * txtBox.Font.Height), stringFormat);
                }
            }
        }

        /// <summary>
        /// Nothing is drawn when there is no snapshot or its area is empty; otherwise the bitmap is
        /// drawn unscaled at its clipped location.
        /// </summary>
        private void DrawTextByImage(Graphics graphics)
        {
            if(txtboxImage != null && txtboxImageRect.Width > 0 && txtboxImageRect.Height > 0)
            {
                graphics.DrawImageUnscaled(txtboxImage, txtboxImageRect.Location);
            }
        }

        /// <summary>
        /// Text that is not empty is flattened into the surface image; empty text removes the
        /// element instead.
        /// </summary>
        private void Flatten()
        {
            CaptureSurface surface = parent as CaptureSurface;
            if (surface != null)
            {
                if (!String.IsNullOrEmpty(txtBox.Text))
                {
                    surface.FlattenElementOnWholeImage(this);
                }
                else
                {
                    surface.RemoveElement(this, false);
                }
            }
        }
    }
}
