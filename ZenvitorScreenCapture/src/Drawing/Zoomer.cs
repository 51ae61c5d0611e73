/*
 * Draws a circular magnifier of SourceImage around a cursor point, with a frame image and up to
 * two lines of text. ZoomAnimator holds the magnifier rectangle as an offset from the cursor.
 * VerifyZoomAnimation picks the quadrant around the cursor that fits on screen and sets it as the
 * animator's destination. Draw offsets the animator's current rectangle by the cursor and paints
 * into it. CanAnimate reports whether the animator still has movement left.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
	public class Zoomer
	{
		/// <summary>
		/// At the minimum drawable width of zoomerSize, the source square of sourceWidth pixels is
		/// stretched four times (164 / 41 at 100% scaling).
		/// </summary>
		private readonly int zoomerSize = DpiProcessor.GetScaledValue(164, ScaleXY.X);
		private readonly int sourceWidth = DpiProcessor.GetScaledValue(41, ScaleXY.X);
		private readonly int sourceHeight = DpiProcessor.GetScaledValue(41, ScaleXY.X);
		private readonly Size zoomerImageSize = DpiProcessor.GetScaledSize(129, 169);

		/// <summary>
		/// Diameter of the circular clip for the magnified image, centred in the destination
		/// rectangle.
		/// </summary>
		private readonly int diameter = DpiProcessor.GetScaledValue(126, ScaleXY.X);

		private Brush backgroundBrush = new TextureBrush(ResMgr.Table.ZoomerBackground, WrapMode.Tile);
		private Pen borderPen = new Pen(Color.FromArgb(40, 163, 255), 2);
		private Image crossImgUp = ResMgr.Table.ZoomerCrossUp;
		private Image crossImgDown = ResMgr.Table.ZoomerCrossDown;
		private Font sizeTextFont1 = Fonts.Font10;
		private Font sizeTextFont2 = new Font(Fonts.Font10, FontStyle.Bold);
		private Brush sizeTextBrush = new SolidBrush(Color.White);

		public Image SourceImage { get; set; }
		public Size Size
		{
			get { return new Size(this.zoomerSize, this.zoomerSize); }
		}
		public RectangleAnimator ZoomAnimator { get; set; }

		/// <summary>
		/// Calls Next on the animator and compares the result with Current, so reading this
		/// property also steps the animator.
		/// </summary>
		public bool CanAnimate
		{
			get
			{
				if (ZoomAnimator != null && ZoomAnimator.HasNext)
				{
					var current = ZoomAnimator.Current;
					var next = ZoomAnimator.Next();
					if (!current.Equals(next))
					{
						return true;
					}
				}
				return false;
			}
		}

		public void VerifyZoomAnimation(Point pos, Rectangle destRect, bool allowZoomOverDestRect)
		{
			if (ZoomAnimator == null)
				return;

			// Bounds of the screen that contains the cursor, so the magnifier stays on that
			// monitor.
			Rectangle bounds = Screen.GetBounds(pos);
			Rectangle dest = ZoomAnimator.Final;
			dest.Offset(pos);
			Point distancePoint = new Point(20, 20);
			// Candidate rectangles sit 20 pixels diagonally away from the cursor in each quadrant;
			// for a cursor at (100, 100) and size 164, the bottom-right candidate is (120, 120,
			// 164, 164).
			Rectangle leftTopRect = new Rectangle(pos.X - distancePoint.X - Size.Width, pos.Y - distancePoint.Y - Size.Height, this.Size.Width, this.Size.Height);
			Rectangle rightTopRect = new Rectangle(pos.X + distancePoint.X, pos.Y - distancePoint.Y - Size.Height, this.Size.Width, this.Size.Height);
			Rectangle leftBottomRect = new Rectangle(pos.X - distancePoint.X - Size.Width, pos.Y + distancePoint.Y, this.Size.Width, this.Size.Height);
			Rectangle rightBottomRect = new Rectangle(pos.X + distancePoint.X, pos.Y + distancePoint.Y, this.Size.Width, this.Size.Height);
			Point newLocation = Point.Empty;

			// Quadrants are tried in order: bottom-right, bottom-left, top-right, top-left; unless
			// overlap is allowed, each must also avoid destRect.
			if (bounds.Contains(rightBottomRect)
				&& (allowZoomOverDestRect || !destRect.IntersectsWith(rightBottomRect)))
			{
				newLocation = new Point(distancePoint.X, distancePoint.Y);
			}
			else if (bounds.Contains(leftBottomRect)
				&& (allowZoomOverDestRect || !destRect.IntersectsWith(leftBottomRect)))
			{
				newLocation = new Point(-distancePoint.X - Size.Width, distancePoint.Y);
			}
			else if (bounds.Contains(rightTopRect)
				&& (allowZoomOverDestRect || !destRect.IntersectsWith(rightTopRect)))
			{
				newLocation = new Point(distancePoint.X, -distancePoint.Y - Size.Width);
			}
			else if (bounds.Contains(leftTopRect)
				&& (allowZoomOverDestRect || !destRect.IntersectsWith(leftTopRect)))
			{
				newLocation = new Point(-distancePoint.X - Size.Width, -distancePoint.Y - Size.Width);
			}

			// If no quadrant avoids destRect, the search is repeated with overlap allowed; if it
			// still finds none, the destination offset is (0, 0).
			if (newLocation == Point.Empty && !allowZoomOverDestRect)
			{
				VerifyZoomAnimation(pos, destRect, true);
				return;
			}

			// The destination is an offset relative to the cursor, matching how Draw offsets the
			// rectangle by sourcePosition.
			ZoomAnimator.ChangeDestination(new Rectangle(newLocation, Size));
		}

		/// <summary>
		/// Draws the zoomer at the animator's current rectangle.
		/// </summary>
		/// <param name="graphics">The gfx.</param>
		/// <param name="sourcePosition">The source Position.</param>
		/// <param name="text1">The text1.</param>
		/// <param name="text2">The text2.</param>
		public void Draw(Graphics graphics, Point sourcePosition, string text1 = "", string text2 = "")
		{
			if (ZoomAnimator != null)
			{
				Draw(graphics, sourcePosition, ZoomAnimator.Current, text1, text2);
			}
		}

		/// <summary>
		/// Draws the specified graphics.
		/// </summary>
		/// <param name="graphics">The gfx.</param>
		/// <param name="sourcePosition">The source Position.</param>
		/// <param name="dstRectangle">The dst Rectangle.</param>
		public void Draw(Graphics graphics, Point sourcePosition, Rectangle dstRectangle, string text1 = "", string text2 = "")
		{
			if (SourceImage == null)
			{
				return;
			}
			// Rectangles narrower than zoomerSize are skipped, so nothing is drawn until the
			// animated rectangle reaches full width.
			if (dstRectangle.Width < zoomerSize)
			{
				return;
			}
			dstRectangle.Offset(sourcePosition);
			// The container restores the caller's graphics settings and clip afterwards, including
			// on exceptions.
			var originalState = graphics.BeginContainer();

			try
			{
				// Source square centred on the cursor point, which DrawImage then stretches to the
				// whole destination rectangle.
				Rectangle srcRectangle = new Rectangle(sourcePosition.X - this.sourceWidth / 2, sourcePosition.Y - this.sourceHeight / 2, this.sourceWidth, this.sourceHeight);
				DrawZoomedImage(graphics, dstRectangle, srcRectangle);
				// The zoomer lies below the cursor when its top is below the cursor's Y, and that
				// selects the Up frame image.
				DrawDecroration(graphics, (dstRectangle.Y > sourcePosition.Y), dstRectangle, text1, text2);
			}
			finally
			{
				graphics.EndContainer(originalState);
			}
		}


		private void DrawZoomedImage(Graphics graphics, Rectangle dstRectangle, Rectangle srcRectangle)
		{
			// The ellipse is centred in the destination rectangle, so only the middle of the
			// stretched image shows.
			Rectangle rect = new Rectangle(dstRectangle.Left + dstRectangle.Width / 2 - diameter / 2,
				dstRectangle.Top + dstRectangle.Height / 2 - diameter / 2,
				this.diameter,
				this.diameter);
			var state = graphics.BeginContainer();
			try
			{
				graphics.SmoothingMode = SmoothingMode.HighSpeed;
				// Nearest-neighbour interpolation keeps magnified pixels as sharp blocks instead
				// of blurring them.
				graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
				graphics.CompositingQuality = CompositingQuality.HighSpeed;
				graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddEllipse(rect);
					graphics.SetClip(path);
					// The tiled background fills the circle first, so areas outside the source
					// image show the texture.
					graphics.FillRectangle(this.backgroundBrush, rect);
					graphics.DrawImage(this.SourceImage, dstRectangle, srcRectangle, GraphicsUnit.Pixel);
				}
			}
			finally
			{
				graphics.EndContainer(state);
			}
		}

		private void DrawDecroration(Graphics graphics, bool useImageUp, Rectangle dstRectangle, string text1, string text2)
		{
			graphics.SmoothingMode = SmoothingMode.HighQuality;
			// The Up frame is placed just below the rectangle's top edge, and the Down frame
			// slightly above it by a further scaled 5.
			int offset = DpiProcessor.GetScaledValue(16, ScaleXY.Y);
			if (useImageUp && crossImgUp != null)
			{
				Rectangle rect1 = new Rectangle(dstRectangle.X + (dstRectangle.Width - this.zoomerImageSize.Width) / 2,
					dstRectangle.Y + offset + 1,
					this.zoomerImageSize.Width,
					this.zoomerImageSize.Height
					);
				graphics.DrawImage(this.crossImgUp, rect1);

				// With both texts, text1 is drawn regular and text2 bold on two lines; otherwise
				// whichever one is present is drawn bold in a taller box.
				if (!string.IsNullOrEmpty(text1) && !string.IsNullOrEmpty(text2))
				{
					DrawText(graphics, text1, this.sizeTextFont1, this.sizeTextBrush, GetScaledAndOffsetRectF(15f, 131f, 102f, 18f, rect1.Location), rect1.Left);
					DrawText(graphics, text2, this.sizeTextFont2, this.sizeTextBrush, GetScaledAndOffsetRectF(15f, 149f, 102f, 14f, rect1.Location), rect1.Left);
				}
				else
				{
					DrawText(
						graphics,
						string.IsNullOrEmpty(text1) ? text2 : text1,
						this.sizeTextFont2,
						this.sizeTextBrush,
						GetScaledAndOffsetRectF(15f, 128f, 102f, 32f, rect1.Location),
						rect1.Left
					);
				}
			}
			else if (!useImageUp && crossImgDown != null)
			{
				Rectangle rect2 = new Rectangle(dstRectangle.X + (dstRectangle.Width - this.zoomerImageSize.Width) / 2,
					dstRectangle.Y - offset - DpiProcessor.GetScaledValue(5, ScaleXY.Y),
					this.zoomerImageSize.Width,
					this.zoomerImageSize.Height
					);
				graphics.DrawImage(this.crossImgDown, rect2);

				if (!string.IsNullOrEmpty(text1) && !string.IsNullOrEmpty(text2))
				{
					DrawText(graphics, text1, this.sizeTextFont1, this.sizeTextBrush, GetScaledAndOffsetRectF(15f, 2f, 102f, 18f, rect2.Location), rect2.Left);
					DrawText(graphics, text2, this.sizeTextFont2, this.sizeTextBrush, GetScaledAndOffsetRectF(15f, 19f, 102f, 14f, rect2.Location), rect2.Left);
				}
				else
				{

					DrawText(
						graphics,
						string.IsNullOrEmpty(text1) ? text2 : text1,
						this.sizeTextFont2,
						this.sizeTextBrush,
						GetScaledAndOffsetRectF(15f, 0f, 102f, 32f, rect2.Location),
						rect2.Left
					);
				}
			}
		}
		/// <summary>
		/// Takes design coordinates inside the frame image, DPI-scales them, then shifts them by
		/// the frame's on-screen location.
		/// </summary>
		private RectangleF GetScaledAndOffsetRectF(float x, float y, float w, float h, PointF offset)
		{
			RectangleF ret = new RectangleF(DpiProcessor.GetScaledPointF(x, y), DpiProcessor.GetScaledSizeF(w, h));
			ret.Offset(offset);
			return ret;
		}

		private void DrawText(Graphics graphics, string text, Font font, Brush brush, RectangleF textRect, float xOffset)
		{
			if (string.IsNullOrEmpty(text)) return;
			// Text with a '×' is laid out so the sign, not the whole string, is centred on the
			// frame.
			int indexOfArrow = text.IndexOf('×');

			if (indexOfArrow < 0)
			{
				graphics.DrawString(
					text,
					font,
					brush,
					textRect,
					StrFormat.BothCentered
				);

				return;
			}

			float widthLeft = graphics.MeasureString(text.Substring(0, indexOfArrow), font, 1000, StrFormat.BothCentered).Width;

			float widthLeftWithArrow = graphics.MeasureString(
				text.Substring(0, indexOfArrow + 1),
				font,
				1000,
				StrFormat.BothCentered).Width;

			float widthAll = graphics.MeasureString(text, font, 1000, StrFormat.BothCentered).Width;
			// Centres the midpoint of the '×' glyph on the frame: for widths 40 before and 50 with
			// the sign and a frame width of 129, startX = 64.5 - 45 = 19.5. Only textRect's
			// vertical placement is used here.
			float startX = this.zoomerImageSize.Width / 2f - (widthLeft + widthLeftWithArrow) / 2f;
			// The rectangle is exactly as wide as the measured text, so centring inside it leaves
			// the text starting at startX.
			graphics.DrawString(
						text,
						font,
						brush,
						new RectangleF(startX + xOffset, textRect.Top, widthAll, textRect.Height),
						StrFormat.BothCentered
					);

		}
	}
}
