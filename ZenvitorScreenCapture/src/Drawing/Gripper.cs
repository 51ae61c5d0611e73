/*
 * Draws a small square handle on a parent control and lets the handle be dragged. Pos places the
 * handle at one of eight points around a rectangle. The caller passes the parent's mouse-down to
 * CheckMouseDown and calls Draw from the parent's paint code. A press inside the handle raises
 * MouseDown and subscribes to the parent's MouseMove and MouseUp. Moves are forwarded until the
 * release, which unsubscribes. Every event gets coordinates relative to the handle's top-left
 * corner.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Drawing
{
	public class Gripper
	{
		/// <summary>
		/// Positions run clockwise from the top-left, so even values are corners and odd values are
		/// edge midpoints; IsTop, IsRight, IsBottom, IsLeft and IsCorner all depend on this order.
		/// </summary>
		public const int POSITION_TOP_LEFT = 0;
		public const int POSITION_TOP_CENTER = 1;
		public const int POSITION_TOP_RIGHT = 2;
		public const int POSITION_MIDDLE_RIGHT = 3;
		public const int POSITION_BOTTOM_RIGHT = 4;
		public const int POSITION_BOTTOM_CENTER = 5;
		public const int POSITION_BOTTOM_LEFT = 6;
		public const int POSITION_MIDDLE_LEFT = 7;
		/// <summary>
		/// SIDE_LENGTH is the default hit-test box; FILL_LENGTH is the visible square centred
		/// inside it.
		/// </summary>
		public static readonly int SIDE_LENGTH = 7;
		public static readonly int FILL_LENGTH = 5;

		private static readonly Pen pen = new Pen(Color.FromArgb(84, 170, 212));
		private static readonly Brush brush = new SolidBrush(Color.FromArgb(84, 170, 212));

		public enum Style
		{
			Solid,
			Hollow
		}

		private bool mouseDownOnMe;
		private int pos;

		public int Pos
		{
			get { return pos; }
			// Out-of-range values are clamped rather than rejected: 9 becomes 7 and -3 becomes 0.
			set
			{
				if (pos != value)
				{
					if (value < 0)
					{
						pos = 0;
					}
					else if (value > 7)
					{
						pos = 7;
					}
					else
					{
						pos = value;
					}
				}
			}
		}

		public Gripper.Style ShowStyle
		{
			get;
			set;
		}

		public int Left
		{
			get;
			set;
		}

		public int Top
		{
			get;
			set;
		}

		public int Width
		{
			get;
			set;
		}

		public int Height
		{
			get;
			set;
		}

		public bool IsTop
		{
			get { return Pos <= POSITION_TOP_RIGHT; }
		}

		public bool IsRight
		{
			get { return (Pos >= POSITION_TOP_RIGHT && Pos <= POSITION_BOTTOM_RIGHT); }
		}

		public bool IsBottom
		{
			get { return (Pos >= POSITION_BOTTOM_RIGHT && Pos <= POSITION_BOTTOM_LEFT); }
		}

		public bool IsLeft
		{
			// The left side is positions 0, 6 and 7, so this test wraps around the end of the
			// numbering.
			get { return Pos == POSITION_TOP_LEFT || pos >= POSITION_BOTTOM_LEFT; }
		}

		public bool IsCorner
		{
			get { return Pos % 2 == 0; }
		}

		private Control parent;

		public Control Parent
		{
			get { return parent; }
			set
			{
				if (this.parent != value)
				{
					this.parent = value;
				}
			}
		}

		private System.Windows.Forms.Cursor cursor = Cursors.Default;

		public System.Windows.Forms.Cursor Cursor
		{
			get { return cursor; }
			set
			{
				cursor = value;
			}
		}

		private bool enabled = true;

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (enabled != value)
				{
					// Only an actual change repaints, so setting the same value again costs
					// nothing.
					enabled = value;
					Invalidate();
				}
			}
		}

		private bool visible = true;

		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible != value)
				{
					visible = value;
					Invalidate();
				}
			}
		}

		public void Show()
		{
			Visible = true;
		}

		public void Hide()
		{
			Visible = false;
		}

		/// <summary>
		/// Repaints only the handle's own bounds on the parent and does nothing until Parent is
		/// set.
		/// </summary>
		public void Invalidate()
		{
			if (Parent != null)
			{
				Parent.Invalidate(new Rectangle(Left, Top, Width, Height));
			}
		}

		/// <summary>
		/// These start as empty delegates so the handle can raise them without null checks.
		/// </summary>
		public MouseEventHandler MouseDown = delegate { };

		public MouseEventHandler MouseUp = delegate { };

		public MouseEventHandler MouseMove = delegate { };

		public Gripper()
		{
			this.Width = Gripper.SIDE_LENGTH;
			this.Height = Gripper.SIDE_LENGTH;
			this.ShowStyle = Gripper.Style.Solid;
			this.Enabled = true;
			this.Visible = true;
		}

		public bool Contains(Point pt)
		{
			return Contains(pt.X, pt.Y);
		}

		public bool Contains(int x, int y)
		{
			Rectangle innerRectangle = new Rectangle(Left, Top, Width, Height);
			return innerRectangle.Contains(x, y);
		}

		public void Draw(Graphics graphics)
		{
			if (!this.Visible || !this.Enabled) return;

			// Centres the fill in the box; with sizes 7 and 5 the square sits (7 - 5) / 2 = 1
			// pixel in from each side.
			Rectangle innerRectangle = new Rectangle(
				this.Left + (this.Width - Gripper.FILL_LENGTH) / 2,
				this.Top + (this.Height - Gripper.FILL_LENGTH) / 2,
				Gripper.FILL_LENGTH,
				Gripper.FILL_LENGTH);
			if (this.ShowStyle == Gripper.Style.Hollow)
			{
				// A GDI+ outline covers one pixel more than the rectangle's width and height, so
				// shrinking by one keeps the hollow square at the same 5-pixel size as the filled
				// one.
				innerRectangle.Width--;
				innerRectangle.Height--;
				graphics.DrawRectangle(pen, innerRectangle);
			}
			else
			{
				graphics.FillRectangle(brush, innerRectangle);
			}
		}

		/// <summary>
		/// Returns true when enabled and the press falls inside the handle's bounds, so the caller
		/// can stop hit-testing other handles.
		/// </summary>
		public bool CheckMouseDown(MouseEventArgs e)
		{
			if (!Enabled)
				return false;

			Rectangle innerRectangle = new Rectangle(
				  this.Left,
				  this.Top,
				  this.Width,
				  this.Height);
			if (innerRectangle.Contains(e.Location))
			{
				this.mouseDownOnMe = true;
				this.MouseDown(this, new MouseEventArgs(e.Button, e.Clicks,
					e.X - this.Left, e.Y - this.Top, e.Delta));
				if (this.Parent != null)
				{
					// Hooking the parent keeps moves and the release reported after the pointer
					// leaves the handle's small area.
					this.Parent.MouseMove += new MouseEventHandler(this.OnMouseMove);
					this.Parent.MouseUp += new MouseEventHandler(this.OnMouseUp);
				}
				return true;
			}
			return false;
		}

		public void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (this.mouseDownOnMe)
			{
				this.mouseDownOnMe = false;
				if (this.Parent != null)
				{
					// Removing new delegate instances works because delegates compare equal by
					// target and method, so these handlers stay attached only for one drag.
					this.Parent.MouseMove -= new MouseEventHandler(this.OnMouseMove);
					this.Parent.MouseUp -= new MouseEventHandler(this.OnMouseUp);
				}
				this.MouseUp(this, new MouseEventArgs(e.Button, e.Clicks,
					e.X - this.Left, e.Y - this.Top, e.Delta));
			}
		}

		public void OnMouseMove(object sender, MouseEventArgs e)
		{
			// Moves are forwarded only between a press on this handle and its release.
			if (this.mouseDownOnMe)
			{
				this.MouseMove(this, new MouseEventArgs(e.Button, e.Clicks,
					e.X - this.Left, e.Y - this.Top, e.Delta));
			}
		}
	}
}
