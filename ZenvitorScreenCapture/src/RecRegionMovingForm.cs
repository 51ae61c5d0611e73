using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.BaseForms;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// The gripper shown in the middle of a paused recording region: dragging it moves the region.
    /// </summary>
    internal class RecRegionMovingForm : BaseForm
    {
        private bool mouseIsDown;
        private Point mouseDownPos;

        /// <summary>
        /// Raised on each mouse move while the left button is held down on the gripper.
        /// </summary>
        public event EventHandler MouseDownMoving = delegate { };

        public RecRegionMovingForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            TransparencyKey = Color.White;
            Cursor = Cursors.SizeAll;
            DoubleBuffered = true;
            DisableUserClose = true;
        }

        /// <summary>
        /// The start bounds moved by the mouse's travel since the press, kept on the screens. Both
        /// are in screen coordinates.
        /// </summary>
        public Rectangle CalculateNewRegion(Rectangle startBounds)
        {
            Point pos = Cursor.Position;
            Rectangle r = startBounds;
            r.Offset(pos.X - mouseDownPos.X, pos.Y - mouseDownPos.Y);
            Rectangle boundary = ScreenProcessor.GetAllScreenBounds();
            r.X = Math.Max(boundary.Left, Math.Min(r.X, boundary.Right - r.Width));
            r.Y = Math.Max(boundary.Top, Math.Min(r.Y, boundary.Bottom - r.Height));
            return r;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The press point is kept before the handlers run, since they read the new region.
            if (e.Button == MouseButtons.Left)
            {
                mouseIsDown = true;
                mouseDownPos = Cursor.Position;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mouseIsDown)
            {
                MouseDownMoving(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mouseIsDown = false;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// The window is shaped to the round grip (SetWindowRgn), as X11 does not honour the TransparencyKey.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, Width, Height);
                using (Region region = new Region(path))
                using (Graphics g = CreateGraphics())
                {
                    User32.SetWindowRgn(Handle, region.GetHrgn(g), true);
                }
            }
        }

        /// <summary>
        /// A round grip with four arrows.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Brush back = new SolidBrush(Color.FromArgb(0, 120, 215)))
            {
                g.FillEllipse(back, r);
            }
            int cx = Width / 2, cy = Height / 2, len = Width / 3, head = Math.Max(3, Width / 9);
            using (Pen pen = new Pen(Color.WhiteSmoke, 2))
            {
                g.DrawLine(pen, cx - len, cy, cx + len, cy);
                g.DrawLine(pen, cx, cy - len, cx, cy + len);
                foreach (var d in new[] { new Point(1, 0), new Point(-1, 0), new Point(0, 1), new Point(0, -1) })
                {
                    Point tip = new Point(cx + d.X * len, cy + d.Y * len);
                    g.DrawLine(pen, tip, new Point(tip.X - d.X * head + d.Y * head, tip.Y - d.Y * head + d.X * head));
                    g.DrawLine(pen, tip, new Point(tip.X - d.X * head - d.Y * head, tip.Y - d.Y * head - d.X * head));
                }
            }
        }
    }
}
