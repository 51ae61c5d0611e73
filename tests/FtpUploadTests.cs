using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Zenvitor.Net.Upload;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    /// <summary>
    /// FTP uploads of a recording to a local FTP server (Debian's python3-pyftpdlib) on 127.0.0.1,
    /// with the server and account taken from the upload settings; YouTube uploads to the local folder.
    /// </summary>
    public class FtpUploadTests
    {
        [Fact]
        public void FtpUploadStoresTheFileInTheSetFolderAndAWrongPasswordShowsFailureInTheProgressForm()
        {
            string root = Path.Combine(Path.GetTempPath(), "ftproot_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "videos"));
            string file = Path.Combine(Path.GetTempPath(), "rec_" + Guid.NewGuid().ToString("N") + ".mp4");
            byte[] bytes = new byte[300 * 1024];
            new Random(7).NextBytes(bytes);
            File.WriteAllBytes(file, bytes);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var start = new ProcessStartInfo("/usr/bin/python3",
                string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\" -u rec -P secret", port, root))
            { UseShellExecute = false, RedirectStandardError = true };
            using (Process server = Process.Start(start))
            {
                try
                {
                    server.ErrorDataReceived += (s, e) => { };
                    server.BeginErrorReadLine();
                    WaitForPort(port);

                    // Set after the upload exists: the credentials follow the settings as they change.
                    var upload = new VideoFileToFtpUpload(file);
                    AppConfig.UploadFtpUrl = "127.0.0.1";
                    AppConfig.UploadFtpPort = port;
                    AppConfig.UploadFtpUserName = "rec";
                    AppConfig.UploadFtpPassword = "secret";
                    AppConfig.UploadFtpRemoteDir = "videos";

                    var progress = new List<double>();
                    string address;
                    Assert.Equal(0, Run(upload, progress, out address));
                    Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(root, "videos", Path.GetFileName(file))));
                    Assert.Contains(100.0, progress);

                    // As UploadHelper drives it: the progress popup starts the upload once shown.
                    AppConfig.UploadFtpPassword = "wrong";
                    UploadProgressForm.Upload(new VideoFileToFtpUpload(file));
                    Form form = Application.OpenForms.OfType<UploadProgressForm>().Last();
                    Control failed = form.Controls["lblFailed"];
                    RecordingTests.Wait(() => failed.Visible, 20000);
                    Assert.True(failed.Visible);
                    Assert.False(form.Controls["lblFile"].Visible);
                    // With the pointer away, the finished popup closes itself after about 4 seconds.
                    RecordingTests.Wait(() => !form.Visible, 10000);
                    Assert.False(form.Visible);
                }
                finally
                {
                    server.Kill();
                    File.Delete(file);
                    Directory.Delete(root, true);
                }
            }
        }

        [Fact]
        public void YouTubeUploadStoresTheFileAndItsMetadataInTheSetFolderAndReportsItsAddress()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sites_" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(Path.GetTempPath(), "rec_" + Guid.NewGuid().ToString("N") + ".mp4");
            byte[] bytes = new byte[200 * 1024];
            new Random(9).NextBytes(bytes);
            File.WriteAllBytes(file, bytes);
            Environment.SetEnvironmentVariable("ZENVITOR_UPLOAD_DIR", dir);
            try
            {
                var meta = new VideoMeta { Title = "Demo", Description = "A clip", Tag = "a,b", IsPublic = true,
                    Category = VideoFileToYouTubeUpload.DefaultMeta.Category };
                string address;
                Assert.Equal(0, Run(new VideoFileToYouTubeUpload(file) { Meta = meta }, new List<double>(), out address));

                string stored = Path.Combine(dir, "YouTube", Path.GetFileName(file));
                Assert.Equal(new Uri(stored).AbsoluteUri, address);
                Assert.Equal(bytes, File.ReadAllBytes(stored));
                XElement video = XElement.Load(stored + ".xml");
                Assert.Equal("Demo", (string)video.Element("title"));
                Assert.Equal("a,b", (string)video.Element("tags"));
                Assert.Equal("22", (string)video.Element("category").Attribute("id"));
                Assert.True((bool)video.Element("public"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ZENVITOR_UPLOAD_DIR", null);
                File.Delete(file);
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        private static int Run(IUpload upload, List<double> progress, out string address)
        {
            int result = -1;
            string param = null;
            var done = new ManualResetEventSlim();
            upload.UploadingProgressChanged += p => { lock (progress) progress.Add(p); };
            upload.UploadingResultGot += (r, p) => { result = r; param = p; done.Set(); };
            Assert.True(upload.StartUploading());
            Assert.True(done.Wait(20000));
            address = param;
            return result;
        }

        private static void WaitForPort(int port)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException) when (watch.ElapsedMilliseconds < 10000)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
