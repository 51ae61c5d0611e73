/*
 * Copies an image exported from a surface to the clipboard, either whole or cropped to a rectangle
 * given at construction. Export gets the image from the surface and, when no rectangle was set or
 * the rectangle equals the image bounds, hands it straight to ClipboardProcessor. Otherwise
 * ExportImageWithClipRect crops the image to the overlap and copies that part. Failures, including
 * exceptions, are logged and returned as false rather than thrown.
 */
using System;
using System.Drawing;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenCapture.Processors;
using log4net;

namespace Zenvitor.ScreenCapture.Destinations
{
	internal class ClipboardDestionation : IDestionation
	{
		/// <summary>
		/// Stays Rectangle.Empty when the parameterless constructor is used, and Export treats that
		/// as a request to copy the whole image.
		/// </summary>
		private Rectangle clipRect;
		private ILog log = LogManager.GetLogger(typeof(ClipboardDestionation));

		public ClipboardDestionation()
		{}

		public ClipboardDestionation(Rectangle clipRect)
		{
			this.clipRect = clipRect;
		}

		public bool Export(ISurface surface)
		{
			try
	        {
	            // The using block disposes the exported image after the clipboard call, on both
	            // the whole and the cropped path.
	            using (Image wholeImage = surface.GetImageForExport())
	            {
                    if (wholeImage == null)//maybe unsported image format
                    {  
                        log.Error("Exporting image of surface is null.");
                        return false;
                    }
            
		            Rectangle bounds = new Rectangle(
		                0, 0, wholeImage.Width, wholeImage.Height
		            );
		            if (clipRect.Equals(Rectangle.Empty) || clipRect.Equals(bounds))
		            {
		                return ClipboardProcessor.SetClipboardData(wholeImage);
		            }
		            else
		            {
		                return ExportImageWithClipRect(wholeImage);
		            }
	            }
	        }
	        catch (Exception ex)
	        {
	            log.Error("Faield to export, " + ex.Message);
	            return false;
	        }
		}

		public void Dispose()
		{

		}
		
		private bool ExportImageWithClipRect(Image wholeImage)
	    {
	        Rectangle bounds = new Rectangle(Point.Empty, wholeImage.Size);
	        if (!bounds.IntersectsWith(clipRect))
	        {
	            log.ErrorFormat("ClipRect {0}, not intersect with image, of which width is {1}, height is {2}.", 
	                            clipRect.ToString(), bounds.Width, bounds.Height);
	            return false;
	        }
	            
	        // Crops the request to the image: a 100x100 image with clip rect (50,50,100,100) gives
	        // bounds (50,50,50,50).
	        bounds.Intersect(clipRect);
	        using (Image clippedImage = ImageOperator.CloneArea(wholeImage, bounds, wholeImage.PixelFormat))
	        {
	            if (clippedImage != null)
	            {
	                return ClipboardProcessor.SetClipboardData(clippedImage);
	            }
	        }
	        return false;
	    }
	}
}
