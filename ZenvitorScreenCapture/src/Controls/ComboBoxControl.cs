/*
 * A flat, owner-drawn combo box with a rounded border that switches to a light-blue fill and
 * border while the mouse is over it. The control face and every dropdown row are drawn by this
 * code from the shared static brushes, pens and string format. OnPaint draws the selected item's
 * text and leaves a square strip on the right for the arrow image. The mouse-enter, mouse-leave
 * and dropdown-closed handlers keep the hover flag current and repaint. FontComboBox reuses the
 * same drawing but renders each row in the font the row names, and falls back to the base drawing
 * when that fails.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using Zenvitor.Utils.Record;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture.Controls
{
    public class FlatComboBox:ComboBox
    {
        #region Fields
        /// <summary>
        /// Rounded outline that GetPath fills in once and OnPaint then fills and strokes on every
        /// paint.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        protected readonly int textLeftPadding = 3;
        /// <summary>
        /// These static resources are created once in the static constructor and shared by every
        /// instance, including FontComboBox, so no instance may dispose them.
        /// </summary>
        protected static StringFormat strFormat;
        protected static Brush hoverBrush;
        protected static Brush normalBrush;
        protected static Pen hoverBorderPen;
        protected static Pen normalBorderPen;
        /// <summary>
        /// Set while the cursor is over the control; it picks between the hover look and the
        /// border-only look in OnPaint.
        /// </summary>
        private bool mouseIsOn;
        private static float scaleSize = 0.7f;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;
        #endregion

        #region Ctor

        public static float ScaleSize
        {
            get { return scaleSize; }
            set { scaleSize = value; }
        }

        static FlatComboBox()
        {
            strFormat = new StringFormat(StringFormatFlags.NoWrap);
            hoverBrush = new SolidBrush(Color.FromArgb(232, 246, 251));
            normalBrush = new SolidBrush(Color.FromArgb(236, 240, 241));
            hoverBorderPen = new Pen(Color.FromArgb(135, 182, 225));
            normalBorderPen = new Pen(Color.FromArgb(190, 202, 213));
            strFormat.LineAlignment = StringAlignment.Center;
        }

        public FlatComboBox()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            FlatStyle = FlatStyle.Flat;
            // OwnerDrawVariable makes the list call OnMeasureItem for each row, so the fixed
            // 23-unit row height applies, and route row drawing to OnDrawItem.
            DrawMode = DrawMode.OwnerDrawVariable;
        }
        #endregion

        #region
        /// <summary>
        /// Guards GetPath so points are added to the path only on the first paint; a second call
        /// would append another outline to the same path.
        /// </summary>
        bool isFirst=true;
        /// <summary>
        /// Traces a rounded rectangle with 6x6 corner arcs (radius 3), joined by straight edges
        /// pulled in one pixel on the right and bottom so the stroke stays inside the control; for
        /// a 100x24 client area the top edge runs x=3..96, the right edge sits at x=99 for y=3..20,
        /// and the bottom edge at y=23.
        /// </summary>
        private void GetPath()
        {
            path.AddArc(new RectangleF(this.ClientRectangle.Left, this.ClientRectangle.Top, 6, 6), 180, 90);
            path.AddLine(new PointF(this.ClientRectangle.Left + 3, this.ClientRectangle.Top), new PointF(this.ClientRectangle.Left - 4 + this.ClientRectangle.Width, this.ClientRectangle.Top));
            path.AddArc(new RectangleF(this.ClientRectangle.Left - 7 + this.ClientRectangle.Width, this.ClientRectangle.Top, 6, 6), 270, 90);
            path.AddLine(new PointF(this.ClientRectangle.Left - 1 + this.ClientRectangle.Width, this.ClientRectangle.Top + 3), new PointF(this.ClientRectangle.Left - 1 + this.ClientRectangle.Width, this.ClientRectangle.Top + this.ClientRectangle.Height - 4));
            path.AddArc(new RectangleF(this.ClientRectangle.Left - 7 + this.ClientRectangle.Width, this.ClientRectangle.Top + this.ClientRectangle.Height - 7, 6, 6), 0, 90);
            path.AddLine(new PointF(this.ClientRectangle.Left - 4 + this.ClientRectangle.Width, this.ClientRectangle.Top + this.ClientRectangle.Height - 1), new PointF(this.ClientRectangle.Left + 3, this.ClientRectangle.Top + this.ClientRectangle.Height - 1));
            path.AddArc(new RectangleF(this.ClientRectangle.Left, this.ClientRectangle.Top + this.ClientRectangle.Height - 7, 6, 6), 90, 90);
            path.AddLine(new PointF(this.ClientRectangle.Left, this.ClientRectangle.Top + this.ClientRectangle.Height - 4), new PointF(this.ClientRectangle.Left, this.ClientRectangle.Top + 3));
           
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Every row gets the same height: 23 scaled for the vertical DPI axis, whatever the
            // item.
            e.ItemHeight = DpiProcessor.GetScaledValue(23, ScaleXY.Y);
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index -1 means there is no item to draw, so an empty string is drawn over the
            // background.
            string itemText = e.Index != -1 ? Items[e.Index].ToString() : "";
            var textRect = new Rectangle(e.Bounds.X + textLeftPadding, e.Bounds.Y, e.Bounds.Width - textLeftPadding, e.Bounds.Height);
            if ((e.State & DrawItemState.Focus) == 0)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.Graphics.DrawString(itemText, Font, Brushes.Black, textRect, strFormat);
            }
            else
            {
                e.Graphics.FillRectangle(hoverBrush, e.Bounds);
                // Width and height are reduced by one because DrawRectangle strokes one pixel past
                // the given size, and the border must stay inside the row bounds.
                e.Graphics.DrawRectangle(hoverBorderPen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width - 1, e.Bounds.Height - 1);
                e.Graphics.DrawString(itemText, Font, Brushes.Black, textRect, strFormat);
            }
            // Called after the custom drawing, so DrawItem handlers draw on top of it.
            base.OnDrawItem(e);
        }

        protected override void  OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            // The hover flag is cleared only when the cursor is outside the control's screen
            // rectangle at close time; if it is still over the control, the hover look stays until
            // OnMouseLeave.
            if (!RectangleToScreen(this.ClientRectangle).Contains(System.Windows.Forms.Cursor.Position))
            {
                mouseIsOn = false;
                Invalidate();
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseIsOn = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseIsOn = false;
            Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Shows the full selected text as a tooltip, which helps when the narrowed text area
            // cuts it short; with no selection the tooltip is left as it was.
            if (SelectedItem != null)
            {
                toolTip.SetToolTip(this, SelectedItem.ToString());
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (isFirst)
            {
                GetPath();
                isFirst = false;
            }
           
            if (mouseIsOn)
            {
                e.Graphics.FillPath(hoverBrush, path);
                e.Graphics.DrawPath(hoverBorderPen, path);
            }
            else
            {
                // When the mouse is not over the control, the inside is not filled, so the
                // existing background shows through the border.
                e.Graphics.DrawPath(normalBorderPen, path);
            }
            
            // The width subtracts the client height to keep a square arrow area free on the right;
            // at 100x24 the text gets 100-24-3 = 73 pixels, starting at x=3.
            var textRect = new Rectangle(this.ClientRectangle.Left + textLeftPadding, this.ClientRectangle.Top, this.ClientRectangle.Width - this.ClientRectangle.Height - textLeftPadding, this.ClientRectangle.Height);
            string itemText = this.SelectedIndex!= -1 ? Items[this.SelectedIndex].ToString() : "";
            e.Graphics.DrawString(itemText, Font, Brushes.Black, textRect, strFormat);
            DrawArrow(e.Graphics);
        }

        private void DrawArrow(Graphics graphics)
        {
            // The arrow area is a square as wide as the control is tall, against the right edge;
            // inflating by -2 turns a 24x24 square at x=76 into 20x20 at (78,2).
            var arrowRect = new Rectangle(ClientRectangle.Width - ClientRectangle.Height, ClientRectangle.Top, ClientRectangle.Height, ClientRectangle.Height);
            arrowRect.Inflate(-2, -2);
            var arrow = ResMgr.Table.ArrowBlack;
            // Drawn unscaled and centred in the square, so an arrow image larger than the square
            // spills past it equally on each side.
            graphics.DrawImageUnscaled(arrow, arrowRect.Left + arrowRect.Width/2 - arrow.Width/2, arrowRect.Top + arrowRect.Height/2 - arrow.Height/2);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip, so disposing it releases the tooltip as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container and registers the tooltip with it, which is what lets Dispose
        /// release the tooltip.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip(components);
            SuspendLayout();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Combo box whose rows each show a font name drawn in that font, at 9 points.
    /// </summary>
    public class FontComboBox : FlatComboBox
    {
        private System.ComponentModel.IContainer components;

        public FontComboBox()
        {
            InitializeComponent();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool drawn = false;
            string fontName = e.Index != -1 ? Items[e.Index].ToString() : "";
            if (fontName != "")
            {
                try
                {
                    // A new font is built for every row each time that row is drawn and disposed
                    // right after, so no font objects are kept between draws.
                    using (var itemFont = new Font(fontName, 9f, GraphicsUnit.Point))
                    {
                        var textRect = new Rectangle(e.Bounds.X + textLeftPadding, e.Bounds.Y, e.Bounds.Width - textLeftPadding, e.Bounds.Height);
                        if ((e.State & DrawItemState.Focus) == 0)
                        {
                            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                            e.Graphics.DrawString(fontName, itemFont, Brushes.Black, textRect, strFormat);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(hoverBrush, e.Bounds);
                            e.Graphics.DrawRectangle(hoverBorderPen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width - 1, e.Bounds.Height - 1);
                            e.Graphics.DrawString(fontName, itemFont, Brushes.Black, textRect, strFormat);
                        }
                        drawn = true;
                    }
                }
                catch
                {
                    // Any exception while building the font or drawing marks the row as not drawn,
                    // so it is not lost.
                    drawn = false;
                }
            }
            // Rows with no name, or whose font drawing failed, go through FlatComboBox's drawing
            // in the control's own font; rows drawn here skip the base call, so DrawItem is not
            // raised for them.
            if (!drawn)
            {
                base.OnDrawItem(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // This container belongs to FontComboBox alone; the base Dispose then releases the
                // base class's container and its tooltip.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
