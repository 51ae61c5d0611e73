/*
 * Provides a text element on a capture surface whose text is typed into a separate floating input
 * window and, outside editing, painted from a bitmap snapshot of that window. Selecting the
 * element, releasing the mouse inside its inner area, or placing it with a click shows the window,
 * locks surface keys and sizes the element from the window. Deselecting it hides the window and
 * keeps a snapshot, or removes the element when the text is empty. Font and color fields are
 * pushed to the window through a bitmask. Window size changes flow back into Width and Height,
 * clamped to the canvas.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.WPF;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    [Serializable]
    public class AutosizeTextContainer : DrawableContainer, ITextContainer
    {
        // pad is used to prevent the borders of certain objects from being chopped off
        // due to it being drawn exactly to the edge
        [NonSerialized]
        private static readonly int padding = 6;

        [NonSerialized]
        private bool mouseDownedThis = false;

        [NonSerialized]
        private bool txtboxInitialized = false;

        [NonSerialized]
        private Bitmap tempBmp;

        [NonSerialized]
        private TextInputWindow txtBox = new TextInputWindow();

        private string text = "";

        [NonSerialized]
        private bool mouseHover;


        [NonSerialized]
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(AutosizeTextContainer));

        public string Text
        {
            get { return text; }
            // Routes through ChangeText so the window text and the PropertyChanged notification
            // stay in step with the field.
            set { ChangeText(value, false); }
        }

        public bool MouseHover
        {
            get { return mouseHover; }
            set
            {
                // Invalidates only on a real change, so repeated mouse moves over the element do
                // not repaint it.
                if (mouseHover != value)
                {
                    mouseHover = value;
                    this.Invalidate();
                }
            }
        }


        protected override Color SelectionBorderColor
        {
            get { return Color.FromArgb(40, 163, 255); }
        }

        public AutosizeTextContainer(Surface parent) : base(parent)
        {
            // Defaults are registered before Initialize, because Initialize reads all six of these
            // fields at once.
            AddField(GetType(), FieldType.LINE_COLOR, Color.Red);
            AddField(GetType(), FieldType.FONT_ITALIC, false);
            AddField(GetType(), FieldType.FONT_BOLD, false);
            AddField(GetType(), FieldType.FONT_UNDERLINE, false);
            AddField(GetType(), FieldType.FONT_FAMILY, SystemFonts.CaptionFont.FontFamily.Name);
            AddField(GetType(), FieldType.FONT_SIZE, 16.0f);
            Initialize();
        }

        public virtual void ChangeText(string newText, bool allowUndoable)
        {
            // Equal text is a no-op and raises no PropertyChanged.
            if (text != newText)
            {
                text = newText;

                txtBox.Text = newText;
                OnPropertyChanged("Text");
            }
        }

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // The window and this object's handlers are not serialized, so both are rebuilt and
            // the field values are pushed again.
            txtBox = new TextInputWindow();
            Initialize();
        }

        public override void Draw(Graphics graphics, Bitmap bmp, RenderMode renderMode)
        {
            
            Rectangle rect = GuiRectangle.GetGuiRectangle(Left, Top, Width, Height);
            
            // The border appears on hover as well as on selection, but only in EDIT render mode.
            if(Selected || MouseHover)
            {
                if (renderMode==RenderMode.EDIT)
                {
                    // 当需要预览时，不绘制选中边框
                    DrawSelectionBorder(graphics, rect);
                }
            }

            if (tempBmp != null)
            {
                // Scales padding by the zoom, with truncation: ShowScale 150 gives (int)1.5 = 1
                // and 6 pixels, 200 gives 12, and anything below 100 gives 0.
                int realPad = padding * (int)(ShowScale / 100.0f);
                // The snapshot is stretched into the bounds minus the padding on each side; for
                // example Width 200 and realPad 6 draw it 188 wide.
                graphics.DrawImage(tempBmp, Left + realPad, Top + realPad, Width - realPad * 2, Height - realPad * 2);
            }
        }

        public override bool HandleMouseDown(int x, int y)
        {
            // Places a new element so the click falls just inside its text area, recording the
            // same origin in boundsBeforeResize, and starts editing. It returns true even when the
            // click is outside the canvas.
            if (parent.CanvasRectangle.Contains(x, y))
            {
                Left = boundsBeforeResize.X = x - 6;
                Top = boundsBeforeResize.Y = y -16;
                EnableEdit();
            }
            return true;
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            if (parent != null)
            {
                // Tracks hover only when no other drawing tool is active.
                if (parent.DrawingMode == DrawingModes.None || parent.DrawingMode == DrawingModes.AutosizeText)
                {
                    MouseHover = Contains(e.X, e.Y);

                    if (MouseHover)
                    {
                        Rectangle inner = Bounds;
                        // Points within padding of the edge show the move cursor and interior
                        // points the text cursor; OnMouseDown uses the same inner rectangle.
                        inner.Inflate(-padding, -padding);
                        parent.Cursor = (inner.Contains(e.Location) ? CustomCursors.Text : Cursors.SizeAll);
                    }
                }
            }
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle inner = Bounds;
            inner.Inflate(-padding, -padding);
            if (inner.Contains(e.X, e.Y))
            {
                mouseDownedThis = true;
            }
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (mouseDownedThis)
            {
                mouseDownedThis = false;
                EnableEdit();
            }
        }


        public override bool ClickableAt(int x, int y)
        {
            // Uses the same rectangle that Draw frames with the selection border.
            Rectangle rect = GuiRectangle.GetGuiRectangle(Left, Top, Width, Height);
            return rect.Contains(x, y);
        }

        public override void OnLocateChanged()
        {
            base.OnLocateChanged();
            // Keeps the floating window over the element after it moves.
            UpdateTextBoxLocation();
        }

        private void TextContainer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Selected")
            {
                if (Selected)
                {
                    EnableEdit();
                }
                else
                {
                    // An empty deselected element goes to Flatten, whose empty branch removes it
                    // from the surface.
                    if (string.IsNullOrEmpty(txtBox.Text))
                    {
                        Flatten();
                    }
                    else
                    {
                        DisableEdit();
                        MouseHover = false;
                    }
                }
            }
        }

        private void TextContainer_FieldChanged(object sender, FieldChangedEventArgs e)
        {
            if (e.Field.FieldType == FieldType.FONT_FAMILY)
            {
                // These bit values match the mask decoded in UpdateFromFieldValue, so a field
                // change refreshes only its own window property.
                UpdateFromFieldValue(32);
            }
            else if (e.Field.FieldType == FieldType.FONT_BOLD)
            {
                UpdateFromFieldValue(16);
            }
            else if (e.Field.FieldType == FieldType.FONT_ITALIC)
            {
                UpdateFromFieldValue(8);
            }
            else if (e.Field.FieldType == FieldType.FONT_UNDERLINE)
            {
                UpdateFromFieldValue(4);
            }
            else if (e.Field.FieldType == FieldType.FONT_SIZE)
            {
                UpdateFromFieldValue(2);
            }
            else if (e.Field.FieldType == FieldType.LINE_COLOR)
            {
                UpdateFromFieldValue(1);
            }
        }

        private void Initialize()
        {
            EnableGrippers = false;
            DrawOnClick = true;
            AutoSize = true;
            CanCopy = false;

            // all updates
            UpdateFromFieldValue(63);

            PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(TextContainer_PropertyChanged);
            FieldChanged += new FieldChangedEventHandler(TextContainer_FieldChanged);
        }

        // mask: 32:fontfamily 16:bold 8:italic 4:underline, 2:fontsize, 1:color
        private void UpdateFromFieldValue(int mask)
        {
            // Each bit is tested on its own; for example mask 6 updates only size and underline.
            if ((mask & 32) > 0)
            {
                txtBox.TextFontFamily = GetFieldValueAsString(FieldType.FONT_FAMILY);
            }
            if ((mask & 16) > 0)
            {
                txtBox.TextFontBold = GetFieldValueAsBool(FieldType.FONT_BOLD);
            }

            if ((mask & 8) > 0)
            {
                txtBox.TextFontItalic = GetFieldValueAsBool(FieldType.FONT_ITALIC);
            }

            if ((mask & 4) > 0)
            {
                txtBox.TextFontUnderline = GetFieldValueAsBool(FieldType.FONT_UNDERLINE);
            }

            if ((mask & 2) > 0)
            {
                txtBox.TextFontSize = GetFieldValueAsFloat(FieldType.FONT_SIZE);
            }

            if ((mask & 1) > 0)
            {
                Color c = GetFieldValueAsColor(FieldType.LINE_COLOR);
                // Only R, G and B are copied, so any alpha in LINE_COLOR does not reach the
                // window.
                txtBox.TextColor = System.Windows.Media.Color.FromRgb(c.R, c.G, c.B);
            }
        }

        private void EnableEdit()
        {
            // InitializeTextBox dereferences parent through FindForm, so the first edit needs a
            // parent.
            if (!txtboxInitialized)
            {
                InitializeTextBox();
            }

            if (parent != null)
            {
                // Locks surface shortcuts while typing and stops clicks from starting a new
                // element; DisableEdit reverses both flags.
                parent.KeysLocked = true;
                parent.CanDrawNewElement = false;
            }

            // Drops the snapshot so Draw does not paint old text under the live window.
            if (tempBmp != null)
            {
                tempBmp.Dispose();
                tempBmp = null;
            }

            // Positions the window, shows it, then sizes the element from it. UpdateSize may shift
            // Left or Top to stay inside the canvas and then repositions the window.
            UpdateTextBoxLocation();
            txtBox.Show();
            UpdateSize(txtBox.Width, txtBox.Height);
            txtBox.Focus();
        }

        private void DisableEdit()
        {
            // The snapshot taken here is what Draw shows once the window is hidden.
            DrawToTempBmp();

            txtBox.Hide();

            if(parent != null)
            {
                parent.KeysLocked = false;
                parent.CanDrawNewElement = true;
            }
        }

        private void DrawToTempBmp()
        {
            // The old bitmap is disposed first. If SaveToImage returns null, tempBmp stays null
            // and Draw paints no text.
            if (tempBmp != null)
            {
                tempBmp.Dispose();
                tempBmp = null;
            }

            MemoryStream ms = txtBox.SaveToImage();
            if (ms != null)
            {
                tempBmp = new Bitmap(ms);
            }
        }

        /// <summary>
        /// Private replacement for the base Flatten. Non-empty text is flattened by the surface;
        /// empty text hides the window and removes the element.
        /// </summary>
        private new void Flatten()
        {
            if (!string.IsNullOrEmpty(txtBox.Text))
            {
                if(parent!=null)
                    this.parent.FlattenElement(this);
            }
            else
            {
                this.DisableEdit();
                if(parent!=null)
                    parent.RemoveElement(this, false);
            }
        }

        private void InitializeTextBox()
        {
            // Passes the surface handle and its form's TopMost flag to the window.
            txtBox.SetOwner(this.parent?.Handle, this.parent.FindForm()?.TopMost);
            UpdateTextBoxMax();
            // Window resizes feed UpdateSize, and Escape deselects, which runs the Selected branch
            // of TextContainer_PropertyChanged.
            txtBox.WindowSizeChanged += new System.Action<double, double>(TxtBox_SizeChanged);
            txtBox.EscapePressed += new System.Action(TxtBox_EscapePressed);

            txtboxInitialized = true;
        }

        private void TxtBox_EscapePressed()
        {
            this.Selected = false;
        }

        private void TxtBox_SizeChanged(double winWidth, double winHeight)
        {
            UpdateSize(winWidth, winHeight);
            parent?.Refresh();
        }

        private void UpdateSize(double winWidth, double winHeight)
        {
            // 预留文本框边界
            int offset = padding * (int)(ShowScale / 100.0f);

            // Window sizes are divided by the DPI factor elsewhere, so here they are multiplied
            // back and the padding is added. For example, 100 at factor 1.5 with offset 6 gives
            // 150 + 12 = 162.
            Width = (int)(winWidth * DpiProcessor.DpiScaleFactorX) + offset * 2;
            Height = (int)(winHeight * DpiProcessor.DpiScaleFactorY) + offset * 2;

            if (parent != null)
            {
                Rectangle rec = parent.CanvasRectangle;
                bool locationChanged = false;
                // Shifts the element back when it reaches the canvas edge. For example, Right 800,
                // Left 700 and Width 162 give 862 ≥ 800, so Left becomes 638.
                if (this.Left + Width >= rec.Right)
                {
                    locationChanged = true;
                    Left = rec.Right - Width;
                }
                if (this.Top + Height >= rec.Bottom)
                {
                    locationChanged = true;
                    Top = rec.Bottom - Height;
                }

                if (locationChanged)
                {
                    UpdateTextBoxLocation();
                }
            }

            Invalidate();
        }

        private void UpdateTextBoxMax()
        {
            // 预留文本框边界
            int offset = padding * (int)(ShowScale / 100.0f);

            Rectangle rec = parent.CanvasRectangle;
            // The maximum is the canvas minus padding, in window units. The minimum is 80 wide and
            // two font sizes high, each capped by that maximum.
            txtBox.SetMaxSize((rec.Width - offset * 2) / DpiProcessor.DpiScaleFactorX, (rec.Height - offset * 2) / DpiProcessor.DpiScaleFactorY);
            txtBox.SetMinSize(Math.Min(80, txtBox.MaxWidth), Math.Min(txtBox.FontSize * 2, txtBox.MaxHeight));
        }

        private void UpdateTextBoxLocation()
        {
            if (parent != null)
            {
                // 预留文本框边界
                int offset = padding * (int)(ShowScale / 100.0f);

                // Converts the surface location to screen coordinates, adds the padding and
                // divides by the DPI factor, the inverse of UpdateSize. For example, X 300, offset
                // 6 and factor 1.5 give 204.
                Point loc = parent.PointToScreen(Location);
                txtBox.Left = (loc.X + offset) / DpiProcessor.DpiScaleFactorX;
                txtBox.Top = (loc.Y + offset) / DpiProcessor.DpiScaleFactorY;
            }
        }
    }
}
