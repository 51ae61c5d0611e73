// Stand-in for the vendor cloud's uploader (Zenvitor.CommUtilities.Showmore): the cloud needs a signed-in account, which the sign-in stand-in never grants, so uploads end "not signed in".
using System;
using System.Threading.Tasks;

namespace Zenvitor.CommUtilities.Showmore
{
    /// <summary>The two generations' names share values: bPublic = Publish, bPublicNotSearch = OpenWatch, ...</summary>
    public enum enumVideoPermission
    {
        Publish,
        OpenWatch,
        ForbidWatch,
        PasswordWatch,
        bPublic = Publish,
        bPublicNotSearch = OpenWatch,
        bPrivate = ForbidWatch,
        bPassword = PasswordWatch
    }

    public class CategoryInfo
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class TaskInfo
    {
        public string FileName { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Password { get; set; }
        public CategoryInfo Category { get; set; }
        public enumVideoPermission Permission { get; set; }
        public bool ManualPublish { get; set; }
    }

    public class TaskCreatedEventArgs : EventArgs
    {
    }

    public class UploadProgressChangedEventArgs : EventArgs
    {
        public long ProgressPercentage { get; set; }
    }

    public class UploadCompletedEventArgs : EventArgs
    {
        public Exception Error { get; set; }
        public string VideoUrl { get; set; }
        public string PlayUrl { get; set; }
    }

    public class ShowmoreUploader
    {
        private static readonly string[] categories = { "Education", "Entertainment", "Gaming", "Music", "Technology", "Travel", "Others" };
        private volatile bool canceled;

        public string API_BASEURL_CLIENT { get; set; }
        public string API_BASEURL_USER { get; set; }
        public TaskInfo TaskInfo { get; set; }

        public static CategoryInfo[] GetCategries(string lang)
        {
            return Array.ConvertAll(categories, c => new CategoryInfo { Name = c, DisplayName = c });
        }

        /// <summary>Answers on a worker thread, as an upload would: completed with the sign-in error.</summary>
        public void StartUpload(Action<ShowmoreUploader, TaskCreatedEventArgs> created,
            Action<ShowmoreUploader, UploadProgressChangedEventArgs> progress,
            Action<ShowmoreUploader, UploadCompletedEventArgs> completed)
        {
            canceled = false;
            Task.Run(() =>
            {
                if (!canceled) completed?.Invoke(this, new UploadCompletedEventArgs { Error = NotSignedIn() });
            });
        }

        public void CancelUpload()
        {
            canceled = true;
        }

        public void UpdateInfo(Action<bool, Exception> result)
        {
            result?.Invoke(false, NotSignedIn());
        }

        private static Exception NotSignedIn()
        {
            return new UnauthorizedAccessException("Not signed in: the cloud takes uploads only from a signed-in account.");
        }
    }
}
