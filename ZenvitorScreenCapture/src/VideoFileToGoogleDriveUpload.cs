/*
 * Opens the service's drive page in the default browser and returns true without uploading the
 * file. No progress or result event is raised, the properties keep their default values, and
 * StopUploading has nothing to cancel.
 */
using Zenvitor.Utils;
namespace Zenvitor.ScreenCapture
{
	internal class VideoFileToGoogleDriveUpload : IUpload
	{
        public string FilePath { get; }
        public event UploadingProgressChangedHandler UploadingProgressChanged = delegate { };
        public event UploadingResultGotHandler UploadingResultGot = delegate { };

        public bool CanUploadInWebpage { get; }
        public string WebpageToUpload { get; }

        public bool StartUploading()
		{
			FileManager.OpenWebUrl("https://drive.google.com/drive/my-drive");
			return true;
		}

		public void StopUploading()
		{
		}
	}
}
