/*
 * An owner-drawn, flat drop-down list. It paints its own closed box (the selected text plus an
 * arrow image that changes on hover) and its own 24-pixel list rows, with highlight colours for
 * the focused row. Mouse enter, leave and drop-down close keep MouseIsOn current for the arrow.
 * The drop-down events track whether the list is open, which decides if mouse-wheel messages reach
 * the base combo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls {
    public class CustomComboBox : ComboBox {
        private static StringFormat strFormat = new StringFormat() {
            Alignment = StringAlignment.Near,
            LineAlignment = StringAlignment.Center,
            FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip
        };

        private static Brush textBrush = new SolidBrush(Color.FromArgb(204, 204, 204));

        private static Brush hoverBrush = new SolidBrush(Color.FromArgb(245, 249, 250));
        private static Pen hoverBorderPen = new Pen(Color.FromArgb(114, 190, 212));

        /// <summary>
        /// A cached brush in ForeColor, shared by OnDrawItem and DrawText and disposed with the
        /// control.
        /// </summary>
        private Brush brush;

        /// <summary>
        /// Set by the DropDown and DropDownClosed handlers. It lets wheel scrolling work inside the
        /// open list even when EnableMouseWheel is false.
        /// </summary>
        private bool dropdownOpened;

        private bool mouseIsOn;

        private IContainer components;

        protected readonly int textLeftPadding = DpiProcessor.GetScaledValue(4, ScaleXY.X);

        /// <summary>
        /// Empty means no colour was chosen. The drawing code then uses the static light-gray
        /// textBrush instead of the cached brush.
        /// </summary>
        public override Color ForeColor { get; set; } = Color.Empty;

        [DefaultValue(false)]
        public bool EnableMouseWheel { get; set; }

        public bool MouseIsOn {
            get {
                return mouseIsOn;
            }
            private set {
                if(this.mouseIsOn != value) {
                    this.mouseIsOn = value;
                    this.Invalidate();
                }
            }
        }

        public CustomComboBox() {
            this.InitializeComponent();

            // UserPaint makes WinForms call OnPaint for the closed box, where DrawText and
            // DrawArrow paint it. Double buffering stops it from flickering when MouseIsOn
            // changes.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            this.DropDownHeight = DpiProcessor.GetScaledValue(240, ScaleXY.Y);

            this.DropDown += (object o, EventArgs e) => {
                this.dropdownOpened = true;
            };

            this.DropDownClosed += (object o, EventArgs e) => {
                this.dropdownOpened = false;
            };
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e) {
            base.OnMeasureItem(e);

            // OwnerDrawVariable makes the list ask for each row's height, and every row gets the
            // same DPI-scaled 24 pixels.
            e.ItemHeight = DpiProcessor.GetScaledValue(24, ScaleXY.Y);
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            base.OnDrawItem(e);

            // The brush is built from ForeColor at the first draw and rebuilt when ForeColor changes.
            if(this.brush == null || ((SolidBrush)this.brush).Color != this.ForeColor) {
                this.brush?.Dispose();
                this.brush = new SolidBrush(this.ForeColor);
            }

            // The edit area of the closed box is skipped here because OnPaint already draws it
            // through DrawText.
            if((e.State & DrawItemState.ComboBoxEdit) != 0) {
                return;
            }

            // A missing index, or an item whose text is empty, returns before anything is filled,
            // so that row keeps whatever was drawn under it.
            string itemString = e.Index != -1 ? this.Items[e.Index].ToString() : "";
            if(string.IsNullOrEmpty(itemString)) {
                return;
            }
            Rectangle rect = new Rectangle(e.Bounds.X + this.textLeftPadding, e.Bounds.Y, e.Bounds.Width - this.textLeftPadding, e.Bounds.Height);

            // The Focus state marks the row under the mouse or keyboard highlight. That row gets
            // the pale fill and a border drawn one pixel short, so its right and bottom edges stay
            // inside the bounds.
            if((e.State & DrawItemState.Focus) == 0) {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.Graphics.DrawString(itemString, this.Font, ((this.ForeColor == Color.Empty) ? textBrush : brush), rect, strFormat);
            }
            else {
                e.Graphics.FillRectangle(hoverBrush, e.Bounds);
                e.Graphics.DrawRectangle(hoverBorderPen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width - 1, e.Bounds.Height - 1);
                e.Graphics.DrawString(itemString, this.Font, ((this.ForeColor == Color.Empty) ? textBrush : brush), rect, strFormat);
            }
        }

        protected override void OnDropDownClosed(EventArgs e) {
            base.OnDropDownClosed(e);
            Rectangle ctlRect = this.RectangleToScreen(this.ClientRectangle);
            // Closing the list does not raise MouseLeave for a pointer that moved away while it
            // was open. The cursor's screen position is checked so the arrow does not stay in its
            // hover state.
            if(!ctlRect.Contains(Cursor.Position)) {
                this.MouseIsOn = false;
            }
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);

            this.MouseIsOn = true;
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);

            this.MouseIsOn = false;
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            this.DrawText(e.Graphics);
            this.DrawArrow(e.Graphics);
        }

        protected override void WndProc(ref Message m) {
            // When EnableMouseWheel is false and the list is closed, message 522 is dropped before
            // the base combo box sees it. Every other message, and this one in the other cases,
            // goes to the base handler.
            if(m.Msg == 522 && !this.EnableMouseWheel && !this.dropdownOpened) {
                return;
            }
            base.WndProc(ref m);
        }

        private void DrawText(Graphics graphics) {
            if(this.brush == null || ((SolidBrush)this.brush).Color != this.ForeColor) {
                this.brush?.Dispose();
                this.brush = new SolidBrush(this.ForeColor);
            }

            string text = this.SelectedIndex != -1 ? this.Items[this.SelectedIndex].ToString() : "";
            // A square as wide as the control's height is kept free on the right for the arrow.
            // For a 120x24 box with 4 pixels of padding, the text gets x 4 and width 92.
            Rectangle rect = new Rectangle(this.ClientRectangle.Left + this.textLeftPadding, this.ClientRectangle.Top, this.ClientRectangle.Width - this.ClientRectangle.Height - this.textLeftPadding, this.ClientRectangle.Height);
            graphics.DrawString(text, this.Font, ((this.ForeColor == Color.Empty) ? textBrush : brush), rect, strFormat);
        }

        private void DrawArrow(Graphics graphics) {
            Image arrow = this.MouseIsOn ? ResMgr.Table.CboArrowHover : ResMgr.Table.CboArrowNormal;
            Size szArrow = DpiProcessor.GetScaledSize(8, 8);
            // The 8x8 arrow, scaled for DPI, sits 1 pixel in from the right edge and is centred
            // vertically.
            graphics.DrawImage(arrow, this.ClientRectangle.Width - 1 - szArrow.Width, this.ClientRectangle.Top + (this.ClientRectangle.Height - szArrow.Height) / 2, szArrow.Width, szArrow.Height);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && this.components != null) {
                this.components.Dispose();
            }
            // The cached brush is not owned by components, so it is disposed here by hand.
            if(disposing && this.brush != null) {
                this.brush.Dispose();
                this.brush = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FlatStyle = FlatStyle.Flat;
            this.ResumeLayout(false);
        }
    }
}
