/*
 * Four owner-drawn Windows Forms controls: a color swatch that shows either one fore color block
 * or two overlapping fore and back squares, an image button that swaps between normal, hover,
 * pressed and grayed images, a panel that places ten tool buttons on a four-column grid and shows
 * two rows at a time, and a number box with up and down arrow boxes. Each control turns on user
 * painting with double buffering and redraws everything in OnPaint. The first three controls store
 * mouse state in fields that their mouse handlers set before invalidating. Clickable areas are
 * rectangles that are computed either on size or mode change (ColorButton) or during each paint
 * (ListViewUpDown, NumericUpDownEx), and the click handlers hit-test those same rectangles. Most
 * clicks only raise events. ColorButton is the exception: on double click it opens a
 * ColorPaletteForm and stores the chosen color itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// DefaultEvent names the event that the Windows Forms designer wires up when the control is
    /// double-clicked on a design surface.
    /// </summary>
    [DefaultEvent("ColorForeSelected")]
    public class ColorButton : UserControl
    {
        /// <summary>
        /// Set only by single clicks in two-square mode. It becomes true after a click inside the
        /// fore square and false after one inside the back square. Clicks outside both squares, and
        /// every click in simple mode, leave it unchanged.
        /// </summary>
        public bool ForeOrBack { get; set; } = true;

        /// <summary>
        /// The Changed events fire from the property setters only when the value really differs.
        /// The Selected events fire from click and double-click handling instead.
        /// </summary>
        public event Action<ColorButton> ColorForeChanged;
        public event Action<ColorButton> ColorBackChanged;
        public event Action<ColorButton> ColorForeSelected;
        public event Action<ColorButton> ColorBackSelected;
        /// <summary>
        /// DefaultValue only tells the designer which value it can skip when serializing. It
        /// matches the Red field initializer, so the two must change together.
        /// </summary>
        [DefaultValue(typeof(Color), "Red")]
        public Color ColorFore
        {
            get { return colorFore; }
            set
            {
                // An equal color skips both the repaint and the event, so assigning the current
                // color raises nothing.
                if (colorFore != value)
                {
                    colorFore = value;
                    this.Invalidate();
                    ColorForeChanged?.Invoke(this);
                }
            }
        }

        [DefaultValue(typeof(Color), "White")]
        public Color ColorBack
        {
            get { return colorBack; }
            set
            {
                if (colorBack != value)
                {
                    colorBack = value;
                    this.Invalidate();
                    ColorBackChanged?.Invoke(this);
                }
            }
        }

        [DefaultValue(true)]
        public bool IsSimple
        {
            get { return isSimple; }
            set
            {
                // Switching to two-square mode lays out the squares from the current size.
                // Switching back leaves the old rectangles in place, which is harmless because
                // they are only read while IsSimple is false.
                if(isSimple != value)
                {
                    isSimple = value;
                    if (!isSimple)
                    {
                        UpdateForeBackRect();
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Consulted only in simple mode on double click. Two-square mode opens the dialog whatever
        /// this is set to.
        /// </summary>
        [DefaultValue(false)]
        public bool CanChangeColor { get; set; } = false;
        /// <summary>
        /// mouseIsOn drives the simple-mode border. mouseOnFore and mouseOnBack drive the
        /// per-square borders and are only updated in two-square mode.
        /// </summary>
        private bool mouseIsOn = false;
        private bool mouseOnFore = false;
        private bool mouseOnBack = false;
        private System.ComponentModel.IContainer components;

        private bool MouseOnFore
        {
            get { return mouseOnFore; }
            set
            {
                // Repainting only when the flag flips lets OnMouseMove assign it on every move
                // without queuing a repaint each time.
                if (mouseOnFore != value)
                {
                    mouseOnFore = value;
                    this.Invalidate();
                }
            }
        }

        private bool MouseOnBack
        {
            get { return mouseOnBack; }
            set
            {
                if (mouseOnBack != value)
                {
                    mouseOnBack = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Hit-test and paint areas of the two squares, in client coordinates. They stay Empty
        /// until UpdateForeBackRect runs in two-square mode.
        /// </summary>
        private Rectangle rectFore = Rectangle.Empty;
        private Rectangle rectBack = Rectangle.Empty;
        private Color colorFore = Color.Red;
        private Color colorBack = Color.White;
        private bool isSimple = true;

        /// <summary>
        /// Static pens are shared by every instance, so paint code borrows them and must not
        /// dispose them.
        /// </summary>
        private static readonly Pen normalBorderPen = new Pen(Color.FromArgb(230, 233, 237));
        private static readonly Pen hoverBorderPen = new Pen(Color.FromArgb(135, 182, 238));
        /// <summary>
        /// Computed once, when the type is first used, so the square size is fixed from then on.
        /// </summary>
        private static readonly Size foreBackSize = DpiProcessor.GetScaledSize(32, 32);

        public ColorButton()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint lets OnPaint draw everything without a separate
            // background erase, and OptimizedDoubleBuffer draws off-screen to avoid flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The squares are placed relative to the control's centre, so each resize in
            // two-square mode must recompute them or hit tests would no longer match what is
            // drawn.
            if (!IsSimple)
            {
                UpdateForeBackRect();
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseIsOn = true;
            this.Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing both square flags here stops a hover border from staying lit when the
            // pointer leaves across a square's edge.
            mouseIsOn = false;
            MouseOnFore = false;
            MouseOnBack = false;
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!IsSimple)
            {
                MouseOnFore = rectFore.Contains(e.Location);
                // Where the squares overlap, the fore square wins, which matches the paint order
                // that draws fore on top.
                MouseOnBack = !MouseOnFore && rectBack.Contains(e.Location);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect;

            if (IsSimple)
            {
                using (Brush brush = new SolidBrush(ColorFore))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Height);
                }
                // DrawRectangle covers width + 1 pixels, so Width - 1 and Height - 1 keep the
                // border inside the client area.
                e.Graphics.DrawRectangle(mouseIsOn ? hoverBorderPen : normalBorderPen, 0, 0, this.Width - 1, this.Height - 1);
            }
            else
            {
                // Back is painted first and fore second, so in the overlap the fore square covers
                // the back one.
                rect = rectBack;
                using (Brush brush = new SolidBrush(ColorBack))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                rect.Inflate(1, 1);
                e.Graphics.DrawRectangle(MouseOnBack ? hoverBorderPen : normalBorderPen, rectBack);

                rect = rectFore;
                using (Brush brush = new SolidBrush(ColorFore))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                rect.Inflate(1, 1);
                e.Graphics.DrawRectangle(MouseOnFore ? hoverBorderPen : normalBorderPen, rectFore);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (IsSimple)
            {
                // In simple mode a single click only reports the swatch as picked; it never opens
                // the dialog.
                ColorForeSelected?.Invoke(this);
            }
            else
            {
                // Fore is tested first, so a click in the overlap selects the fore square.
                if (rectFore.Contains(e.Location))
                {
                    ForeOrBack = true;
                }
                else if (rectBack.Contains(e.Location))
                {
                    ForeOrBack = false;
                }
            }
        }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Color c;
            // In simple mode a double click opens the dialog only when CanChangeColor is true, and
            // ColorForeSelected is raised even if the dialog is cancelled. Without CanChangeColor,
            // a double click does nothing here.
            if (IsSimple && CanChangeColor)
            {
                if (CanChangeColor)
                {
                    if (GetColorFromDialog(out c))
                    {
                        ColorFore = c;
                    }
                }
                ColorForeSelected?.Invoke(this);
            }
            // In two-square mode the Selected event fires only after a confirmed color. A
            // cancelled dialog raises nothing, and a double click outside both squares is ignored.
            if (!IsSimple)
            {
                if (rectFore.Contains(e.Location))
                {
                    if (GetColorFromDialog(out c))
                    {
                        ColorFore = c;
                        ColorForeSelected?.Invoke(this);
                    }
                }
                else if (rectBack.Contains(e.Location))
                {
                    if (GetColorFromDialog(out c))
                    {
                        ColorBack = c;
                        ColorBackSelected?.Invoke(this);
                    }
                }
            }
        }
        private void UpdateForeBackRect()
        {
            if (IsSimple)
            {
                rectFore = rectBack = Rectangle.Empty;
            }
            else
            {
                // Example, if scaling leaves 12 here and 32 for the squares, on a 64×64 control:
                // fore = (64+12)/2 − 32 = 6, giving (6,6,32,32); back = (64−12)/2 = 26, giving
                // (26,26,32,32). The two squares therefore overlap between 26 and 38, with back
                // offset down and to the right.
                int topCornerSpace = DpiProcessor.GetScaledValue(12, ScaleXY.X);
                this.rectFore = new Rectangle((this.Width + topCornerSpace) / 2 - foreBackSize.Width, (this.Height + topCornerSpace) / 2 - foreBackSize.Height, foreBackSize.Width, foreBackSize.Height);
                this.rectBack = new Rectangle((this.Width - topCornerSpace) / 2, (this.Height - topCornerSpace) / 2, foreBackSize.Width, foreBackSize.Height);
            }
        }
        /// <summary>
        /// Returns true with the picked color only when the dialog ends with OK. Otherwise newColor
        /// keeps Red, which callers discard because they test the return value first.
        /// </summary>
        private bool GetColorFromDialog(out Color newColor)
        {
            newColor = Color.Red;
            using (ColorPaletteForm cbf = new ColorPaletteForm())
            {
                // ParentForm is null when the control is not hosted on a form. In that case the
                // dialog centres on the screen instead of over its owner.
                cbf.Owner = this.ParentForm;
                cbf.StartPosition = cbf.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                if (cbf.ShowDialog() == DialogResult.OK)
                {
                    newColor = cbf.Color;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent in this class leaves components null, so the check skips it and
            // only the base control is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ColorButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.DoubleBuffered = true;
            this.Name = "ColorButton";
            this.Size = new System.Drawing.Size(16, 16);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// An image button with three state images. IsSelected keeps it highlighted like a toggle, and
    /// each click raises ButtonClick.
    /// </summary>
    [Serializable]
    [DefaultEvent("ButtonClick")]
    public class EditModeButton : UserControl
    {
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// These are protected so that derived buttons can read the hover and press state while
        /// painting.
        /// </summary>
        protected bool mouseHover = false;
        protected bool mouseDown = false;
        private bool isSelected = false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    // Repaints only on a real change, so setting the same selection state again
                    // costs nothing.
                    isSelected = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// The button only draws these images and never disposes them, so they can be shared
        /// between buttons.
        /// </summary>
        public Image NormalImage { get; set; }
        public Image HoverImage { get; set; }
        public Image DownImage { get; set; }
        public Size ImageSize { get; set; } = DpiProcessor.GetScaledSize(20, 20);

        public event EventHandler ButtonClick;

        /// <summary>
        /// Shared by all instances, like ColorButton's pens, so paint code must not dispose them.
        /// </summary>
        protected static Pen borderPen = new Pen(Color.FromArgb(135, 182, 225));
        protected static Brush backBrush = new SolidBrush(Color.FromArgb(235, 242, 255));

        public EditModeButton()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        public void SetImage(Image normal, Image hover, Image down)
        {
            this.NormalImage = normal;
            this.HoverImage = hover;
            this.DownImage = down;
        }
        private string toolTipText = "";
        /// <summary>
        /// The text is only stored here and takes effect at the next mouse enter. Null becomes
        /// empty, which shows no tooltip.
        /// </summary>
        public void SetToolTip(string toolTipText)
        {
            this.toolTipText = toolTipText ?? "";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The highlight border and fill appear while the button is selected, pressed or
            // hovered. Otherwise only the image is drawn over the plain background.
            if (IsSelected || mouseDown || mouseHover)
            {
                g.DrawRectangle(borderPen, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                g.FillRectangle(backBrush, 1, 1, this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2);
            }
            // The operands are ints, so the centring uses integer division. Example: a 24-pixel
            // client width with a 20-pixel image gives an x of (24 − 20) / 2 = 2.
            RectangleF imageRect = new RectangleF((this.ClientRectangle.Width - this.ImageSize.Width) / 2,
                                                 (this.ClientRectangle.Height - this.ImageSize.Height) / 2,
                                                 this.ImageSize.Width, this.ImageSize.Height);

            // When enabled, pressed beats hover and hover beats normal. When disabled, a grayscale
            // version of NormalImage is drawn whatever the mouse state.
            Image btnImage = this.Enabled ? (mouseDown ? DownImage : (mouseHover ? HoverImage : NormalImage)) : ImageOperator.ApplyEffect(NormalImage, new GrayscaleEffect());
            if (btnImage != null)
            {
                g.DrawImage(btnImage, imageRect);
                // Only the grayscale image made for the disabled state is disposed after drawing.
                // The three state images are reused on every paint and must stay alive.
                if (!this.Enabled)
                {
                    btnImage.Dispose();
                }
            }

            // The dotted outline appears only in the designer, so an empty button stays visible
            // while the form is laid out.
            if (this.DesignMode)
            {
                using (Pen pen = new Pen(Color.Black))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.mouseHover = true;
            this.Invalidate();

            this.ShowToolTip();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mouseHover = false;
            this.Invalidate();

            // Hiding on leave matches the Show in OnMouseEnter, so the tooltip lasts only while
            // the pointer is over the button.
            toolTip.Hide(this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.mouseDown = true;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.mouseDown = false;
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // ButtonClick carries the MouseEventArgs typed as EventArgs, so handlers can cast it
            // back to read the mouse button and location.
            ButtonClick?.Invoke(this, e);
        }

        private void ShowToolTip()
        {
            if (!string.IsNullOrEmpty(toolTipText))
            {
                toolTip.Show(toolTipText, this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tooltip is created inside the components container, so Dispose(true) disposes it
        /// along with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // EditModebutton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EditModebutton";
            this.ResumeLayout(false);

        }
    }
    /// <summary>
    /// A panel that holds ten EditModeButton children in rows of four, with a strip of up and down
    /// arrow boxes along its right edge. RelativeValue picks which two rows are visible. Arrow
    /// clicks are only reported through UpClick and DownClick.
    /// </summary>
    public class ListViewUpDown : System.Windows.Forms.Panel
    {
        private static System.Drawing.Pen borderPen = new Pen(Color.FromArgb(135, 182, 225));
        private static System.Drawing.Brush backBrush = new SolidBrush(Color.FromArgb(235, 242, 255));

        protected bool mouseHover = false;
        protected bool mouseDown = false;
        /// <summary>
        /// The up and down arrow areas are rebuilt in every OnPaint, so until the first paint both
        /// are empty and clicks hit neither.
        /// </summary>
        RectangleF[] rects = new RectangleF[2];
        private int relativeValue = 0;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so that owners can subscribe to and restyle the tool buttons. AddItem fills all
        /// ten slots from the constructor.
        /// </summary>
        public EditModeButton[] itemBtns = new EditModeButton[10];
        /// <summary>
        /// Starting with an empty delegate means the event is never null.
        /// </summary>
        public event EventHandler ItemClick = delegate { };

        public Image NormalImageUp { get; set; } = ResMgr.Table.ArrowUPHover;
        public Image HoverImageUp { get; set; } = ResMgr.Table.ArrowUPHover;
        public Image DownImageUp { get; set; } = ResMgr.Table.ArrowUPHover;
        public Image NormalImageDown { get; set; } = ResMgr.Table.ArrowDownListHover;
        public Image HoverImageDown { get; set; } = ResMgr.Table.ArrowDownListHover;
        public Image DownImageDown { get; set; } = ResMgr.Table.ArrowDownListHover;
        /// <summary>
        /// One size is used for both arrows, and each arrow is centred in its box.
        /// </summary>
        public Size ImageSize { get; set; } = DpiProcessor.GetScaledSize(9, 9);
        public int ShowNumber { get; set; } = 1;
        public int InitX { get; set; } = DpiProcessor.GetScaledValue(13, ScaleXY.X);
        public int UpY { get; set; } = DpiProcessor.GetScaledValue(11, ScaleXY.Y);
        public int BelowY { get; set; } = DpiProcessor.GetScaledValue(35, ScaleXY.Y);
        public int SpaceX { get; set; } = DpiProcessor.GetScaledValue(34, ScaleXY.X);
        public int RelativeValue
        {
            get
            {
                return relativeValue;
            }
            set
            {
                // Only -1 and 0 survive this clamp: 5 becomes 0 and -3 becomes -1. The buttons are
                // laid out again only when the clamped value differs from the stored one.
                if (value <= -1)
                    value = -1;
                else if (value >= 0)
                    value = 0;
                if (this.relativeValue != value)
                {
                    this.relativeValue = value;
                    OnRelativeValueChange();
                }
            }
        }

        public event EventHandler UpClick;
        public event EventHandler DownClick;

        public ListViewUpDown()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // AddItem must run before anything can change RelativeValue, because
            // OnRelativeValueChange reads all ten array slots.
            AddItem();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.DrawRectangle(borderPen, 0, 0, this.Width - 1, this.Height - 1);
            // Example, if the strip scales to 13 on a 150×48 panel: up = (136,1,12,23) and down =
            // (136,24,12,23). The up box ends exactly where the down box starts.
            this.rects[0] = new RectangleF(this.Width - 1 - DpiProcessor.GetScaledValue(13, ScaleXY.X), 1, DpiProcessor.GetScaledValue(13, ScaleXY.X) - 1, this.Height / 2 - 1);
            this.rects[1] = new RectangleF(this.Width - 1 - DpiProcessor.GetScaledValue(13, ScaleXY.X), this.Height / 2, DpiProcessor.GetScaledValue(13, ScaleXY.X) - 1, this.Height / 2 - 1);
            g.FillRectangles(backBrush, rects);
            // Only the normal arrow images are drawn. The hover and press flags just trigger a
            // repaint.
            Image upImage = this.NormalImageUp;
            if (upImage != null)
                g.DrawImage(upImage, this.rects[0].Left + (this.rects[0].Width - this.ImageSize.Width) / 2, this.rects[0].Top + (this.rects[0].Height - this.ImageSize.Height) / 2, this.ImageSize.Width, this.ImageSize.Height);
            Image downImage = this.NormalImageDown;
            if (downImage != null)
                g.DrawImage(downImage, this.rects[1].Left + (this.rects[1].Width - this.ImageSize.Width) / 2, this.rects[1].Top + (this.rects[1].Height - this.ImageSize.Height) / 2, this.ImageSize.Width, this.ImageSize.Height);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.mouseHover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mouseHover = false;
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.mouseDown = true;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.mouseDown = false;
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Contains excludes the bottom edge, and the two boxes only touch, so a single click
            // raises at most one of the two events.
            if (this.rects[0].Contains(e.Location))
            {
                UpClick?.Invoke(this, e);
            }
            if (this.rects[1].Contains(e.Location))
            {
                DownClick?.Invoke(this, e);
            }
        }

        public void SetImageUp(Image normal, Image hover, Image down)
        {
            this.NormalImageUp = normal;
            this.HoverImageUp = hover;
            this.DownImageUp = down;
        }

        public void SetImageDown(Image normal, Image hover, Image down)
        {
            this.NormalImageDown = normal;
            this.HoverImageDown = hover;
            this.DownImageDown = down;
        }

        /// <summary>
        /// Column = index % 4 and row = index / 4, shifted by RelativeValue. With the fixed values
        /// AddItem sets, index 9 at RelativeValue 0 lands at x = 13 + 1·34 = 47 and y = 11 + 2·24 =
        /// 59. At −1 it moves to y = 35.
        /// </summary>
        private System.Drawing.Point GetItemLocation(int index)
        {
            int x = this.InitX + index % 4 * SpaceX;
            int y = UpY + (index / 4 + RelativeValue) * (BelowY - UpY);
            return new System.Drawing.Point(x, y);
        }

        public void AddItem()
        {
            for (int i = 0; i < itemBtns.Length; i++)
            {
                itemBtns[i] = new EditModeButton();
                itemBtns[i].Size = new System.Drawing.Size(24, 24);
                // These fixed values overwrite the scaled defaults inside the loop. Every position
                // from here on, including those computed in OnRelativeValueChange, uses them.
                InitX = 13;
                UpY = 11;
                BelowY = 35;
                SpaceX = 34;
                itemBtns[i].Location = GetItemLocation(i);
                // A button is visible only when its row top falls between UpY and BelowY
                // inclusive, which is y 11 or 35. So RelativeValue 0 shows rows 0–1 (indices 0–7),
                // and -1 shows rows 1–2 (indices 4–9).
                if (itemBtns[i].Location.Y >= UpY && itemBtns[i].Location.Y <= BelowY)
                {
                    itemBtns[i].Visible = true;
                }
                else
                {
                    itemBtns[i].Visible = false;
                }
                // Once added to Controls, each button becomes a child that is disposed together
                // with the panel.
                Controls.Add(itemBtns[i]);
            }
            // Array order fixes grid position: indices 0–3 fill the first row, 4–7 the second and
            // 8–9 the third.
            itemBtns[0].Name = "ImageEditorRibbonLine";
            itemBtns[0].SetImage(ResMgr.Table.LineNormal, ResMgr.Table.LineHover, ResMgr.Table.LineDown);
            itemBtns[0].ImageSize = DpiProcessor.GetScaledSize(18, 18);
            itemBtns[0].SetToolTip(LangEx.Get("ImageEditorRibbonLine"));
            itemBtns[1].Name = "ImageEditorRibbonCurve";
            itemBtns[1].SetImage(ResMgr.Table.ArcLine, ResMgr.Table.ArcLineHover, ResMgr.Table.ArcLineDown);
            itemBtns[1].ImageSize = DpiProcessor.GetScaledSize(20, 20);
            itemBtns[1].SetToolTip(LangEx.Get("ImageEditorRibbonCurve"));
            itemBtns[2].Name = "ImageEditorRibbonBezier";
            itemBtns[2].SetImage(ResMgr.Table.BrokenLine, ResMgr.Table.BrokenLineHover, ResMgr.Table.BrokenLineDown);
            itemBtns[2].ImageSize = DpiProcessor.GetScaledSize(20, 20);
            itemBtns[2].SetToolTip(LangEx.Get("ImageEditorRibbonBezier"));
            itemBtns[3].Name = "ImageEditorRibbonArrow";
            itemBtns[3].SetImage(ResMgr.Table.ArrowNormal, ResMgr.Table.ArrowHover, ResMgr.Table.ArrowDown);
            itemBtns[3].ImageSize = DpiProcessor.GetScaledSize(18, 18);
            itemBtns[3].SetToolTip(LangEx.Get("ImageEditorRibbonArrow"));
            itemBtns[4].Name = "ImageEditorRibbonRectangle";
            itemBtns[4].SetImage(ResMgr.Table.SquareNormal, ResMgr.Table.SquareHover, ResMgr.Table.SquareDown);
            itemBtns[4].ImageSize = DpiProcessor.GetScaledSize(18, 18);
            itemBtns[4].SetToolTip(LangEx.Get("ImageEditorRibbonRectangle"));
            itemBtns[5].Name = "ImageEditorRibbonEllipse";
            itemBtns[5].SetImage(ResMgr.Table.EllipseNormal, ResMgr.Table.EllipseHover, ResMgr.Table.EllipseDown);
            itemBtns[5].ImageSize = DpiProcessor.GetScaledSize(18, 18);
            itemBtns[5].SetToolTip(LangEx.Get("ImageEditorRibbonEllipse"));
            itemBtns[6].Name = "ImageEditorRibbonRoundedRectangle";
            itemBtns[6].SetImage(ResMgr.Table.RoundedRectangle, ResMgr.Table.RoundedRectangleHover, ResMgr.Table.RoundedRectangleDown);
            itemBtns[6].ImageSize = DpiProcessor.GetScaledSize(20, 20);
            itemBtns[6].SetToolTip(LangEx.Get("ImageEditorRibbonRoundedRectangle"));
            itemBtns[7].Name = "ImageEditorRibbonBubble";
            itemBtns[7].SetImage(ResMgr.Table.MessageB, ResMgr.Table.MessageBHover, ResMgr.Table.MessageBDown);
            itemBtns[7].ImageSize = DpiProcessor.GetScaledSize(20, 20);
            itemBtns[7].SetToolTip(LangEx.Get("ImageEditorRibbonBubble"));
            itemBtns[8].Name = "ImageEditorRibbonDiamond";
            itemBtns[8].SetImage(ResMgr.Table.DiaB, ResMgr.Table.DiaBHover, ResMgr.Table.DiaBDown);
            itemBtns[8].ImageSize = DpiProcessor.GetScaledSize(20, 20);
            itemBtns[8].SetToolTip(LangEx.Get("ImageEditorRibbonDiamond"));
            itemBtns[9].Name = "ImageEditorRibbonStep";
            itemBtns[9].SetImage(ResMgr.Table.Number, ResMgr.Table.NumberHover, ResMgr.Table.NumberDown);
            itemBtns[9].ImageSize = DpiProcessor.GetScaledSize(20, 20);
            itemBtns[9].SetToolTip(LangEx.Get("ImageEditorRibbonStep"));
        }

        private void OnRelativeValueChange()
        {
            // Recomputes the position and visibility of every button from the current
            // RelativeValue, using the same visibility rule as AddItem.
            for (int i = 0; i < itemBtns.Length; i++)
            {
                itemBtns[i].Location = GetItemLocation(i);
                if (itemBtns[i].Location.Y >= UpY && itemBtns[i].Location.Y <= BelowY)
                {
                    itemBtns[i].Visible = true;
                }
                else
                {
                    itemBtns[i].Visible = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
    /// <summary>
    /// A number display with an up box above a down box on its right side. Clicking a box only
    /// raises UpClick or DownClick; Number changes only when a caller assigns it.
    /// </summary>
    public class NumericUpDownEx : UserControl
    {
        public Size ArrowSize { get; set; } = DpiProcessor.GetScaledSize(9, 9);
        /// <summary>
        /// Index 0 is the text area, 1 is the up box and 2 is the down box. They are rebuilt on
        /// every paint and then read by OnMouseClick.
        /// </summary>
        RectangleF[] rects = new RectangleF[3];
        int number = 1;
        private System.ComponentModel.IContainer components;
        public int Number
        {
            get
            {
                return number;
            }
            set
            {
                // Number has no bounds, and only a real change triggers a repaint.
                if (number != value)
                {
                    number = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Both default to 0. With a SpaceWidth of 0 the arrow boxes have no width, so Contains
        /// never matches and neither click event can fire; it must be set above zero. SpaceHeight
        /// is the gap between the two boxes.
        /// </summary>
        public int SpaceWidth { get; set; }
        public int SpaceHeight { get; set; }
        private static Color borderColor = Color.FromArgb(42, 123, 244);
        private static Brush backBursh = new SolidBrush(Color.FromArgb(178, 178, 178));
        public event EventHandler UpClick;
        public event EventHandler DownClick;
        public NumericUpDownEx()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Example for a 60×24 control with SpaceWidth 14 and SpaceHeight 2: text =
            // (0,0,45,23), up = (45,0,14,11), down = (45,(24+2)/2−1 = 12,14,11). The int division
            // rounds down.
            rects[0] = new RectangleF(0, 0, this.Width - this.SpaceWidth - 1, this.Height - 1);
            rects[1] = new RectangleF(this.Width - this.SpaceWidth - 1, 0, this.SpaceWidth, (this.Height - this.SpaceHeight) / 2);
            rects[2] = new RectangleF(this.Width - this.SpaceWidth - 1, (this.Height + this.SpaceHeight) / 2 - 1, this.SpaceWidth, (this.Height - this.SpaceHeight) / 2);
            using (Pen p = new Pen(borderColor))
            {
                g.DrawRectangles(p, rects);
            }
            // Shrinking the text area by one pixel keeps the disabled fill and the text off the
            // border just drawn.
            rects[0].Inflate(-1, -1);
            if (!this.Enabled)
            {
                g.FillRectangle(backBursh, rects[0]);
            }
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                g.DrawString(Number.ToString(), this.Font, brush, rects[0], Drawing.StrFormat.VCenteredHNear);
            }
            // The arrow images always come from the resource table. ArrowSize only scales them,
            // and the offsets are truncated to whole pixels.
            Image img = ResMgr.Table.ArrowUPHover;
            g.DrawImage(img, rects[1].Left + (int)((rects[1].Width - this.ArrowSize.Width) / 2), rects[1].Top + (int)((rects[1].Height - this.ArrowSize.Height) / 2), this.ArrowSize.Width, this.ArrowSize.Height);
            img = ResMgr.Table.ArrowDownListHover;
            g.DrawImage(img, rects[2].Left + (int)((rects[2].Width - this.ArrowSize.Width) / 2), rects[2].Top + (int)((rects[2].Height - this.ArrowSize.Height) / 2), this.ArrowSize.Width, this.ArrowSize.Height);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Hit tests use the rectangles from the last paint, so a resize only takes effect here
            // after the control has repainted.
            if (this.rects[1].Contains(e.Location))
            {
                UpClick?.Invoke(this, e);
            }
            if (this.rects[2].Contains(e.Location))
            {
                DownClick?.Invoke(this, e);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
