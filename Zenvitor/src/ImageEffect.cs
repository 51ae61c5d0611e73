using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor
{

namespace Utils
{

	public class ImageEffect
	{
		// Returns a new image of the given size with the source drawn scaled into it.
		public static Image Zoom(Image image, Size size)
		{
			Bitmap result = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(result))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(image, new Rectangle(Point.Empty, size));
			}
			return result;
		}
	}
}

}
