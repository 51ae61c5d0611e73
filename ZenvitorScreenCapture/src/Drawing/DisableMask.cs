/*
 * Shared resources for showing content as disabled. DisabledImgAttr carries a color matrix that
 * keeps red, green and blue and halves alpha. DisabledMaskBrush is a white brush at alpha 128 that
 * can be laid over content.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Zenvitor.ScreenCapture.Drawing
{
        public static class DisableMask
        {
	        public static readonly ImageAttributes DisabledImgAttr = new ImageAttributes();
	        public static readonly Brush DisabledMaskBrush = new SolidBrush(Color.FromArgb(128, 255, 255, 255));
	
	        static DisableMask()
	        {
				// The only change from the identity matrix is 0.5 in the alpha row, so a fully
				// opaque pixel becomes half transparent.
				float[][] disabledColorArray = new float[][]{
				                                 new float[] {1, 0, 0, 0, 0},
	                                             new float[] {0, 1, 0, 0, 0},
	                                             new float[] {0, 0, 1, 0, 0},
	                                             new float[] {0, 0, 0, 0.5f, 0},
												 new float[] {0, 0, 0, 0, 1}
				};
				DisabledImgAttr.SetColorMatrix(new ColorMatrix(disabledColorArray));
	        }
		}
}
