/*
 * An image cell that draws a single hover-aware button at its left edge instead of the normal
 * image. Cell mouse moves decide MouseInButton. A click while that flag is set raises
 * ImageButtonClick. Flag changes repaint the button and switch the grid's cursor to a hand. The
 * image shown depends on whether the mouse is over the button, over the row (from the base class),
 * or neither.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.ScreenCapture.Controls {
    public class DataGridViewImageButtonCell : DataGridViewCustomImageCell {
        private bool mouseInButton = false;

        public Size ButtonSize { get; set; } = DpiProcessor.GetScaledSize(16, 16);

        public Image ButtonImageNormal { get; set; }

        public Image ButtonImageOn { get; set; }

        public Image ButtonImageHover { get; set; }

        /// <summary>
        /// Starting with an empty delegate lets OnMouseClick raise the event without a null check.
        /// </summary>
        public event EventHandler ImageButtonClick = delegate { };

        public bool MouseInButton {
            get {
                return this.mouseInButton;
            }
            set {
                if(this.mouseInButton != value) {
                    this.mouseInButton = value;
                    this.OnMouseInButtonChanged();
                }
            }
        }

        public bool EnableButton { get; set; } = true;

        public DataGridViewImageButtonCell() {

        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e) {
            base.OnMouseClick(e);

            // The click counts only if the last cell mouse move put the pointer inside the button.
            if(this.MouseInButton) {
                this.ImageButtonClick(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e) {
            base.OnMouseMove(e);

            // A disabled button is never treated as hovered, so it never raises ImageButtonClick.
            bool inBtn = false;
            if(this.EnableButton) {
                Rectangle btnRect = this.GetButtonRectangle();
                inBtn = btnRect.Contains(e.Location);
            }

            this.MouseInButton = inBtn;
        }

        protected override void OnMouseLeave(int rowIndex) {
            base.OnMouseLeave(rowIndex);
            this.MouseInButton = false;
        }

        protected override void OnLeave(int rowIndex, bool throughMouseClick) {
            base.OnLeave(rowIndex, throughMouseClick);
            this.MouseInButton = false;
        }

        /// <summary>
        /// Entering or leaving the row changes which image is chosen, so only the button area is
        /// repainted.
        /// </summary>
        protected override void OnMouseInRowChanged() {
            base.OnMouseInRowChanged();

            Rectangle btnRect = this.GetButtonRectangle();
            this.Invalidate(btnRect);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            bool needPaint = (paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground;
            // The ContentForeground flag is removed before the base call so the image cell does
            // not paint its own image. The button is then drawn in its place if that part was
            // requested.
            paintParts &= ~DataGridViewPaintParts.ContentForeground;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if(needPaint) {
                this.PaintContentForeground(graphics, cellBounds, value as string);
            }
        }

        private void PaintContentForeground(Graphics graphics, Rectangle cellBounds, string valueStr) {
            if(this.EnableButton) {
                Rectangle btnRect = this.GetButtonRectangle();
                btnRect.Offset(cellBounds.Location);

                // Hover wins over the row image, which wins over the normal image. A null choice
                // draws nothing, so a cell with no normal image looks empty until its row is
                // hovered.
                Image btnImg = this.MouseInButton ? this.ButtonImageHover : (this.MouseInRow ? this.ButtonImageOn : this.ButtonImageNormal);
                if(btnImg != null) {
                    graphics.DrawImage(btnImg, btnRect);
                }
            }
        }

        /// <summary>
        /// The rectangle is relative to the cell: left edge at 0, centred vertically. A 52-pixel
        /// cell with a 22-pixel button puts it at y 15.
        /// </summary>
        private Rectangle GetButtonRectangle() {
            if(this.OwningRow == null || this.OwningRow.DataGridView == null) {
                return Rectangle.Empty;
            }
            Rectangle dispRect = this.OwningRow.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, this.RowIndex, false);
            Rectangle btn = new Rectangle(0, (dispRect.Height - this.ButtonSize.Height) / 2, this.ButtonSize.Width, this.ButtonSize.Height);
            // A zero or negative size returns an empty rectangle, so hit tests and invalidation do
            // nothing.
            if(btn.Width <= 0 || btn.Height <= 0) {
                return Rectangle.Empty;
            }
            return btn;
        }

        private void OnMouseInButtonChanged() {
            this.Invalidate(this.GetButtonRectangle());
            if(this.DataGridViewEx != null) {
                this.DataGridViewEx.Cursor = this.MouseInButton ? Cursors.Hand : Cursors.Default;
            }
        }
    }
}
