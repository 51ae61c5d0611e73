using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A flat text button (the editor's ribbon tab heads): colours for normal, hover and
    /// down/selected; a click raises Selected.
    /// </summary>
    public class FlatButton : Control
    {
        private bool hover;
        private bool down;
        private bool isSelected;
        private string textStr = "";

        public event EventHandler Selected = (s, e) => { };

        public Color NormalBackColor { get; set; } = Color.Transparent;
        public Color NormalForeColor { get; set; } = Color.Black;
        public Color HoverBackColor { get; set; } = Color.Transparent;
        public Color HoverForeColor { get; set; } = Color.Black;
        public Color DownBackColor { get; set; } = Color.Transparent;
        public Color DownForeColor { get; set; } = Color.Black;

        public FlatButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; Invalidate(); }
        }

        public string TextStr
        {
            get { return textStr; }
            set { textStr = value ?? ""; Invalidate(); }
        }

        /// <summary>
        /// Fits the width to the text plus the padding.
        /// </summary>
        public void UpdateWidth()
        {
            Width = TextRenderer.MeasureText(textStr, Font).Width + Padding.Horizontal + DpiProcessor.GetScaledValue(20, ScaleXY.X);
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }

        protected override void OnMouseLeave(EventArgs e) { hover = false; down = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseDown(MouseEventArgs e) { down = true; Invalidate(); base.OnMouseDown(e); }

        protected override void OnMouseUp(MouseEventArgs e) { down = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Selected(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool pressed = down || isSelected;
            Color back = pressed ? DownBackColor : hover ? HoverBackColor : NormalBackColor;
            Color fore = pressed ? DownForeColor : hover ? HoverForeColor : NormalForeColor;
            if (back.A > 0)
            {
                using (Brush brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            TextRenderer.DrawText(e.Graphics, textStr, Font, ClientRectangle, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
