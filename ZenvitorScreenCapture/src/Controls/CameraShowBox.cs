using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// The window a webcam preview draws into.
    /// </summary>
    public class UCWebcamPlayer : UserControl
    {
        public UCWebcamPlayer()
        {
            BackColor = Color.Black;
        }
    }

    /// <summary>
    /// Shows a webcam: its Image (a hint) while no camera plays, the WebcamPlayer while one does.
    /// With EnableMoving and EnableResizing the mouse drags it, or its lower right corner, within
    /// ParentBounds.
    /// </summary>
    public class CameraShowBox : PictureBox
    {
        private const int GripSize = 10;
        private Rectangle parentBounds = Rectangle.Empty;
        private Point mouseDownPos;
        private Rectangle mouseDownBounds;
        private bool moving;
        private bool resizing;

        public bool EnableMoving { get; set; }
        public bool EnableResizing { get; set; }

        /// <summary>
        /// The area of the parent's client the box stays in; empty leaves it free.
        /// </summary>
        public Rectangle ParentBounds
        {
            get { return parentBounds; }
            set
            {
                parentBounds = value;
                Bounds = KeepInParent(Bounds);
            }
        }

        /// <summary>
        /// The player the owner placed in the box, or one made here.
        /// </summary>
        public Control WebcamPlayer
        {
            get
            {
                // The box's window comes first, so the player's window (whose handle the preview
                // takes) is made inside it even while the box is hidden; under Mono a player made
                // before the box never shows what is drawn into it.
                if (!IsHandleCreated)
                {
                    CreateHandle();
                }
                Control player = Controls.OfType<UCWebcamPlayer>().FirstOrDefault();
                if (player == null)
                {
                    player = new UCWebcamPlayer { Dock = DockStyle.Fill, Visible = false };
                    Controls.Add(player);
                }
                if (!ReferenceEquals(player.Tag, this))
                {
                    player.Tag = this;
                    player.MouseDown += (s, e) => OnMouseDown(e);
                    player.MouseMove += (s, e) => OnMouseMove(e);
                    player.MouseUp += (s, e) => OnMouseUp(e);
                }
                return player;
            }
        }

        public void ShowPlayer(bool show)
        {
            WebcamPlayer.Visible = show;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            mouseDownPos = Cursor.Position;
            mouseDownBounds = Bounds;
            resizing = EnableResizing && InResizeGrip(PointToClient(mouseDownPos));
            moving = !resizing && EnableMoving;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point pos = Cursor.Position;
            int dx = pos.X - mouseDownPos.X, dy = pos.Y - mouseDownPos.Y;
            if (moving)
            {
                Rectangle r = mouseDownBounds;
                r.Offset(dx, dy);
                Bounds = KeepInParent(r);
            }
            else if (resizing)
            {
                Rectangle r = new Rectangle(mouseDownBounds.Location,
                    new Size(Math.Max(GripSize * 4, mouseDownBounds.Width + dx), Math.Max(GripSize * 3, mouseDownBounds.Height + dy)));
                if (!parentBounds.IsEmpty)
                {
                    r = Rectangle.Intersect(r, parentBounds);
                }
                Bounds = r;
            }
            else
            {
                Cursor = EnableResizing && InResizeGrip(PointToClient(pos)) ? Cursors.SizeNWSE : EnableMoving ? Cursors.SizeAll : Cursors.Default;
                WebcamPlayer.Cursor = Cursor;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            moving = resizing = false;
        }

        private bool InResizeGrip(Point ptInClient)
        {
            return ptInClient.X >= Width - GripSize && ptInClient.Y >= Height - GripSize;
        }

        /// <summary>
        /// The same size, moved inside ParentBounds as far as it fits.
        /// </summary>
        private Rectangle KeepInParent(Rectangle r)
        {
            if (parentBounds.Width <= 0 || parentBounds.Height <= 0)
            {
                return r;
            }
            r.X = Math.Max(parentBounds.Left, Math.Min(r.X, parentBounds.Right - r.Width));
            r.Y = Math.Max(parentBounds.Top, Math.Min(r.Y, parentBounds.Bottom - r.Height));
            return r;
        }
    }
}
