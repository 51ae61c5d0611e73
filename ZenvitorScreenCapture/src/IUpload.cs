namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Progress of an upload in percent, 0 to 100.
    /// </summary>
    public delegate void UploadingProgressChangedHandler(double percent);

    /// <summary>
    /// The end of an upload: result 0 is success, with the uploaded file's page address or an
    /// empty one; 1 is failure.
    /// </summary>
    public delegate void UploadingResultGotHandler(int result, string param);

    /// <summary>
    /// One upload of a file to a destination, shown by UploadProgressForm.
    /// </summary>
    public interface IUpload
    {
        string FilePath { get; }

        event UploadingProgressChangedHandler UploadingProgressChanged;

        event UploadingResultGotHandler UploadingResultGot;

        /// <summary>
        /// Whether the destination also takes uploads through its web page, at WebpageToUpload.
        /// </summary>
        bool CanUploadInWebpage { get; }

        string WebpageToUpload { get; }

        bool StartUploading();

        void StopUploading();
    }
}
