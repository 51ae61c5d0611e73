/*
 * Uploads one local file to the FTP server configured in AppConfig through an Uploader, and relays
 * its progress and final result through the two events. StartUploading checks the file and starts
 * a fresh Uploader. OnUploadProgressChanged forwards percentages until a Transfered or Failed
 * status, then detaches and reports a result code. The static part copies the FTP settings into
 * the shared Credential.FTP and keeps them in step with later AppConfig changes. isUploding tracks
 * whether a transfer is running and gates StopUploading.
 */
namespace Zenvitor.ScreenCapture
{
	using Zenvitor.Net.Upload;
	using System;
	using System.IO;
	using System.Windows;
    using log4net;
    using System.ComponentModel;

    internal class VideoFileToFtpUpload : IUpload
	{
		private string filePath;
        /// <summary>
        /// Set true just before Uploader.Start, and cleared on a start error, on StopUploading or
        /// on a final status.
        /// </summary>
        public bool isUploding;
		private Uploader _uploader;
        private ILog log = LogManager.GetLogger(typeof(VideoFileToFtpUpload));

        public string FilePath
        {
            get
            {
                return filePath ?? "";
            }
        }
        public event UploadingProgressChangedHandler UploadingProgressChanged = delegate { };
        public event UploadingResultGotHandler UploadingResultGot = delegate { };

        public bool CanUploadInWebpage { get; }
        public string WebpageToUpload { get; }

        /// <summary>
        /// Setting a new uploader moves the progress subscription from the old one to it, so only
        /// the current uploader reaches OnUploadProgressChanged; assigning the same instance does
        /// nothing.
        /// </summary>
        private Uploader Uploader
        {
            get
            {
                return _uploader;
            }
            set
            {
                if (_uploader != value)
                {
                    if (_uploader != null)
                    {
                        _uploader.UploadProgressChanged -= OnUploadProgressChanged;
                    }

                    _uploader = value;

                    if (_uploader != null)
                    {
                        _uploader.UploadProgressChanged += OnUploadProgressChanged;
                    }
                }
            }
        }

        public VideoFileToFtpUpload(string file)
        {
            if (file == null) throw new ArgumentNullException("VideoFileToFtpUpload file should not be null!");
            filePath = file;
        }

        public bool StartUploading()
        {
            return UploadFileToFtp();
        }

        public void StopUploading()
        {
            // Does nothing unless an upload was started and has not yet finished or been stopped.
            if (isUploding)
            {
                Uploader?.Stop();
                isUploding = false;

                log.InfoFormat("Uploading stopped: {0}.", FilePath);
            }
        }

        private bool UploadFileToFtp()
        {
            // A missing file returns false before any Uploader is created, leaving the previous
            // one in place.
            if (!File.Exists(filePath))
            {
                log.InfoFormat("File not exist: {0}.", filePath);
                return false;
            }

            // Each start creates a new Uploader, and the setter unsubscribes the previous one.
            Uploader = new Uploader(ResMgr.Table.AppIcon);
            try
            {
                // Set before Start, so if Start reports a final status before returning, the
                // handler's false is not overwritten afterwards.
                isUploding = true;
                Uploader.Start(SupportedWebsite.FTP, filePath);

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

        private void OnUploadProgressChanged(object sender, UploadProgress e)
        {
            // Transfered and Failed are the final statuses; every other status is treated as
            // progress.
            if (e.Status == UploadStatus.Transfered || e.Status == UploadStatus.Failed)
            {
                log.InfoFormat("Uploading finished: {0}, {1}.", FilePath, e.Status.ToString());

                if (_uploader != null)
                {
                    _uploader.UploadProgressChanged -= OnUploadProgressChanged;
                    // Assigns the field directly after unsubscribing by hand, which matches what
                    // the setter does when given null.
                    _uploader = null;
                }

                isUploding = false;

                if (e.Status == UploadStatus.Transfered)
                {
                    // Result code 0 with an empty string marks success, with no URL passed, unlike
                    // the YouTube upload; 1 with null marks failure.
                    UploadingResultGot(0, "");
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
        #region FTP

        /// <summary>
        /// Runs once before the type is first used: it loads the FTP settings and subscribes to
        /// setting changes, and that subscription is never removed here.
        /// </summary>
        static VideoFileToFtpUpload()
		{
			InitialCredential();
			AppConfig.PropertyChanged += OnAppSettingsChanged;
		}

		private static void InitialCredential()
		{
			// Credential.FTP is static and shared, so these values apply to every FTP upload, not
			// just to this instance.
			Zenvitor.Net.Upload.Credential.FTP.Server = AppConfig.UploadFtpUrl;
			Zenvitor.Net.Upload.Credential.FTP.Port = AppConfig.UploadFtpPort;
			Zenvitor.Net.Upload.Credential.FTP.UserName = AppConfig.UploadFtpUserName;
			Zenvitor.Net.Upload.Credential.FTP.Password = AppConfig.UploadFtpPassword;
			Zenvitor.Net.Upload.Credential.FTP.RemoteDir = AppConfig.UploadFtpRemoteDir;
		}

		private static void OnAppSettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;

            // Any property other than the five FTP settings is ignored, and each of those five
            // updates only its matching credential field.
            if (!(propertyName == "UploadFtpUrl"
                || propertyName == "UploadFtpUserName"
                || propertyName == "UploadFtpPassword"
                || propertyName == "UploadFtpPort"
                || propertyName == "UploadFtpRemoteDir"))
            {
                return;
            }

            switch (propertyName)
            {
                case "UploadFtpUrl":
                    Zenvitor.Net.Upload.Credential.FTP.Server = AppConfig.UploadFtpUrl;
                    return;
                case "UploadFtpPort":
                    Zenvitor.Net.Upload.Credential.FTP.Port = AppConfig.UploadFtpPort;
                    return;
                case "UploadFtpUserName":
                    Zenvitor.Net.Upload.Credential.FTP.UserName = AppConfig.UploadFtpUserName;
                    return;
                case "UploadFtpPassword":
                    Zenvitor.Net.Upload.Credential.FTP.Password = AppConfig.UploadFtpPassword;
                    return;
                case "UploadFtpRemoteDir":
                    Zenvitor.Net.Upload.Credential.FTP.RemoteDir = AppConfig.UploadFtpRemoteDir;
                    return;
            }
        }
        #endregion FTP
    }
}
