/*
 * A base image cell that tracks whether the mouse is over its own row. It subscribes to its grid's
 * MouseMove, MouseLeave and Scroll events, and moves those subscriptions whenever it moves to a
 * different grid. Changes to MouseInRow call the virtual OnMouseInRowChanged so subclasses can
 * repaint. Invalidate helpers let a cell repaint all of itself or a rectangle given in its own
 * coordinates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.ScreenCapture.Controls {
    public class DataGridViewCustomImageCell : DataGridViewImageCell {
        protected bool mouseInRow = false;

        private DataGridView attachedGrid;

        protected bool MouseInRow {
            get {
                return this.mouseInRow;
            }
            set {
                if(this.mouseInRow != value) {
                    this.mouseInRow = value;
                    this.OnMouseInRowChanged();
                }
            }
        }

        protected DataGridViewEx DataGridViewEx {
            get {
                return this.DataGridView as DataGridViewEx;
            }
        }

        public DataGridViewCustomImageCell() {

        }


        public void Invalidate() {
            if(this.DataGridView != null) {
                this.DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>
        /// The rectangle is relative to the cell. Shifting it by the cell's display location turns
        /// it into grid coordinates before the grid invalidates it.
        /// </summary>
        public void Invalidate(Rectangle rect) {
            if(this.DataGridView != null) {
                rect.Offset(this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, this.RowIndex, false).Location);
                this.DataGridView.Invalidate(rect);
            }
        }

        protected override void OnDataGridViewChanged() {
            base.OnDataGridViewChanged();

            // Handlers are removed from the previous grid first, so a cell that changes grids
            // stops reacting to the old one. attachedGrid keeps that old grid, because
            // DataGridView already points to the new one here.
            if(this.attachedGrid != null) {
                this.attachedGrid.Scroll -= this.Grid_Scroll;
                this.attachedGrid.MouseMove -= this.Grid_MouseMove;
                this.attachedGrid.MouseLeave -= this.Grid_MouseLeave;
            }
            this.attachedGrid = this.DataGridView;

            if(this.DataGridView != null) {
                this.DataGridView.Scroll += this.Grid_Scroll;

                this.DataGridView.MouseMove += this.Grid_MouseMove;

                this.DataGridView.MouseLeave += this.Grid_MouseLeave;
            }
        }

        private void Grid_Scroll(object sender, ScrollEventArgs e) {
            // A scroll moves the cell, so it repaints itself at its new position.
            this.Invalidate();
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e) {
            this.OnDataGridViewMouseMove(e.Location);
        }

        private void Grid_MouseLeave(object a, EventArgs b) {
            this.MouseInRow = false;
        }

        protected virtual void OnMouseInRowChanged() {

        }

        private void OnDataGridViewMouseMove(Point location) {
            // A detached cell, or a row index outside the grid's rows, counts as not hovered.
            if(this.DataGridView == null || this.RowIndex < 0 || this.RowIndex >= this.DataGridView.RowCount) {
                this.MouseInRow = false;
                return;
            }

            // The visible row rectangle and the MouseMove location are both in grid coordinates,
            // so they can be compared directly.
            Rectangle rc = this.DataGridView.GetRowDisplayRectangle(this.RowIndex, true);
            this.MouseInRow = rc.Contains(location);
        }
    }
}
