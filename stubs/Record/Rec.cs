// Stand-in for the maker's recorder engine (Zenvitor.Utils.Record.Rec): grabs the X display or the stand-in webcam at the chosen rate and encodes with Debian's ffmpeg.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Zenvitor.Utils.Record
{
    public enum enumRecType { REC_TYPE_VIDEO, REC_TYPE_FULLSCREEN, REC_TYPE_RECT, REC_TYPE_AUDIO, REC_TYPE_WEBCAM, Webcam = REC_TYPE_WEBCAM, TypeWebcam = REC_TYPE_WEBCAM }
    public enum enumRecStopType { manual, time }
    public enum enumRecStatus { idle, recorded, paused, stopping }
    public enum enumErrorCode { ENUM_ERROR_UNKNOWN, ENUM_ERROR_NOT_ENOUGH_FREE_SPACE }

    public class MediaInfo
    {
        public string FileName { get; set; }
        public string SizeString { get; set; }
        public string DurationString { get; set; }
    }

    public static class Rec
    {
        public delegate void onStartEventHandler(string identify);
        public delegate void onErrorEventHandler(string identify, enumErrorCode errorCode, string message);
        public delegate void onStoppingEventHandler(string sessionID, enumRecStopType stopType, string outputFile, long millisecond);
        public delegate void onStoppedEventHandler(string identify, enumRecStopType stopType, string outputFile);
        public delegate void onPausedEventHandler(string identify, long millisecond);
        public delegate void onResumeEventHandler(string identify);
        public delegate void onRecordingEventHandler(string identify, long millisecond, long dataSize);
        public delegate void onProcessingEventHandler(string identify, int percent, string videoFile, string audioFile, string outputFile);
        public delegate void onCompletedEventHandler(string identify, MediaInfo mediaInfo);

        public static event onStartEventHandler onStart;
        public static event onErrorEventHandler onError;
        public static event onStoppingEventHandler onStopping;
        public static event onStoppedEventHandler onStopped;
        public static event onPausedEventHandler onPaused;
        public static event onResumeEventHandler onResume;
        public static event onRecordingEventHandler onRecording;
        public static event onProcessingEventHandler onProcessing;
        public static event onCompletedEventHandler onCompleted;

        public class Option
        {
            public enumRecType RecordType { get; set; }
            /// <summary>Screen area, or for a webcam the frame size.</summary>
            public Rectangle RecordRect { get; set; }
            /// <summary>Its extension names the file format.</summary>
            public string OutputFile { get; set; }
            public string AudioFormat { get; set; } = RecordEnv.UsingAudioFormat;
            public enumAudioInput AudioInput { get; set; } = RecordEnv.UsingAudioInput;
            public WebCamDevice WebcamDevice { get; set; }
            public enumRecStopType StopType { get; set; }
            public long StopForDuration { get; set; }
            public Image WatermarkImage { get; set; }
            public Rectangle WatermarkImageBounds { get; set; }
            public bool WatermarkHasBackground { get; set; }
            /// <summary>0 takes RecVideo.DefaultOptions.</summary>
            public float FrameRate { get; set; }
            /// <summary>kbit/s; 0 takes RecVideo.DefaultOptions.</summary>
            public int Bitrate { get; set; }
            /// <summary>One of RecVideo.GetVideoCodecs(format); otherwise the format's first.</summary>
            public string VideoCodec { get; set; }
            public bool CaptureCursor { get; set; }
            /// <summary>A disc of HotspotColor, HotspotSize across, under the pointer.</summary>
            public bool HotspotEnabled { get; set; }
            public Color HotspotColor { get; set; }
            public int HotspotSize { get; set; }
            /// <summary>A ring in the button's colour around the pointer for ClickDuration ms after a click.</summary>
            public bool ClickEnabled { get; set; }
            public Color ClickLeftColor { get; set; }
            public Color ClickRightColor { get; set; }
            public int ClickDuration { get; set; }
        }

        private class Session
        {
            public string Id;
            public Option Opt;
            public Rectangle Region;
            public Image Watermark;
            public readonly Stopwatch Clock = new Stopwatch();
            public volatile enumRecStatus Status = enumRecStatus.recorded;
            public enumRecStopType StopType = enumRecStopType.manual;
            public bool Cancel;
        }

        private static readonly object sync = new object();
        private static Session cur;
        private static Option lastOptions = new Option();
        private static string lastError = "";

        public static enumRecStatus Status { get { var s = cur; return s == null ? enumRecStatus.idle : s.Status; } }

        public static Option Options { get { var s = cur; return s == null ? lastOptions : s.Opt; } }

        /// <summary>Starts a recording of option.RecordType into option.OutputFile; false when one is running or the disk is full.</summary>
        public static bool Start(Option option)
        {
            string id = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string dir = Path.GetDirectoryName(Path.GetFullPath(option.OutputFile));
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(RecordEnv.DefaultTempDir);
            var drive = DriveInfo.GetDrives().Where(d => dir.StartsWith(d.Name)).OrderByDescending(d => d.Name.Length).FirstOrDefault();
            if (drive != null && drive.AvailableFreeSpace < 100L << 20)
            {
                Raise(() => onError?.Invoke(id, enumErrorCode.ENUM_ERROR_NOT_ENOUGH_FREE_SPACE, drive.Name));
                return false;
            }

            var s = new Session { Id = id, Opt = option, Region = option.RecordRect };
            if (option.RecordType == enumRecType.REC_TYPE_WEBCAM && s.Region.IsEmpty)
            {
                s.Region = new Rectangle(Point.Empty, option.WebcamDevice.SelectedProperty.FrameSize);
            }
            else if (s.Region.IsEmpty)
            {
                s.Region = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            }
            s.Watermark = option.WatermarkImage == null ? null : (Image)option.WatermarkImage.Clone();
            lock (sync)
            {
                if (cur != null)
                {
                    return false;
                }
                cur = s;
            }
            new Thread(() => Run(s)) { IsBackground = true, Name = "Rec " + id }.Start();
            return true;
        }

        public static void Pause()
        {
            Session s = cur;
            lock (sync)
            {
                if (s == null || s.Status != enumRecStatus.recorded) return;
                s.Clock.Stop();
                s.Status = enumRecStatus.paused;
            }
            Raise(() => onPaused?.Invoke(s.Id, s.Clock.ElapsedMilliseconds));
        }

        public static void Resume()
        {
            Session s = cur;
            lock (sync)
            {
                if (s == null || s.Status != enumRecStatus.paused) return;
                s.Clock.Start();
                s.Status = enumRecStatus.recorded;
            }
            Raise(() => onResume?.Invoke(s.Id));
        }

        public static void Stop()
        {
            EndSession(false, enumRecStopType.manual);
        }

        /// <summary>Ends the recording without keeping a file.</summary>
        public static void Cancel()
        {
            EndSession(true, enumRecStopType.manual);
        }

        /// <summary>Moves the recorded screen area to this screen position.</summary>
        public static void MoveRegionLocation(int x, int y)
        {
            Session s = cur;
            if (s != null)
            {
                s.Region = new Rectangle(new Point(x, y), s.Region.Size);
                s.Opt.RecordRect = s.Region;
            }
        }

        private static void EndSession(bool cancel, enumRecStopType stopType)
        {
            lock (sync)
            {
                Session s = cur;
                if (s == null || (s.Status != enumRecStatus.recorded && s.Status != enumRecStatus.paused)) return;
                s.Clock.Stop();
                s.Cancel = cancel;
                s.StopType = stopType;
                s.Status = enumRecStatus.stopping;
            }
        }

        private static void Run(Session s)
        {
            Option o = s.Opt;
            string id = s.Id, output = o.OutputFile;
            bool audioOnly = o.RecordType == enumRecType.REC_TYPE_AUDIO;
            string format = Path.GetExtension(output).TrimStart('.').ToLowerInvariant();
            string temp = Path.Combine(RecordEnv.DefaultTempDir, id + ".mkv");
            float fps = o.FrameRate > 0 ? o.FrameRate : RecVideo.DefaultOptions.FrameRate;
            long frames = 0;
            Process capture = null;
            FrameGrabber grabber = null;
            try
            {
                if (!audioOnly)
                {
                    grabber = new FrameGrabber(s.Region.Size);
                    capture = StartFfmpeg(FormattableString.Invariant(
                        $"-f rawvideo -pix_fmt bgr0 -s {grabber.Size.Width}x{grabber.Size.Height} -r {fps} -i - -c:v libx264 -preset ultrafast -qp 0 -pix_fmt yuv444p \"{temp}\""), true);
                }
                s.Clock.Start();
                Raise(() => onStart?.Invoke(id));

                long lastReport = -1000;
                while (s.Status != enumRecStatus.stopping)
                {
                    long ms = s.Clock.ElapsedMilliseconds;
                    if (o.StopType == enumRecStopType.time && ms >= o.StopForDuration)
                    {
                        EndSession(false, enumRecStopType.time);
                        break;
                    }
                    long due = (long)(ms * fps / 1000) + 1;
                    if (grabber != null && s.Status == enumRecStatus.recorded && frames < due)
                    {
                        if (o.RecordType == enumRecType.REC_TYPE_WEBCAM)
                            o.WebcamDevice.DrawFrame(grabber.Graphics, grabber.Size);
                        else
                            grabber.GrabScreen(s.Region, o);
                        if (s.Watermark != null)
                        {
                            Rectangle wb = o.WatermarkImageBounds.IsEmpty ? new Rectangle(Point.Empty, s.Watermark.Size) : o.WatermarkImageBounds;
                            if (o.WatermarkHasBackground)
                                using (var bg = new SolidBrush(Color.FromArgb(160, Color.White))) grabber.Graphics.FillRectangle(bg, wb);
                            grabber.Graphics.DrawImage(s.Watermark, wb);
                        }
                        grabber.Graphics.Flush();
                        for (; frames < due; frames++)
                            capture.StandardInput.BaseStream.Write(grabber.Data, 0, grabber.Data.Length);
                    }
                    if (ms - lastReport >= 200)
                    {
                        lastReport = ms;
                        long size = audioOnly ? ms * 176400 / 1000 : (File.Exists(temp) ? new FileInfo(temp).Length : 0);
                        Raise(() => onRecording?.Invoke(id, ms, size));
                    }
                    Thread.Sleep(5);
                }

                long recorded = s.Clock.ElapsedMilliseconds;
                if (capture != null)
                {
                    capture.StandardInput.Close();
                    capture.WaitForExit();
                    if (capture.ExitCode != 0 && !s.Cancel) throw new IOException("ffmpeg: " + lastError);
                }
                if (s.Cancel)
                {
                    lock (sync) cur = null;
                    Raise(() => onStopped?.Invoke(id, enumRecStopType.manual, ""));
                    return;
                }
                Raise(() => onStopping?.Invoke(id, s.StopType, output, recorded));
                lock (sync) cur = null;
                lastOptions = o;
                Raise(() => onStopped?.Invoke(id, s.StopType, output));

                // Processing: the recorded frames (or the recorded time of the silent audio source) into the chosen format.
                double seconds = audioOnly ? recorded / 1000.0 : frames / fps;
                string silence = FormattableString.Invariant($"-f lavfi -t {seconds:0.###} -i anullsrc=r=44100:cl=stereo");
                string aenc, args;
                RecordEnv.AudioEncoders.TryGetValue(format, out aenc);
                if (audioOnly)
                {
                    args = $"{silence} -c:a {aenc ?? "pcm_s16le"}";
                }
                else
                {
                    string[] codecs = RecVideo.GetVideoCodecs(format);
                    string codec = codecs.Contains(o.VideoCodec) ? o.VideoCodec : codecs.FirstOrDefault() ?? "h264";
                    string venc = RecVideo.Encoders[codec];
                    args = $"-i \"{temp}\"";
                    if (aenc != null && o.AudioInput != enumAudioInput.None)
                        args += $" {silence} -map 0:v -map 1:a -c:a {aenc}";
                    args += $" -c:v {venc} -vf crop=trunc(iw/2)*2:trunc(ih/2)*2";
                    if (venc == "libx264") args += " -pix_fmt yuv420p";
                    if (venc != "gif") args += $" -b:v {(o.Bitrate > 0 ? o.Bitrate : RecVideo.DefaultOptions.Bitrate)}k";
                }
                Process p = StartFfmpeg($"-progress pipe:1 {args} \"{Native(output)}\"", false);
                string line;
                while ((line = p.StandardOutput.ReadLine()) != null)
                {
                    long us;
                    if (line.StartsWith("out_time_us=") && long.TryParse(line.Substring(12), out us) && seconds > 0)
                    {
                        int percent = (int)Math.Max(0, Math.Min(99, us / 10000 / seconds));
                        Raise(() => onProcessing?.Invoke(id, percent, audioOnly ? "" : temp, "", output));
                    }
                }
                p.WaitForExit();
                if (p.ExitCode != 0) throw new IOException("ffmpeg: " + lastError);
                Raise(() => onProcessing?.Invoke(id, 100, audioOnly ? "" : temp, "", output));
                Raise(() => onCompleted?.Invoke(id, GetMediaInfo(output)));
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
                lock (sync) if (cur == s) cur = null;
                if (capture != null && !capture.HasExited) capture.Kill();
                Raise(() => onError?.Invoke(id, enumErrorCode.ENUM_ERROR_UNKNOWN, ex.Message));
            }
            finally
            {
                if (grabber != null) grabber.Dispose();
                if (s.Watermark != null) s.Watermark.Dispose();
                File.Delete(temp);
            }
        }

        /// <summary>The program's (Windows-style) path as ffmpeg sees it: Mono maps backslashes (MONO_IOMAP) only for its own file calls.</summary>
        private static string Native(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

        private static MediaInfo GetMediaInfo(string file)
        {
            var p = Process.Start(new ProcessStartInfo("ffprobe", $"-v error -show_entries format=duration -of default=nw=1:nk=1 \"{Native(file)}\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            double seconds;
            double.TryParse(p.StandardOutput.ReadToEnd().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
            p.WaitForExit();
            long length = new FileInfo(file).Length;
            return new MediaInfo
            {
                FileName = file,
                SizeString = length < 1 << 20 ? string.Format("{0:0.#} KB", length / 1024.0) : string.Format("{0:0.##} MB", length / 1048576.0),
                DurationString = TimeSpan.FromSeconds(Math.Round(seconds)).ToString(@"hh\:mm\:ss"),
            };
        }

        private static Process StartFfmpeg(string args, bool input)
        {
            Log("ffmpeg " + args);
            var p = new Process
            {
                StartInfo = new ProcessStartInfo("ffmpeg", "-y -hide_banner -loglevel error -nostats " + args)
                {
                    UseShellExecute = false, RedirectStandardInput = input, RedirectStandardOutput = !input, RedirectStandardError = true,
                },
            };
            p.ErrorDataReceived += (a, e) => { if (e.Data != null) { lastError = e.Data; Log(e.Data); } };
            p.Start();
            p.BeginErrorReadLine();
            return p;
        }

        private static void Log(string line)
        {
            lock (sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Config.LogFile));
                File.AppendAllText(Config.LogFile, DateTime.Now.ToString("s") + " " + line + Environment.NewLine);
            }
        }

        private static void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception ex)
            {
                Log("Rec event handler failed: " + ex);
            }
        }

        /// <summary>One frame in memory (BGR0 rows, as ffmpeg reads them) that GDI+ can draw on; screen pixels come by XGetImage.</summary>
        private sealed class FrameGrabber : IDisposable
        {
            [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);
            [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11")] static extern int XDisplayWidth(IntPtr display, int screen);
            [DllImport("libX11")] static extern int XDisplayHeight(IntPtr display, int screen);
            [DllImport("libX11")] static extern IntPtr XGetImage(IntPtr display, IntPtr drawable, int x, int y, uint width, uint height, UIntPtr planes, int format);
            [DllImport("libX11")] static extern int XDestroyImage(IntPtr image);
            [DllImport("libX11")] static extern bool XQueryPointer(IntPtr display, IntPtr window, out IntPtr root, out IntPtr child, out int rootX, out int rootY, out int x, out int y, out uint mask);

            public readonly Size Size;
            public readonly byte[] Data;
            public readonly Graphics Graphics;
            private readonly Bitmap bitmap;
            private GCHandle pin;
            private IntPtr display;
            private DateTime clickTime;
            private Color clickColor;

            public FrameGrabber(Size size)
            {
                Size = size;
                Data = new byte[size.Width * size.Height * 4];
                pin = GCHandle.Alloc(Data, GCHandleType.Pinned);
                bitmap = new Bitmap(size.Width, size.Height, size.Width * 4, PixelFormat.Format32bppRgb, pin.AddrOfPinnedObject());
                Graphics = Graphics.FromImage(bitmap);
            }

            /// <summary>The part of the area off the screen stays black.</summary>
            public void GrabScreen(Rectangle area, Option o)
            {
                if (display == IntPtr.Zero && (display = XOpenDisplay(IntPtr.Zero)) == IntPtr.Zero)
                    throw new InvalidOperationException("Cannot open the X display " + Environment.GetEnvironmentVariable("DISPLAY"));
                IntPtr root = XDefaultRootWindow(display);
                Rectangle vis = Rectangle.Intersect(area, new Rectangle(0, 0, XDisplayWidth(display, 0), XDisplayHeight(display, 0)));
                Array.Clear(Data, 0, Data.Length);
                IntPtr image = vis.Width > 0 && vis.Height > 0
                    ? XGetImage(display, root, vis.X, vis.Y, (uint)vis.Width, (uint)vis.Height, new UIntPtr(ulong.MaxValue), 2) : IntPtr.Zero;
                if (image != IntPtr.Zero)
                {
                    // XImage: char *data at offset 16, int bytes_per_line at 44, int bits_per_pixel at 48 (LP64).
                    IntPtr src = Marshal.ReadIntPtr(image, 16);
                    int stride = Marshal.ReadInt32(image, 44);
                    if (Marshal.ReadInt32(image, 48) == 32)
                        for (int y = 0; y < vis.Height; y++)
                            Marshal.Copy(src + y * stride, Data, ((vis.Y - area.Y + y) * Size.Width + vis.X - area.X) * 4, vis.Width * 4);
                    else
                        Graphics.CopyFromScreen(vis.Location, new Point(vis.X - area.X, vis.Y - area.Y), vis.Size);
                    XDestroyImage(image);
                }
                IntPtr r, c;
                int px, py, wx, wy;
                uint mask;
                if ((o.CaptureCursor || o.HotspotEnabled || o.ClickEnabled) && XQueryPointer(display, root, out r, out c, out px, out py, out wx, out wy, out mask))
                {
                    int x = px - area.X, y = py - area.Y, d = o.HotspotSize;
                    if (o.HotspotEnabled)
                        using (var hotspot = new SolidBrush(Color.FromArgb(128, o.HotspotColor)))
                            Graphics.FillEllipse(hotspot, x - d / 2, y - d / 2, d, d);
                    // Button1Mask or Button3Mask: the ring's time runs from the last frame that saw the button down.
                    if ((mask & (1 << 8 | 1 << 10)) != 0)
                    {
                        clickTime = DateTime.Now;
                        clickColor = (mask & 1 << 8) != 0 ? o.ClickLeftColor : o.ClickRightColor;
                    }
                    if (o.ClickEnabled && (DateTime.Now - clickTime).TotalMilliseconds < o.ClickDuration)
                        using (var ring = new Pen(clickColor, 3))
                            Graphics.DrawEllipse(ring, x - d / 2, y - d / 2, d, d);
                    if (o.CaptureCursor)
                    {
                        Point[] arrow = { new Point(x, y), new Point(x, y + 16), new Point(x + 4, y + 12), new Point(x + 8, y + 19), new Point(x + 10, y + 18), new Point(x + 6, y + 11), new Point(x + 11, y + 11) };
                        Graphics.FillPolygon(Brushes.White, arrow);
                        Graphics.DrawPolygon(Pens.Black, arrow);
                    }
                }
            }

            public void Dispose()
            {
                Graphics.Dispose();
                bitmap.Dispose();
                pin.Free();
                if (display != IntPtr.Zero) XCloseDisplay(display);
            }
        }
    }
}
