/*
 * Keeps an editable text element on the surface by pairing its Text with a TransparentTextBox
 * control that is shown only while editing. Double-click, a small click on the selected element,
 * or a mouse-up opens the box; Escape, a press outside, deselection or a non-normal render hides
 * it and gives focus back to the surface. Font, alignment and line-colour field changes are pushed
 * into the box, and the box's content size widens or heightens the element. The constructor,
 * OnDeserialized and CloneData each create a fresh box and call Initialize to wire it before any
 * sizing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    /// <summary>
    /// A TextContainer is a surface element containing a text.
    /// </summary>
    [Serializable]
    public class EditableTextContainer : TextContainer
    {
        /// <summary>
        /// Set when the text box loses focus; the next differing ChangeText records one
        /// TextChangeMemento and clears it, so a run of typing becomes a single undo step.
        /// </summary>
        private bool textChangeUndoable;
        /// <summary>
        /// Location of the last mouse-down, which OnClick compares against to tell a click from a
        /// drag.
        /// </summary>
        [NonSerialized]
        private Point mouseDownPos;

        /// <summary>
        /// Last alignment read from the TEXT_HORIZONTAL_ALIGNMENT field; it is read from the field
        /// again on each UpdateTextAlignment, so it is not serialized.
        /// </summary>
        [NonSerialized]
        private HAlignment horizonAlignment;

        /// <summary>
        /// Builds no text box and registers no fields; a box is created only by the other
        /// constructor, OnDeserialized or CloneData.
        /// </summary>
        public EditableTextContainer()
        {
        }

        /// <summary>
        /// Registers the fill, font and alignment fields with their defaults (transparent fill,
        /// generic sans-serif at size 18, left alignment) before the box is created, because
        /// Initialize reads the alignment field and UpdateTextFont reads the font fields.
        /// </summary>
        public EditableTextContainer(Surface parent)
            : base(parent)
        {
            AddField(GetType(), FieldType.FILL_COLOR, Color.Transparent, false);
            AddField(GetType(), FieldType.FONT_ITALIC, false, true);
            AddField(GetType(), FieldType.FONT_BOLD, false, true);
            AddField(GetType(), FieldType.FONT_UNDERLINE, false, true);
            AddField(GetType(), FieldType.FONT_FAMILY, FontFamily.GenericSansSerif.Name, true);
            AddField(GetType(), FieldType.FONT_SIZE, 18f, true);
            AddField(GetType(), FieldType.TEXT_HORIZONTAL_ALIGNMENT, HAlignment.LEFT, false);
            txtBox = new TransparentTextBox();

            Initialize();
            UpdateTextFont();
        }
        /// <summary>
        /// After deserialization a new box is created from the restored Text, wired by Initialize
        /// and grown to the minimum size by InitializeSize.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            this.txtBox = new TransparentTextBox();
            this.txtBox.Text = this.Text;
            Initialize();
            InitializeSize();
        }
        public override void ChangeText(string newText, bool allowUndoable)
        {
            // The old text is read and the memento is made before base.ChangeText runs, only when
            // the text really differs.
            string text = this.Text;
            if (text != newText && textChangeUndoable && allowUndoable)
            {
                // Clearing the flag first means further keystrokes in the same editing session add
                // no more mementos until the box loses focus again.
                textChangeUndoable = false;
                parent.MakeUndoable(new TextChangeMemento(this), false);
            }
            base.ChangeText(newText, allowUndoable);
        }
        #region 重绘

        /// <summary>
        /// While the box is visible in normal rendering it paints the text itself, so only the box
        /// is invalidated and nothing is drawn twice; in any other render mode editing is closed
        /// first so the text is drawn by DrawTextByTextBoxContent.
        /// </summary>
        public override void Draw(Graphics graphics, Bitmap bmp, RenderMode rm)
        {
            Rectangle drawingRect = GuiRectangle.GetGuiRectangle(Left, Top, Width, Height);
            if (Selected && rm == RenderMode.Normal)
            {
                DrawSelectionBorder(graphics, drawingRect);
            }
            // 处理文本编辑区与普通文本绘制
            if (this.txtBox.Visible)
            {
                if (rm == RenderMode.Normal)
                {
                    this.txtBox.Invalidate();
                    return;
                }
                else
                {
                    // 使得文本绘制区的控件不可见
                    DisableEdit();
                }
            }
            DrawTextByTextBoxContent(graphics, bmp);
        }
        #endregion

        #region 事件Binding

        #region 文本编辑
        /// <summary>
        /// The box is positioned over the element before it is shown, so editing opens where the
        /// text sits.
        /// </summary>
        public override void OnDoubleClick()
        {
            UpdateTextBoxBounds();
            EnableEdit();
        }
        public override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Stored for the drag check in OnClick.
            this.mouseDownPos = e.Location;
            // A press outside the element ends editing; a press inside the element but outside the
            // visible box also ends it, unless Text is empty.
            if (!Contains(e.X, e.Y))
            {
                DisableEdit();
            }
            else
            {
                if (this.txtBox.Visible && !string.IsNullOrEmpty(Text))
                {
                    Rectangle txtBoxRect = new Rectangle(this.txtBox.Location, this.txtBox.Size);
                    if (!txtBoxRect.Contains(e.Location))
                    {
                        DisableEdit();
                    }
                }
            }
        }
        public override void OnClick(MouseEventArgs e)
        {
            // Editing opens only when the box is hidden, the click is inside the box area and the
            // release stays within one pixel of the press in both axes; e.g. down at (10,10), up
            // at (11,9) opens it, up at (12,10) does not, so drags never open the editor.
            if (Selected)
            {
                Rectangle txtBoxRect = new Rectangle(this.txtBox.Location, this.txtBox.Size);
                // 这里特意处理一下，避免mouseDown就enableEdit，导致文本框失去焦点之后无法关闭的问题
                if (!this.txtBox.Visible && txtBoxRect.Contains(e.Location) && Math.Abs(e.X - this.mouseDownPos.X) <= 1 && Math.Abs(e.Y - this.mouseDownPos.Y) <= 1)
                {
                    EnableEdit();
                    // The caret is placed after the box is shown and focused, so it lands at the
                    // clicked spot.
                    UpdateTextCursorPosByClick(e.Location);
                }
            }
        }

        public override void HandleMouseUp(int x, int y)
        {
            // The element is first grown to the minimum size from InitializeSize, so editing never
            // opens on a box too small to type in.
            InitializeSize();
            EnableEdit();
        }
        #endregion

        #region 缩放

        public override void ChangedShowScale(float newScale, Point oldCanvasLocation, Point newCanvasLocation)
        {
            parent.SuspendLayout();
            // Position is rescaled around the canvas origin: the offset from the old canvas
            // location is multiplied by newScale/ShowScale and added to the new location. E.g.
            // Left 150, old X 50, new X 40, 100 to 200: (150-50)*2+40 = 240. ShowScale is updated
            // last because this ratio reads the old value.
            float scaledCount = newScale / ShowScale;
            Left = (int)((Left - oldCanvasLocation.X) * scaledCount) + newCanvasLocation.X;
            Top = (int)((Top - oldCanvasLocation.Y) * scaledCount) + newCanvasLocation.Y;
            Width = (int)(Width * scaledCount);
            Height = (int)(Height * scaledCount);
            UpdateTextBoxBounds();
            // ShowScale is a percentage while ZoomFactor is a factor, so 200 becomes 2.0.
            this.txtBox.ZoomFactor = newScale / 100f;
            ShowScale = newScale;
            parent.ResumeLayout();
            parent.Invalidate();
        }
        #endregion

        #region other events

        public override void OnParentRemovingSelf()
        {
            base.OnParentRemovingSelf();
            // The text box leaves the surface's controls along with the element.
            parent.Controls.Remove(this.txtBox);
        }
        private void TextContainer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Selected"))
            {
                // On deselection editing ends; an element whose box holds no text is removed from
                // the surface, otherwise only its grippers are hidden.
                if (!Selected)
                {
                    DisableEdit();
                    if (String.IsNullOrEmpty(txtBox.Text))
                    {
                        parent.RemoveElement(this, false);
                    }
                    else
                    {
                        HideGrippers();
                    }
                }
            }
        }

        private void TextContainer_FieldChanged(object sender, FieldChangedEventArgs e)
        {
            // The five font fields rebuild the font, the alignment field reapplies paragraph
            // alignment and LINE_COLOR recolours the box text; every field change repaints the
            // element.
            if (e.Field.FieldType == FieldType.FONT_FAMILY ||
                    e.Field.FieldType == FieldType.FONT_BOLD ||
                    e.Field.FieldType == FieldType.FONT_ITALIC ||
                    e.Field.FieldType == FieldType.FONT_UNDERLINE ||
                    e.Field.FieldType == FieldType.FONT_SIZE)
            {
                UpdateTextFont();
            }
            else if (e.Field.FieldType == FieldType.TEXT_HORIZONTAL_ALIGNMENT)
            {
                UpdateTextAlignment();
            }
            else if (e.Field.FieldType == FieldType.LINE_COLOR)
            {
                this.txtBox.ForeColor = GetFieldValueAsColor(FieldType.LINE_COLOR);
            }
            Invalidate();
        }
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DisableEdit();
                // SuppressKeyPress keeps the Escape key out of the box.
                e.SuppressKeyPress = true;
            }
        }

        private void txtBox_LostFocus(object sender, EventArgs e)
        {
            // Arms undo recording for the next text change, see ChangeText.
            textChangeUndoable = true;
        }

        private void txtBox_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // Fits the element to the box content unless grippers are resizing it. The content
            // size is clamped between the box's MinSize and MaxSize, then padding is added on both
            // sides; e.g. content width 300 with MaxSize 200 gives 200 plus twice the padding.
            if (Status != EditStatus.RESIZING)
            {
                int txtBoxNewWidth = Math.Min(txtBox.MaxSize.Width, Math.Max(txtBox.MinSize.Width, e.NewRectangle.Width));
                int txtBoxNewHeight = Math.Min(txtBox.MaxSize.Height, Math.Max(txtBox.MinSize.Height, e.NewRectangle.Height));

                bool sizeChanged = false;
                int newWidth = txtBoxNewWidth + TextContainer.padding * 2;
                if (Width != newWidth)
                {
                    Width = newWidth;
                    sizeChanged = true;
                }
                int newHeight = txtBoxNewHeight + TextContainer.padding * 2;
                // Width follows the content both ways, but height only grows here, so extra height
                // set earlier is kept.
                if (Height < newHeight)
                {
                    Height = newHeight;
                    sizeChanged = true;
                }
                if (sizeChanged)
                {
                    UpdateTextBoxBounds();
                    if (parent != null)
                    {
                        parent.Refresh();
                    }
                }
            }
        }
        #endregion

        #endregion

        #region 自定义

        /// <summary>
        /// Wires the current txtBox and subscribes the property and field handlers, so callers
        /// assign txtBox before calling it.
        /// </summary>
        private void Initialize()
        {
            DrawOnClick = true;
            InitializeTextBox();
            UpdateTextAlignment();
            PropertyChanged += this.TextContainer_PropertyChanged;
            FieldChanged += this.TextContainer_FieldChanged;
        }
        private void InitializeTextBox()
        {
            // The binding writes Text into the box, also each time the box comes into another parent (a
            // tab switch); typing goes back into Text at once, so that write keeps what was typed. The
            // box starts hidden until editing begins.
            this.txtBox.DataBindings.Add("Text", this, "Text", false);
            this.txtBox.TextChanged += (sender, e) => Text = txtBox.Text;
            this.txtBox.Visible = false;
            this.txtBox.ForeColor = GetFieldValueAsColor(FieldType.LINE_COLOR);
            this.txtBox.Cursor = CustomCursors.Text;
        }

        private void InitializeSize()
        {
            // 最小范围
            int expectedWidth = font == null ? 0 : (int)(font.Height * 8 * ShowScale / 100);
            int expectedHeight = font == null ? 0 : (int)(font.Height * 2 * ShowScale / 100);
            int newWidth = (Width > expectedWidth) ? Width : expectedWidth;
            int newHeight = (Height > expectedHeight) ? Height : expectedHeight;
            if (parent != null)
            {
                // The size is then trimmed so the element stops at the canvas's right and bottom
                // edges; e.g. Left 900 with canvas right 1000 caps the width at 100.
                if (Left + newWidth > parent.CanvasRectangle.Right)
                {
                    newWidth = parent.CanvasRectangle.Right - Left;
                }
                if (Top + newHeight > parent.CanvasRectangle.Bottom)
                {
                    newHeight = parent.CanvasRectangle.Bottom - Top;
                }
            }
            Width = newWidth;
            Height = newHeight;
            UpdateTextBoxBounds();
        }

        #region 文本编辑相关
        protected override void EnableEdit()
        {
            // Editing is refused for an element with no width or height.
            if (this.Width == 0 || Height == 0)
            {
                return;
            }
            parent.KeysLocked = true;
            parent.CanDrawNewElement = false;
            // The box is added and its handlers subscribed only on the first open, so they are
            // never attached twice; later opens only resync zoom, font and alignment.
            if (!parent.Controls.Contains(txtBox))
            {
                UpdateTextBoxBounds();
                parent.Controls.Add(txtBox);
                this.txtBox.LostFocus += this.txtBox_LostFocus;
                this.txtBox.KeyDown += this.txtBox_KeyDown;
                this.txtBox.ContentsResized += this.txtBox_ContentsResized;
            }
            txtBox.ZoomFactor = ShowScale / 100f;
            txtBox.Font = font;
            UpdateTextAlignment();
            txtBox.ScrollBars = RichTextBoxScrollBars.None;
            txtBox.Show();
            txtBox.Focus();
        }
        protected override void DisableEdit()
        {
            // Focus moves to the surface before the box hides, and the key and drawing locks set
            // by EnableEdit are released.
            parent.Focus();
            txtBox.Hide();
            parent.KeysLocked = false;
            parent.CanDrawNewElement = true;
        }
        #endregion

        private void UpdateTextAlignment()
        {
            txtBox.SuspendLayout();
            // RichTextBox alignment applies to the selection, so all text is selected, aligned and
            // then deselected; any value other than CENTER or LEFT maps to right alignment.
            txtBox.SelectAll();
            horizonAlignment = (HAlignment)(GetFieldValue(FieldType.TEXT_HORIZONTAL_ALIGNMENT));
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
            txtBox.ResumeLayout();
        }
        private void DrawText(Graphics graphics)
        {
            StringFormat format = new StringFormat();
            //格式字符串指定显示格式宽度
            format.FormatFlags |= StringFormatFlags.FitBlackBox;
            format.FormatFlags |= StringFormatFlags.DisplayFormatControl;
            Rectangle txtBoxRectangle = new Rectangle(txtBox.Location, txtBox.Size);
            using (Brush br = new SolidBrush(txtBox.ForeColor))
            {
                // At 100% the text is drawn straight into the box rectangle. Otherwise it is laid
                // out in a rectangle shrunk by 100/ShowScale inside a transparent bitmap and
                // stretched back with nearest-neighbour sampling; e.g. a 200x50 box at 200% lays
                // out in 100x25 and is doubled.
                if (ShowScale == 100)
                {
                    graphics.DrawString(txtBox.Text, txtBox.Font, br, txtBoxRectangle, format);
                }
                else
                {
                    using (Bitmap scaledImg = ScreenCaptureImage.ImageOperator.CreateEmptyBitmap(txtBoxRectangle.Width, txtBoxRectangle.Height, parent.Image.PixelFormat, Color.Transparent, parent.Image.HorizontalResolution, parent.Image.VerticalResolution))
                    {
                        Rectangle renderRect = new Rectangle(0, 0, (int)(txtBoxRectangle.Width * 100 / ShowScale), (int)(txtBoxRectangle.Height * 100 / ShowScale));
                        using (Graphics gScaled = Graphics.FromImage(scaledImg))
                        {
                            gScaled.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                            gScaled.DrawString(txtBox.Text, txtBox.Font, br, renderRect, format);
                        }
                        graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                        graphics.DrawImage(scaledImg, txtBoxRectangle, renderRect, GraphicsUnit.Pixel);
                    }
                }
            }
        }
        #endregion

        public override void CloneData(object srcObj)
        {
            base.CloneData(srcObj);
            EditableTextContainer srcTxt = srcObj as EditableTextContainer;
            if (srcTxt != null)
            {
                Text = srcTxt.Text;
            }
            // The copy gets its own new box instead of sharing the source's control, then reruns
            // wiring, sizing, font, alignment and placement.
            this.txtBox = new TransparentTextBox();
            this.txtBox.Text = this.Text;
            Initialize();
            InitializeSize();
            UpdateTextFont();
            UpdateTextAlignment();
            UpdateTextBoxBounds();
        }
    }
}
