using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RoundCornerWindow
{
    /// <summary>
    /// A click-through window kept behind its RoundCornerWindow that draws a soft shadow around
    /// it; it follows the owner's moves, resizes, visibility and closing.
    /// </summary>
    public class ShadowWindow : Form
    {
        private static readonly Color KeyColor = Color.FromArgb(255, 1, 254);
        private readonly Form owner;

        public int ShadowBlur { get; set; } = 10;

        public int ShadowSpread { get; set; }

        public Color ShadowColor { get; set; } = Color.Black;

        public ShadowWindow(RoundCornerWindow owner)
        {
            this.owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = TransparencyKey = KeyColor;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            owner.LocationChanged += (s, e) => RefreshShadow(false);
            owner.SizeChanged += (s, e) => RefreshShadow(true);
            owner.VisibleChanged += (s, e) => RefreshShadow(false);
            owner.FormClosed += (s, e) => Close();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20 | 0x80; // WS_EX_TRANSPARENT | WS_EX_TOOLWINDOW
                return cp;
            }
        }

        /// <summary>
        /// Places the shadow behind the owner; redraw repaints it for a new size.
        /// </summary>
        public void RefreshShadow(bool redraw)
        {
            int margin = Math.Max(0, ShadowBlur + ShadowSpread);
            Rectangle bounds = owner.Bounds;
            bounds.Inflate(margin, margin);
            Bounds = bounds;
            if (owner.Visible && owner.WindowState == FormWindowState.Normal)
            {
                if (!Visible)
                {
                    Show(owner.Owner);
                }
                owner.BringToFront();
            }
            else if (Visible)
            {
                Hide();
            }
            if (redraw)
            {
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(KeyColor);
            int margin = Math.Max(0, ShadowBlur + ShadowSpread);
            int steps = Math.Max(1, margin);
            // Rings from the outside in, each a little darker, blended on the owner's white.
            for (int i = 0; i < steps; i++)
            {
                int alpha = 255 * (i + 1) / (steps + 1);
                Color c = Color.FromArgb(
                    255 - (255 - ShadowColor.R) * alpha / 255,
                    255 - (255 - ShadowColor.G) * alpha / 255,
                    255 - (255 - ShadowColor.B) * alpha / 255);
                using (Pen pen = new Pen(c))
                {
                    e.Graphics.DrawRectangle(pen, i, i, Width - 1 - 2 * i, Height - 1 - 2 * i);
                }
            }
        }
    }

    /// <summary>
    /// Helpers for the borderless RoundCornerWindow: dragging it and reading packed message words.
    /// </summary>
    internal static class RenderHelper
    {
        private static Form draggingForm;
        private static Point grabOffset;

        /// <summary>
        /// Moves the form with the cursor while the left button stays down; called on each mouse
        /// move of a drag.
        /// </summary>
        public static void MoveWindow(Form form)
        {
            if (Control.MouseButtons != MouseButtons.Left)
            {
                draggingForm = null;
                return;
            }
            Point cursor = Cursor.Position;
            if (draggingForm != form)
            {
                draggingForm = form;
                grabOffset = new Point(cursor.X - form.Left, cursor.Y - form.Top);
                form.MouseUp += EndDrag;
                return;
            }
            form.Location = new Point(cursor.X - grabOffset.X, cursor.Y - grabOffset.Y);
        }

        private static void EndDrag(object sender, MouseEventArgs e)
        {
            ((Form)sender).MouseUp -= EndDrag;
            draggingForm = null;
        }

        public static int LOWORD(int value)
        {
            return (short)(value & 0xFFFF);
        }

        public static int HIWORD(int value)
        {
            return (short)(value >> 16);
        }
    }
}
