using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    /// <summary>
    /// FTP uploads of a recording to a local FTP server (Debian's python3-pyftpdlib) on 127.0.0.1,
    /// with the server and account taken from the upload settings.
    /// </summary>
    public class FtpUploadTests
    {
        [Fact]
        public void FtpUploadStoresTheFileInTheSetFolderAndAWrongPasswordFails()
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
                    int result = Run(upload, progress);
                    Assert.Equal(0, result);
                    Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(root, "videos", Path.GetFileName(file))));
                    Assert.Contains(100.0, progress);

                    AppConfig.UploadFtpPassword = "wrong";
                    Assert.Equal(1, Run(new VideoFileToFtpUpload(file), new List<double>()));
                }
                finally
                {
                    server.Kill();
                    File.Delete(file);
                    Directory.Delete(root, true);
                }
            }
        }

        private static int Run(IUpload upload, List<double> progress)
        {
            int result = -1;
            var done = new ManualResetEventSlim();
            upload.UploadingProgressChanged += p => { lock (progress) progress.Add(p); };
            upload.UploadingResultGot += (r, param) => { result = r; done.Set(); };
            Assert.True(upload.StartUploading());
            Assert.True(done.Wait(20000));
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
