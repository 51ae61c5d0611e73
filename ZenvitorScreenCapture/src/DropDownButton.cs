/*
 * Owner-drawn toolbar button that draws an icon, a text label and an optional drop-down arrow. It
 * resizes itself to fit whenever Text or Font changes, then raises WidthChange so a container can
 * re-lay out. The icon follows the mouse state and falls back to a grayscale copy when the button
 * is disabled. A click opens DropDownMenu below the button and then raises the base button click.
 */
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Zenvitor.ScreenCapture
{
	public class DropDownButton : SelectRegionButton
	{
		private IContainer components = null;

		private string text = "";

		private Font font = Fonts.Font18;

		/// <summary>
		/// Text colour used while the button is disabled.
		/// </summary>
		private static Color disablePenColor = Color.FromArgb(51, 51, 51);

		/// <summary>
		/// Raised after OnWidthChange has already set the new Width.
		/// </summary>
		public event Action WidthChange;

		public Image DisableImage
		{
			get;
			set;
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				// The equality check skips re-measuring and the WidthChange event when the same
				// text is set again.
				if (text != value)
				{
					text = value;
					OnWidthChange();
				}
			}
		}

		public Font Font
		{
			get
			{
				return font;
			}
			set
			{
				if (font != value)
				{
					font = value;
					OnWidthChange();
				}
			}
		}

		/// <summary>
		/// SpaceLeft and SpaceRight add extra pixels to the computed width, and SpaceLeft also
		/// shifts the text right. Changing either one does not resize the button until Text or Font
		/// is set again.
		/// </summary>
		public int SpaceLeft
		{
			get;
			set;
		}

		public int SpaceRight
		{
			get;
			set;
		}

		public DropDownButton()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, value: true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			// The border and highlight background are drawn only while the button is selected,
			// pressed or hovered.
			if (base.IsSelected || mouseDown || mouseHover)
			{
				graphics.DrawRectangle(SelectRegionButton.borderPen, 0, 0, base.ClientRectangle.Width - 1, base.ClientRectangle.Height - 1);
				graphics.FillRectangle(SelectRegionButton.backBrush, 1, 1, base.ClientRectangle.Width - 2, base.ClientRectangle.Height - 2);
			}
			// The icon sits 2 scaled pixels from the left edge and is centred vertically using
			// integer division.
			RectangleF rectangleF = new RectangleF(DpiProcessor.GetScaledValue(2, ScaleXY.X), (base.ClientRectangle.Height - base.ImageSize.Height) / 2, base.ImageSize.Width, base.ImageSize.Height);
			// State precedence is disabled, then pressed, then hovered, then normal. When disabled
			// without a DisableImage, a new grayscale copy of NormalImage is created on every
			// paint.
			Image image = base.Enabled ? (mouseDown ? base.DownImage : (mouseHover ? base.HoverImage : base.NormalImage)) : ((DisableImage == null) ? ImageOperator.ApplyEffect(base.NormalImage, new GrayscaleEffect()) : DisableImage);
			if (image != null)
			{
				graphics.DrawImage(image, rectangleF);
				// Only the grayscale copy made for this paint is disposed. The images held in
				// properties are left alone.
				if (!base.Enabled && DisableImage == null)
				{
					image.Dispose();
				}
			}
			// Text starts 4 scaled pixels after the icon plus SpaceLeft and is centred vertically
			// in the remaining height.
			RectangleF layoutRectangle = new RectangleF(rectangleF.Right + DpiProcessor.GetScaledValue(4, ScaleXY.X) + SpaceLeft, 0f, base.Width - rectangleF.Right - DpiProcessor.GetScaledValue(4, ScaleXY.X), base.Height);
			using (Brush brush = new SolidBrush(base.Enabled ? ForeColor : disablePenColor))
			{
				graphics.DrawString(Text, Font, brush, layoutRectangle, StrFormat.VCenteredHNear);
			}
			if (ShowArrow)
			{
				// The arrow is right-aligned with a 4 scaled pixel margin and centred vertically.
				RectangleF rect = new RectangleF(base.Width - SelectRegionButton.ArrowImageSize.Width - DpiProcessor.GetScaledValue(4, ScaleXY.X), (base.ClientRectangle.Height - SelectRegionButton.ArrowImageSize.Height) / 2, SelectRegionButton.ArrowImageSize.Width, SelectRegionButton.ArrowImageSize.Height);
				Image arrowImage = base.Enabled ? (mouseDown ? base.DownArrowImage : (mouseHover ? base.HoverArrowImage : base.NormalArrowImage)) : ImageOperator.ApplyEffect(base.NormalArrowImage, new GrayscaleEffect());
				if (arrowImage != null)
				{
					graphics.DrawImage(arrowImage, rect);
					// A disabled arrow is always a freshly made grayscale copy, so it is disposed
					// after drawing.
					if (!base.Enabled)
					{
						arrowImage.Dispose();
					}
				}
			}
			if (base.DesignMode)
			{
				using (Pen pen = new Pen(Color.Black))
				{
					pen.DashStyle = DashStyle.Dot;
					graphics.DrawRectangle(pen, 0, 0, base.Width - 1, base.Height - 1);
				}
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			// The menu opens at the button's bottom-left corner, converted to screen coordinates.
			Point pt = PointToScreen(new Point(0, base.Height));
			if (DropDownMenu != null)
			{
				DropDownMenu.Show(pt);
			}
			RaiseButtonClick(this, e);
		}

		private void OnWidthChange()
		{
			using (Graphics graphics = CreateGraphics())
			{
				SizeF sizeF = graphics.MeasureString(Text, Font);
				// Width is the scaled left margin of 6, plus the icon width, the measured text
				// width (truncated), the arrow width when shown, the scaled right margin of 8, and
				// both spaces. For example, with margins of 6 and 8, a 16 px icon, 40 px text, an
				// 8 px arrow and no spacing, the width is 78.
				base.Width = DpiProcessor.GetScaledValue(6, ScaleXY.X) + base.ImageSize.Width + (int)sizeF.Width + (ShowArrow ? SelectRegionButton.ArrowImageSize.Width : 0) + DpiProcessor.GetScaledValue(8, ScaleXY.X) + SpaceLeft + SpaceRight;
				Invalidate();
			}
			this.WidthChange?.Invoke();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
