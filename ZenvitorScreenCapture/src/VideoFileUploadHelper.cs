/*
 * Sends a recorded video file to an upload destination picked by a string key. UploadRecordAVFile
 * checks that the file exists, then for YOUTUBE, FTP and SHOWMORE shows a settings form first, and
 * hands a configured upload object to UploadProgressForm only when that form returns true. Any
 * other key goes to UploadCommonFile, which starts that destination's upload object and then shows
 * a localized message naming the file path. When no account is logged in, a SHOWMORE upload opens
 * a web page instead of a form.
 */
using System.Windows.Forms;
using System.IO;
using System;
using Zenvitor.Net.Upload;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture
{
    static class VideoFileUploadHelper
    {
        public static void UploadRecordAVFile(Form callerForm, string filePath, string destination)
        {
            // A missing file returns silently: no form or message is shown.
            if (!File.Exists(filePath))
            {
                return;
            }

            // String cases compare case-sensitively, so "youtube" reaches default. A null
            // destination also reaches default and then matches no case in UploadCommonFile, so
            // nothing happens.
            switch (destination)
            {
                case "YOUTUBE":
                    VideoMeta vMeta = null;
                    // vMeta holds whatever the form set through its out parameter, and is used
                    // only when the form returns true.
                    if (YoutubeUploadForm.Show(callerForm, filePath, out vMeta))
                    {
                        UploadProgressForm.Upload(
                            new VideoFileToYouTubeUpload(filePath) { Meta = vMeta });
                    }
                    break;
                case "FTP":
                    if (FTPUploadForm.Show(callerForm))
                    {
                        UploadProgressForm.Upload(new VideoFileToFtpUpload(filePath));
                    }
                    break;
                case "SHOWMORE":
                    UploadToShowMore(callerForm, filePath);
                    break;
                // Keys not listed above, such as "VIMEO", pass through unchanged with the same
                // form and path.
                default:
                    UploadCommonFile(callerForm, filePath, destination);                    
                    break;
            }
        }

        /// <summary>
        /// Keys missing from this switch do nothing. YOUTUBE and FTP throw, so those uploads have
        /// to go through UploadRecordAVFile. SHOWMORE here skips the login check and the form used
        /// by UploadToShowMore.
        /// </summary>
        public static void UploadCommonFile(Form callerForm, string filePath, string destination)
        {
            switch (destination)
            {
                case "YOUTUBE":
                case "FTP":
                    throw new NotImplementedException("Common file of only path uploaded to YouTube and FTP not implemented yet!");
                case "SHOWMORE":
                    // The upload object is built without filePath; the path appears only in the
                    // message shown after StartUploading returns.
                    new VideoFileToShowMoreUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath), 
                        LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "GOOGLEDRIVE":
                    new VideoFileToGoogleDriveUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath),
                        LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "VIMEO":
                    new VideoFileToVimeoUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath),
                        LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "DROPBOX":
                    new VideoFileToDropboxUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath),
                        LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "YOUKU":
                    new VideoFileToYOUKUUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath),
                        LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "IQIYI":
                    new VideoFileToiQIYIUpload().StartUploading();
                    MessageBoxForm.Show(callerForm, string.Format("{0}\n{1}", LangEx.Get("UploadInWebPage"), filePath),
                        LangEx.Get("ButtonUpload"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
            }
        }

        static void UploadToShowMore(Form callerForm, string filePath)
        {
            // When not logged in, only the upload web page opens and no progress form appears.
            if (!Account.IsLogged)
            {
                FileManager.OpenWebUrl(new VideoFileToShowMoreUpload().WebpageToUpload);
            }
            else
            {
                ShowMoreVideoMeta meta = null;
                if (ShowMoreUploadForm.Show(callerForm, filePath, out meta))
                {
                    UploadProgressForm.Upload(
                        new VideoFileToShowMoreUpload(meta ?? new ShowMoreVideoMeta { FilePath = filePath }));
                }
            }
        }
    }
}
