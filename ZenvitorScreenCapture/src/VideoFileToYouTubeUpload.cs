/*
 * Uploads a local video to YouTube with an Uploader, taking title, description, tag, category and
 * visibility from Meta or from defaults. Progress and the final result, including the video's URL,
 * go out through the two events. The flow mirrors the FTP upload: StartUploading validates the
 * file and starts a fresh Uploader, the Uploader setter keeps only the current one subscribed, and
 * OnUploadProgressChanged detaches on a final status. A static constructor fetches the category
 * list in the app's language and picks the default category once per process.
 */
namespace Zenvitor.ScreenCapture
{
	using Zenvitor.Net.Upload;
	using System;
    using System.Windows;
    using System.IO;
    using System.ComponentModel;
    using Zenvitor.Utils;

    internal class VideoFileToYouTubeUpload : IUpload
    {
        private string filePath;
        private Uploader uploader;
        public bool isUploding;
        /// <summary>
        /// Filled once by the static constructor and read only there.
        /// </summary>
        private static YouTubeCategory[] youTubeCategories;
		private log4net.ILog log = log4net.LogManager.GetLogger(typeof(VideoFileToYouTubeUpload));

        /// <summary>
        /// Optional metadata for one upload; when it is null, UploadFileToYoutube builds metadata
        /// from the file name and DefaultMeta.
        /// </summary>
        public VideoMeta Meta { get; set; }

        public event UploadingProgressChangedHandler UploadingProgressChanged = delegate { };
        public event UploadingResultGotHandler UploadingResultGot = delegate { };

        /// <summary>
        /// Unlike the FTP upload, this type reports that uploading through a web page is possible
        /// and supplies that page's address.
        /// </summary>
        public bool CanUploadInWebpage { get; } = true;
        public string WebpageToUpload { get; } = "https://www.youtube.com/upload";

        public VideoFileToYouTubeUpload(string file)
        {
            if (file == null) throw new ArgumentNullException("VideoFileToYouTubeUpload file should not be null!");
            filePath = file;
        }

        public string FilePath
        {
            get
            {
                return filePath ?? "";
            }
        }

        public bool StartUploading()
        {
            return UploadFileToYoutube();
        }

        public void StopUploading()
        {
            if (isUploding)
            {
                Uploader?.Stop();
                isUploding = false;

                log.InfoFormat("Uploading stopped: {0}.", FilePath);
            }
        }

        private void OnUploadProgressChanged(object sender, UploadProgress e)
        {
            if (e.Status == UploadStatus.Transfered || e.Status == UploadStatus.Failed)
            {
                log.InfoFormat("Uploading finished: {0}, {1}.", FilePath, e.Status.ToString());

                if (uploader != null)
                {
                    uploader.UploadProgressChanged -= OnUploadProgressChanged;
                    uploader = null;
                }

                isUploding = false;

                if (e.Status == UploadStatus.Transfered)
                {
                    // Success passes the URL carried by the final progress report; failure passes
                    // code 1 and null.
                    UploadingResultGot(0, e.URL);
                }
                else if (e.Status == UploadStatus.Failed)
                {
                    UploadingResultGot(1, null);
                }
            }
            else
            {
                UploadingProgressChanged(e.Percent);
            }
        }

        private Uploader Uploader
        {
            get
            {
                return uploader;
            }
            set
            {
                if (uploader != value)
                {
                    if (uploader != null)
                    {
                        uploader.UploadProgressChanged -= OnUploadProgressChanged;
                    }

                    uploader = value;

                    if (uploader != null)
                    {
                        uploader.UploadProgressChanged += OnUploadProgressChanged;
                    }
                }
            }
        }

        private bool UploadFileToYoutube()
        {
            // A missing file returns false without logging, and audio files are rejected with a
            // warning before any Uploader is created.
            if (!File.Exists(filePath)) return false;
            if (FileManager.IsAudio(filePath))
            {
                log.WarnFormat("Audio file not supported by YouTube, {0}.", filePath);
                return false;
            }

            VideoMeta meta = Meta;
            if (meta == null)
            {
                meta = new VideoMeta();
                // For example, a path ending in "demo.mp4" gives the title "demo"; description and
                // tag start empty.
                meta.Title = Path.GetFileNameWithoutExtension(filePath);
                meta.Description = meta.Tag = "";
                // Takes the category from the shared default, so it is unset unless the static
                // constructor found a match.
                meta.Category = DefaultMeta.Category;
                meta.IsPublic = DefaultMeta.IsPublic;
            }

            Uploader = new Uploader(ResMgr.Table.AppIcon);
            try
            {
                // Set before Start, so a final status reported during Start is not overwritten.
                isUploding = true;
                Uploader.Start(SupportedWebsite.YouTube, filePath, meta);

                log.InfoFormat("Uploading started: {0}.", filePath);

                return true;
            }
            catch (Exception e)
            {
                isUploding = false;

                log.ErrorFormat("Error while starting uploading, {0}, {1}.", filePath, e.Message);
                return false;
            }
        }

        #region YouTube

        /// <summary>
        /// Its initializer runs before the static constructor body, so DefaultMeta already exists
        /// when LoadYouTubeCategories sets its category.
        /// </summary>
        public static VideoMeta DefaultMeta { get; set; } = new VideoMeta
        {
            IsPublic = false
        };

        static VideoFileToYouTubeUpload()
        {
            LoadYouTubeCategories();
        }

        private static void LoadYouTubeCategories()
        {
            // Categories are requested for the language code of the configured app language.
            youTubeCategories = Uploader.GetYouTubeCategory(Zenvitor.CommUtilities.Native.Lang.GetLangCode(AppConfig.AppLanguage));
            foreach (YouTubeCategory youTubeCategory in youTubeCategories)
            {
                if (youTubeCategory == null) continue;
                // The entry with ID 22 becomes the default category. Null entries are skipped, a
                // later match replaces an earlier one, and with no match the category stays unset.
                if (youTubeCategory.ID == 22)
                {
                    DefaultMeta.Category = youTubeCategory;
                }
            }
        }
        #endregion
    }
}
