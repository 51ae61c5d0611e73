/*
 * Shows a full-screen capture form where the user drags out a rectangle. CaptureShape turns that
 * rectangle into a rounded rectangle, ellipse, triangle, diamond or plain rectangle outline. Mouse
 * down records the anchor point. Each move with the button held resizes selectedRect from that
 * anchor and rebuilds both the shape path and the Region made from it. Mouse up closes with OK
 * when both sides are non-zero, and a right click cancels. Painting covers the screenshot with
 * maskBrush, fills the region with a texture of the image so the shape shows above the mask, then
 * overlays the outline, cross lines, zoomer and a dashed bounding box.
 */
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rectangle = System.Drawing.Rectangle;

namespace Zenvitor.ScreenCapture
{
	public class CaptureFormSpecialShape : CaptureForm
	{
		/// <summary>
		/// Set in the constructor to a texture of orginalImage. The texture starts at the form's
		/// origin, so filling the region repaints the image pixels at the same positions on top of
		/// the mask.
		/// </summary>
		private Brush regionBrush = null;
		private Pen regionBorderPen = new Pen(Color.FromArgb(255, 84, 170, 212), 3);

		/// <summary>
		/// Location is the mouse-down point. Width and Height are cursor minus anchor, so they are
		/// negative when dragging up or left.
		/// </summary>
		private Rectangle selectedRect;
		private Pen selectedRectBorderPen = new Pen(Color.FromArgb(255, 84, 170, 212), 1);
		/// <summary>
		/// Outline of the current shape. SelectedRegion is built from it, and UpdateSelectedRegion
		/// replaces both together.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath selectedShapePath = null;

		private System.ComponentModel.IContainer components;

		public SpecialCaptureShape CaptureShape { get; set; }
		/// <summary>
		/// Null until a drag produces a shape, and null again whenever a side of the selection is
		/// zero.
		/// </summary>
		public Region SelectedRegion { get; private set; }

		#region constructor
		public CaptureFormSpecialShape(CaptureSurface surf) : base(surf)
		{
			InitializeComponent();

			this.Bounds = ScreenProcessor.GetAllScreenBounds();
			InitializeCrossLine();
			InitializeZoomer();

			regionBrush = new TextureBrush(orginalImage);
			// New forms start with the plain rectangle, so no dashed bounding box is drawn unless
			// a caller changes the shape.
			this.CaptureShape = SpecialCaptureShape.SimpleRect;
		}
		#endregion

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				this.mouseIsDown = true;
				this.mouseDownPos = e.Location;
				this.selectedRect.Location = mouseDownPos;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (e.Button == MouseButtons.Left)
			{
				if (this.mouseIsDown)
				{
					this.mouseIsDown = false;
					// A zero width or height keeps the form open so the user can drag again.
					// Otherwise the dialog closes with OK.
					if (this.selectedRect.Width != 0 && this.selectedRect.Height != 0)
						this.DialogResult = DialogResult.OK;
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				this.DialogResult = DialogResult.Cancel;
			}
			this.Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			mouseCurPos = e.Location;

			UpdateCurColor();

			if (this.mouseIsDown && this.fixedMouseMoving)
			{
				this.FixMouseCoordinates(ref mouseCurPos);
			}

			// Runs before the size update, so the zoomer sees the rectangle from the previous
			// move.
			VerifyZoomAnimation(mouseCurPos, selectedRect, true);

			if (this.mouseIsDown)
			{
				// Example: anchor (100,50) and cursor (60,90) give Width -40 and Height 40, so the
				// selection extends left of the anchor.
				this.selectedRect.Width = (this.mouseCurPos.X - this.mouseDownPos.X);
				this.selectedRect.Height = (this.mouseCurPos.Y - this.mouseDownPos.Y);

				UpdateSelectedRegion();
			}

			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics graphics = e.Graphics;
			Rectangle clipRect = e.ClipRectangle;

			// The state is saved so the smoothing modes set below do not stay on the Graphics
			// after this paint.
			System.Drawing.Drawing2D.GraphicsState graphicsState = graphics.Save();

			var originalImage = Surf.OriginalImage;
			if (originalImage != null)
			{
				// Only the clip area is redrawn from the image, but the mask covers the whole
				// client area.
				graphics.DrawImage(originalImage, clipRect, clipRect, GraphicsUnit.Pixel);
				graphics.FillRectangle(maskBrush, this.ClientRectangle);
			}

			if (this.mouseIsDown)
			{
				if (this.SelectedRegion != null && regionBrush != null)
				{
					// The fill uses fast smoothing and the border uses high quality, so only the
					// outline is antialiased.
					graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
					graphics.FillRegion(regionBrush, this.SelectedRegion);
				}

				if (selectedShapePath != null && regionBorderPen != null)
				{
					graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					graphics.DrawPath(regionBorderPen, selectedShapePath);
				}
			}

			if (this.crossLine != null)
			{
				this.crossLine.Draw(graphics, mouseCurPos);
			}
			if (this.Zoomer != null)
			{
				// While dragging, this shows the size, e.g. "120 x 80". Otherwise it shows the
				// cursor position, e.g. "640, 360".
				var sizeInfo = this.mouseIsDown ? string.Format("{0} x {1}", this.selectedRect.Width, this.selectedRect.Height) : string.Format("{0}, {1}", this.mouseCurPos.X, this.mouseCurPos.Y);
				var colorText = ColorValueProcessor.ColorToFormattedText(this.IsRGB ? "RGB" : "html", this.PickedColor, true);
				this.Zoomer.Draw(graphics, this.mouseCurPos, sizeInfo, colorText);
			}

			// For non-rectangular shapes the outline does not trace the dragged box, so the box is
			// drawn separately.
			if (this.CaptureShape != SpecialCaptureShape.SimpleRect)
			{
				DrawSelectedRectBorder(graphics);
			}

			graphics.Restore(graphicsState);
		}

		/// <summary>
		/// Draws a solid white line and then a blue dashed line over it, giving alternating blue
		/// and white dashes. The pen is left with the blue dash settings. A negative width or
		/// height draws nothing.
		/// </summary>
		private void DrawSelectedRectBorder(Graphics graphics)
		{
			if (selectedRect.Width > 0 && selectedRect.Height > 0 && selectedRectBorderPen != null)
			{
				selectedRectBorderPen.Color = Color.White;
				selectedRectBorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				graphics.DrawRectangle(selectedRectBorderPen, selectedRect);

				selectedRectBorderPen.Color = Color.FromArgb(255, 84, 170, 212);
				selectedRectBorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				graphics.DrawRectangle(selectedRectBorderPen, selectedRect);
			}
		}

		private void UpdateSelectedRegion()
		{
			// The shape builders receive the rectangle that GuiRectangle.GetGuiRectangle makes
			// from the raw, possibly negative, selection.
			var guiRect = GuiRectangle.GetGuiRectangle(selectedRect.Left, selectedRect.Top, selectedRect.Width, selectedRect.Height);
			// The previous path and region are kept here and disposed only after the fields point
			// to their replacements.
			var oldShapePath = selectedShapePath;
			var oldRegion = this.SelectedRegion;
			switch (this.CaptureShape)
			{
				case SpecialCaptureShape.RoundedRect:
					selectedShapePath = GetRoundRectangleFromRectangle(guiRect);
					break;
				case SpecialCaptureShape.Ellipse:
					selectedShapePath = GetEllipseFromRectangle(guiRect);
					break;
				case SpecialCaptureShape.Triangle:
					selectedShapePath = GetTriangleFromRectangle(guiRect);
					break;
				case SpecialCaptureShape.Diamond:
					selectedShapePath = GetDiamondFromRectangle(guiRect);
					break;
				default:
					selectedShapePath = GetRectangleFromRectangle(guiRect);
					break;
			}

			// Null when the builder returns null, which happens for a zero side.
			this.SelectedRegion = selectedShapePath != null ? new Region(selectedShapePath) : null;

			if (oldShapePath != null)
				oldShapePath.Dispose();
			if (oldRegion != null)
				oldRegion.Dispose();
		}

		/// <summary>
		/// Sides of 2 or less fall back to a plain rectangle. The radius is 20 when both sides
		/// exceed 40, otherwise half the shorter side; for example, 30x100 gives 15.
		/// </summary>
		private static System.Drawing.Drawing2D.GraphicsPath GetRoundRectangleFromRectangle(Rectangle rect)
		{
			if (rect.Width <= 2 || rect.Height <= 2)
			{
				return GetRectangleFromRectangle(rect);
			}
			var radius = (rect.Width > 40 && rect.Height > 40) ? 20 : Math.Min(rect.Width, rect.Height) / 2;
			return RoundedRectangle.Create2(rect.Left, rect.Top, rect.Width, rect.Height, radius);
		}

		/// <summary>
		/// The ellipse is inscribed in the rectangle. Sides of 2 or less fall back to a plain
		/// rectangle.
		/// </summary>
		private static System.Drawing.Drawing2D.GraphicsPath GetEllipseFromRectangle(Rectangle rect)
		{
			if (rect.Width <= 2 || rect.Height <= 2)
			{
				return GetRectangleFromRectangle(rect);
			}
			var p = new System.Drawing.Drawing2D.GraphicsPath();
			p.AddEllipse(rect);
			return p;
		}

		/// <summary>
		/// The apex sits at the top middle, using integer division: width 7 at Left 10 puts it at X
		/// 13.
		/// </summary>
		private static System.Drawing.Drawing2D.GraphicsPath GetTriangleFromRectangle(Rectangle rect)
		{
			if (rect.Width <= 2 || rect.Height <= 2)
			{
				return GetRectangleFromRectangle(rect);
			}
			/*
				             1
				            /\
				           /  \
				          /____\
				         0      2
			*/
			var pts = new Point[]{
				new Point(rect.Left + rect.Width / 2, rect.Top),
				new Point(rect.Left, rect.Bottom),
				new Point(rect.Right, rect.Bottom)
			};
			return GetClosedPathFromPoints(pts);
		}

		/// <summary>
		/// Joins the midpoints of the four sides, starting at the top and going clockwise.
		/// </summary>
		private static System.Drawing.Drawing2D.GraphicsPath GetDiamondFromRectangle(Rectangle rect)
		{
			if (rect.Width <= 2 || rect.Height <= 2)
			{
				return GetRectangleFromRectangle(rect);
			}

			/*
				                1
				               /\
				              /  \
				             3    2
				              \  /
				               \/
				               0
			*/
			var pts = new Point[]{
				new Point(rect.Left + rect.Width / 2,  rect.Top),
				new Point(rect.Right,                  rect.Top + rect.Height / 2),
				new Point(rect.Left + rect.Width / 2,  rect.Bottom),
				new Point(rect.Left,                   rect.Top + rect.Height / 2)
			};
			return GetClosedPathFromPoints(pts);
		}

		/// <summary>
		/// Returns null when a side is zero. Negative sides still give four corners, because Right
		/// and Bottom are Left+Width and Top+Height.
		/// </summary>
		private static System.Drawing.Drawing2D.GraphicsPath GetRectangleFromRectangle(Rectangle rect)
		{
			if (rect.Width == 0 || rect.Height == 0)
			{
				return null;
			}

			/*
				             1         2
				              +---------+
				              |         |
				              |         |
				              +---------+
				             0           3	
			*/
			var pts = new Point[]{
											new Point(rect.Left, rect.Top),
											new Point(rect.Right, rect.Top),
											new Point(rect.Right, rect.Bottom),
											new Point(rect.Left, rect.Bottom)
										};

			return GetClosedPathFromPoints(pts);
		}

		/// <summary>
		/// Fewer than three points give null. The figure is never closed with CloseFigure; the
		/// explicit line from the last point to the first supplies the final edge.
		/// </summary>
		private static System.Drawing.Drawing2D.GraphicsPath GetClosedPathFromPoints(Point[] pts)
		{
			if (pts == null || pts.Length <= 2)
			{
				return null;
			}

			var path = new System.Drawing.Drawing2D.GraphicsPath();
			path.AddLines(pts);
			if (!pts[pts.Length - 1].Equals(pts[0]))
			{
				path.AddLine(pts[pts.Length - 1], pts[0]);
			}

			return path;
		}

		/// <summary>
		/// Releases the brushes, pens and path this form created, then lets the base form clean up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (regionBrush != null)
				{
					regionBrush.Dispose();
					regionBrush = null;
				}
				if (regionBorderPen != null)
				{
					regionBorderPen.Dispose();
					regionBorderPen = null;
				}
				if (selectedRectBorderPen != null)
				{
					selectedRectBorderPen.Dispose();
					selectedRectBorderPen = null;
				}
				if (selectedShapePath != null)
				{
					selectedShapePath.Dispose();
					selectedShapePath = null;
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "CaptureFormSpecialShapes";
		}
	}
}
