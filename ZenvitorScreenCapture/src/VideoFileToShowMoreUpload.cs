/*
 * Uploads one video through ShowmoreUploader and passes progress and the final result on as
 * events. StartUploading builds the upload task from the metadata and starts it with callbacks.
 * StopUploading sets the canceled flag, which those callbacks check so that they stop raising
 * events, and then cancels the uploader.
 */
using Zenvitor.CommUtilities.Showmore;
using log4net;
using Zenvitor.Utils.Record;
using Zenvitor.Utils;
namespace Zenvitor.ScreenCapture
{
    class VideoFileToShowMoreUpload : IUpload
    {
        public string FilePath { get; private set; }
        private ShowMoreVideoMeta metaData;

        public VideoFileToShowMoreUpload()
        {
        }
        
        public VideoFileToShowMoreUpload(ShowMoreVideoMeta meta)
        {
            metaData = meta;
            FilePath = metaData.FilePath;
        }

        public event UploadingProgressChangedHandler UploadingProgressChanged = (a) => { };
        public event UploadingResultGotHandler UploadingResultGot = (a, b) => { };

        public bool CanUploadInWebpage { get; } = true;
        public string WebpageToUpload { get; } = Urls.ShowMore + "/user/upload/";

        private ShowmoreUploader uploader = null;
        private bool canceled = false;
        private bool finished = false;
        ILog log = LogManager.GetLogger(typeof(VideoFileToShowMoreUpload));

        public bool StartUploading()
        {
            // With the parameterless constructor, metaData stays null. The site is then opened in
            // a browser instead, and success (code 0, null URL) is reported at once.
            if (metaData == null)
            {
                FileManager.OpenWebUrl(Urls.ShowMore);
                UploadingResultGot(0, null);
                return true;
            }

            uploader = new ShowmoreUploader();
            uploader.TaskInfo = new TaskInfo()
            {
                FileName = metaData.FilePath,
                Title = metaData.Title,
                Category = metaData.Category,
                Description = metaData.Desc,
                Password = metaData.Password,
                Permission = metaData.Permission
            };
            log.InfoFormat("Uploading: {0}.", metaData.ToString());
            uploader.StartUpload((u, e) => { }, (u, e) =>
            {
                if (!canceled) UploadingProgressChanged(e.ProgressPercentage);
            }, (u, e) =>
            {
                // finished is set before the canceled check, so a StopUploading call after the
                // upload ends does nothing.
                finished = true;
                if (canceled) return;
                log.InfoFormat("Uploading finished: {0}, {1}.", FilePath, e.Error?.Message ?? e.VideoUrl);
                // The result is code 0 with the video URL on success, or code 1 with a null URL
                // when an error is reported.
                UploadingResultGot(e.Error == null ? 0 : 1, e.Error == null ? e.VideoUrl : null);
            });
            
            return true;
        }

        public void StopUploading()
        {
            if (!finished)
            {
                log.InfoFormat("Cancel uploading: {0}.", FilePath);
                canceled = finished ? false : true;
                // uploader is still null if StartUploading never ran or took the no-metadata path.
                uploader?.CancelUpload();
            }
        }
    }
}
