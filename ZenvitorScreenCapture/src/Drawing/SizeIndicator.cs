/*
 * Draws a text label on a dark, partly transparent box whose top-left corner is at a given point.
 * The box is at least WIDTH wide and always HEIGHT tall, both DPI-scaled.
 */
using System.Drawing;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
	public class SizeIndicator
	{
		public static readonly int WIDTH = DpiProcessor.GetScaledValue(80, ScaleXY.X);
		public static readonly int HEIGHT = DpiProcessor.GetScaledValue(20, ScaleXY.Y);

		private static readonly Brush foreBrush = Brushes.White;
		private static readonly Brush backBrush = new SolidBrush(Color.FromArgb(204, 51, 51, 51));

		public void Draw(Graphics graphics,Point position, string strText)
		{
			if (string.IsNullOrEmpty(strText)) return;

			Font font = Fonts.Font12;
			SizeF size = graphics.MeasureString(strText, font, 10000, StrFormat.BothCentered);
			// Pads the measured width by one line height; for example, text measuring 70 with a
			// line height of 16 gives 86, above the scaled minimum of 80 at 100% scaling.
			int w = (int)(size.Width + font.GetHeight());
			if (w < WIDTH) w = WIDTH;

			Rectangle rect = new Rectangle(position.X, position.Y, w, HEIGHT);

			graphics.FillRectangle(backBrush, rect);
			graphics.DrawString(strText, Fonts.Font12, foreBrush, rect, StrFormat.BothCentered);
		}

	}
}
