// Stand-in for the maker's uploader library (Zenvitor.Net.Upload): FTP uploads are real; a video site cannot be had, so its uploads are stored in a local folder.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Zenvitor.Net.Upload
{
    public enum SupportedWebsite { YouTube, FTP }

    public enum UploadStatus { Uploading, Transfered, Failed }

    public class UploadProgress
    {
        public UploadStatus Status { get; set; }
        public double Percent { get; set; }
        public string URL { get; set; }
    }

    public class VideoMeta
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Tag { get; set; }
        public YouTubeCategory Category { get; set; }
        public bool IsPublic { get; set; }
    }

    public static class Credential
    {
        public static class FTP
        {
            public static string Server { get; set; }
            public static int Port { get; set; }
            public static string UserName { get; set; }
            public static string Password { get; set; }
            public static string RemoteDir { get; set; }
        }
    }

    public class Uploader
    {
        /// <summary>
        /// Where uploads to a video site are stored, one subfolder per site: the folder that the
        /// ZENVITOR_UPLOAD_DIR environment variable names, else Zenvitor\Uploads in local app data.
        /// </summary>
        public static string SiteFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("ZENVITOR_UPLOAD_DIR");
                return string.IsNullOrEmpty(dir)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zenvitor", "Uploads")
                    : dir;
            }
        }

        private volatile bool stopped;
        private volatile FtpWebRequest request;

        public Uploader(Icon appIcon)
        {
        }

        public event EventHandler<UploadProgress> UploadProgressChanged;

        public static YouTubeCategory[] GetYouTubeCategory(string langCode)
        {
            return YouTubeCategory.All.ToArray();
        }

        /// <summary>
        /// Uploads on a worker thread, raising UploadProgressChanged as the bytes go, then once with
        /// Transfered (and the file's address) or Failed. Nothing is raised after Stop.
        /// </summary>
        public void Start(SupportedWebsite site, string file, VideoMeta meta = null)
        {
            stopped = false;
            Task.Run(() =>
            {
                string url = null;
                try
                {
                    url = site == SupportedWebsite.FTP ? UploadToFtp(file) : StoreLocally(site, file, meta);
                }
                catch (Exception e)
                {
                    Trace.TraceWarning("Upload of {0} to {1} failed: {2}", file, site, e.Message);
                }
                if (!stopped) Report(url != null ? UploadStatus.Transfered : UploadStatus.Failed, url != null ? 100 : 0, url);
            });
        }

        public void Stop()
        {
            stopped = true;
            request?.Abort();
        }

        private string UploadToFtp(string file)
        {
            string server = Credential.FTP.Server ?? "";
            var uri = new UriBuilder(server.Contains("://") ? server : "ftp://" + server);
            if (Credential.FTP.Port > 0) uri.Port = Credential.FTP.Port;
            uri.Path = string.Join("/", new[] { uri.Path, Credential.FTP.RemoteDir, Path.GetFileName(file) }
                .Select(p => (p ?? "").Trim('/')).Where(p => p != ""));

            request = (FtpWebRequest)WebRequest.Create(uri.Uri);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.UseBinary = true;
            if (!string.IsNullOrEmpty(Credential.FTP.UserName))
                request.Credentials = new NetworkCredential(Credential.FTP.UserName, Credential.FTP.Password ?? "");
            using (var source = File.OpenRead(file))
            {
                request.ContentLength = source.Length;
                using (var target = request.GetRequestStream()) Copy(source, target);
            }
            if (stopped) return null;
            using (request.GetResponse()) { }
            return uri.Uri.AbsoluteUri;
        }

        private string StoreLocally(SupportedWebsite site, string file, VideoMeta meta)
        {
            string dir = Path.Combine(SiteFolder, site.ToString());
            Directory.CreateDirectory(dir);
            string target = Path.Combine(dir, Path.GetFileName(file));
            using (var source = File.OpenRead(file))
            using (var stored = File.Create(target))
                Copy(source, stored);
            if (stopped)
            {
                File.Delete(target);
                return null;
            }
            if (meta != null)
            {
                new XElement("video",
                    new XElement("title", meta.Title),
                    new XElement("description", meta.Description),
                    new XElement("tags", meta.Tag),
                    new XElement("category", new XAttribute("id", meta.Category?.ID ?? 0), meta.Category?.ToString()),
                    new XElement("public", meta.IsPublic)).Save(target + ".xml");
            }
            return new Uri(target).AbsoluteUri;
        }

        private void Copy(Stream source, Stream target)
        {
            var buffer = new byte[64 * 1024];
            long done = 0;
            int read, lastPercent = -1;
            while (!stopped && (read = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                target.Write(buffer, 0, read);
                done += read;
                int percent = (int)(done * 100 / Math.Max(source.Length, 1));
                if (percent != lastPercent) Report(UploadStatus.Uploading, lastPercent = percent, null);
            }
        }

        private void Report(UploadStatus status, double percent, string url)
        {
            UploadProgressChanged?.Invoke(this, new UploadProgress { Status = status, Percent = percent, URL = url });
        }
    }
}
