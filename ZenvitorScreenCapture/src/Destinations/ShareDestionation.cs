/*
 * Sends the surface to one sharing target chosen by ShareDst by calling the matching ShareImage
 * method. Only the Cloud target receives CallerForm; the others get null. Export returns false
 * only for None or an unlisted value, and true once a share method has been called.
 */
using System.Windows.Forms;

using Zenvitor.ScreenCaptureImage;
using ZenvitorCommUtilities;

using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.ScreenCapture.Forms;

using Zenvitor.ScreenCapture.Destinations;

namespace Zenvitor.ScreenCapture.Destinations
{
	public class ShareDestionation : IDestionation
	{
		public enum ShareDest
		{
            None,
			Cloud,
			Facebook,
			Twitter,
			GooglePlus,
			Pinterest,
			Email
		}

		public ShareDest ShareDst { get; set;}
		/// <summary>
		/// Read only by the Cloud case, so it may be left unset for the other targets.
		/// </summary>
		public Form CallerForm { get; set; }

		public ShareDestionation()
		{
			ShareDst = ShareDest.None;
		}

		public ShareDestionation(ShareDest dst)
		{
			ShareDst = dst;
		}

		public bool Export(ISurface surface)
		{
			bool result = true;
			switch (ShareDst)
			{
				case ShareDest.Cloud:
					ShareImage.toCloud(surface, this.CallerForm);
					break;

				case ShareDest.Facebook:
					ShareImage.toFacebook(surface, null);
					break;

				case ShareDest.Twitter:
					ShareImage.toTwitter(surface, null);
					break;

				case ShareDest.GooglePlus:
					ShareImage.toGooglePlus(surface, null);
					break;

				case ShareDest.Pinterest:
					ShareImage.toPinterest(surface, null);
					break;

				case ShareDest.Email:
					ShareImage.toEmail(surface, null);
					break;

                default:
                    result = false;
                    break;
			}

			return result;
		}

		public void Dispose()
		{
			
		}
	}
}
