/*
 * Sends a finished recording or a plain file to an upload destination chosen by an upper-case key
 * such as "YOUTUBE" or "FTP". UploadRecordAVFile checks that the file exists and then does one of
 * three things: it shows a settings dialog and hands a configured uploader to UploadProgressForm,
 * opens the RecCloud upload page, or passes the key on to UploadCommonFile. UploadCommonFile
 * handles the remaining destinations by starting the matching uploader without a path and then
 * showing a localized message followed by the file path.
 */
using System;
using System.Windows.Forms;
using Zenvitor.Net.Upload;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture
{
    internal static class UploadHelper
    {
        /// <summary>
        /// Initialised with an empty handler so the event is never null and can be raised without a
        /// null check.
        /// </summary>
        public static event Action<RecordAVFile> FileUploadedToRecCloud = a => { };

        public static void UploadRecordAVFile(Form callerForm, RecordAVFile file, string destination)
        {
            // A null file gives a null path, and File.Exists returns false for null, so an absent
            // file object or a missing file returns without any message.
            var path = file?.FullPath;
            if (!System.IO.File.Exists(path)) return;

            switch (destination)
            {
                case "YOUTUBE":
                    VideoMeta meta = null;
                    // Show returns false when the dialog is cancelled, and then nothing is
                    // uploaded; on OK, meta carries the title, description, tags, category and
                    // visibility that were entered.
                    if (YoutubeUploadForm.Show(callerForm, path, out meta))
                    {
                        var uploader = new VideoFileToYouTubeUpload(path) { Meta = meta };
                        UploadProgressForm.Upload(uploader);
                    }
                    break;

                case "FTP":
                    // The FTP dialog only confirms; the uploader is built from the path alone.
                    if (FTPUploadForm.Show(callerForm))
                    {
                        var uploader = new VideoFileToFtpUpload(path);
                        UploadProgressForm.Upload(uploader);
                    }
                    break;

                case "RECCLOUD":
                    UploadToRecCloud(callerForm, file);
                    break;

                // Any other key, including an unknown one, goes to UploadCommonFile, which does
                // nothing for keys it does not list.
                default:
                    UploadCommonFile(callerForm, path, destination);
                    break;
            }
        }

        public static void UploadCommonFile(Form callerForm, string filePath, string destination)
        {
            switch (destination)
            {
                // Only reachable when UploadCommonFile is called directly, because
                // UploadRecordAVFile handles these two keys itself.
                case "YOUTUBE":
                case "FTP":
                    throw new NotImplementedException("Common file of only path uploaded to YouTube and FTP not implemented yet!");
                
                case "GOOGLEDRIVE":
                    // The uploader is created without the file path; the path appears only in the
                    // message, on a new line below the localized text.
                    new VideoFileToGoogleDriveUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage")
                        , filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                
                case "VIMEO":
                    new VideoFileToVimeoUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage")
                        , filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                
                case "DROPBOX":
                    new VideoFileToDropboxUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage")
                        , filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case "YOUKU":
                    new VideoFileToYOUKUUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage")
                        , filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case "IQIYI":
                    new VideoFileToiQIYIUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage")
                        , filePath), LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        static void UploadToRecCloud(Form callerForm, RecordAVFile file)
        {
            // Only the address in RecCloud.Upload is opened; neither argument is used.
            FileManager.OpenWebUrl(RecCloud.Upload);
        }
    }
}
