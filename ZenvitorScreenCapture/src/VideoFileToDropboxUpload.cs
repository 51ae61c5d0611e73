/*
 * Opens the service's home page in the default browser and reports success without uploading
 * anything. It raises neither event, leaves FilePath, CanUploadInWebpage and WebpageToUpload at
 * null, false and null, and its StopUploading does nothing.
 */
using Zenvitor.Utils;
namespace Zenvitor.ScreenCapture
{
	internal class VideoFileToDropboxUpload : IUpload
	{
        public string FilePath { get; }
        public event UploadingProgressChangedHandler UploadingProgressChanged = delegate { };
        public event UploadingResultGotHandler UploadingResultGot = delegate { };

        public bool CanUploadInWebpage { get; }
        public string WebpageToUpload { get; }

        public bool StartUploading()
		{
			FileManager.OpenWebUrl("https://www.dropbox.com/home");
			return true;
		}

		public void StopUploading()
		{
		}

    }
}
