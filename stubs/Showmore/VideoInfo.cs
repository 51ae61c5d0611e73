// Stand-in for the maker's ffmpeg wrapper (WXFFMPEG.VideoInfo): the video's first frame is taken by Debian's ffmpeg where it is installed.
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace Zenvitor.ScreenCapture.WXFFMPEG
{
    public class VideoInfo
    {
        private readonly string path;
        private string firstImage = "";

        public VideoInfo(string path)
        {
            this.path = path;
        }

        /// <summary>Writes the first frame to a JPEG in the temp folder; none when ffmpeg is absent or fails.</summary>
        public void Initialize()
        {
            string image = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(path) + "_first.jpg");
            var start = new ProcessStartInfo("ffmpeg", string.Format("-y -v quiet -i \"{0}\" -frames:v 1 \"{1}\"", path, image))
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            try
            {
                using (Process ffmpeg = Process.Start(start))
                {
                    ffmpeg.WaitForExit();
                    if (ffmpeg.ExitCode == 0 && File.Exists(image)) firstImage = image;
                }
            }
            catch (Win32Exception)
            {
            }
        }

        public string GetFirstImage()
        {
            return firstImage;
        }
    }
}
