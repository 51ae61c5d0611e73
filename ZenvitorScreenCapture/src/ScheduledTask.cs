using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using log4net;
using Zenvitor.ScreenCapture;
using Zenvitor.WinAPI;

namespace Zenvitor.Screenshot
{
    /// <summary>
    /// Takes screenshots of the full screen or an area every Interval seconds from its start time
    /// (once, or daily on the chosen weekdays) until it is stopped by hand, at its stop time or
    /// after a number of captures. The settings are saved as XML by TaskIO; the run state is not.
    /// </summary>
    public class ScheduledTask : INotifyPropertyChanged
    {
        public enum TaskStatus { Waiting, Running, Stopped }

        public enum TaskAction { FullScreen, CustomArea }

        public enum TaskStop { Manually, AtTime, AfterTimes }

        /// <summary>
        /// Finished: the task reached its own stop time or capture count.
        /// </summary>
        public enum TaskStopReason { Manual, Deleted, Finished }

        private const uint EWX_POWEROFF = 0x8, EWX_FORCEIFHUNG = 0x10;

        /// <summary>
        /// The processor checks the start time about once a second; a start missed by late ticks
        /// is still taken within this window.
        /// </summary>
        private static readonly TimeSpan startWindow = TimeSpan.FromMinutes(1);

        private static ILog log = LogManager.GetLogger(typeof(ScheduledTask));

        private readonly object sync = new object();
        private Timer timer;
        private DateTime runStart;
        private DateTime lastStartDay;
        private TaskStatus status = TaskStatus.Waiting;
        private int capturedCount;

        public event PropertyChangedEventHandler PropertyChanged = (a, b) => { };

        public string Name { get; set; }

        public TaskAction Action { get; set; }

        public Rectangle Region { get; set; }

        public string OutputDir { get; set; }

        /// <summary>
        /// Seconds between two captures.
        /// </summary>
        public int Interval { get; set; }

        public bool Daily { get; set; }

        /// <summary>
        /// The weekdays a daily task runs on, as DayOfWeek numbers (0 is Sunday).
        /// </summary>
        public List<int> DaysOn { get; set; } = new List<int>();

        /// <summary>
        /// For a daily task only the time of day counts.
        /// </summary>
        public DateTime StartTime { get; set; }

        public DateTime StopTime { get; set; }

        public TaskStop StopType { get; set; }

        public int RepeatStopCount { get; set; }

        /// <summary>
        /// Shut the machine down once the task has finished by itself.
        /// </summary>
        public bool Shutdown { get; set; }

        [XmlIgnore]
        public TaskStatus Status
        {
            get { return status; }
            private set
            {
                if (status != value)
                {
                    status = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Status"));
                }
            }
        }

        /// <summary>
        /// Captures taken in the current or last run.
        /// </summary>
        [XmlIgnore]
        public int CapturedCount
        {
            get { return capturedCount; }
        }

        /// <summary>
        /// A one-time task whose start time has passed: read back after a restart, it may have run.
        /// </summary>
        [XmlIgnore]
        public bool Outdate
        {
            get { return !Daily && StartTime <= DateTime.Now; }
        }

        public bool IsStartTime(DateTime time)
        {
            DateTime start = Daily ? time.Date + StartTime.TimeOfDay : StartTime;

            // A daily task starts once a day, on its days only.
            return lastStartDay != time.Date && (!Daily || DaysOn.Contains((int)time.DayOfWeek))
                && time >= start && time < start + startWindow;
        }

        /// <summary>
        /// Takes the first capture at once, then one every Interval seconds, on a worker thread.
        /// </summary>
        public void Start()
        {
            lock (sync)
            {
                if (timer != null)
                {
                    return;
                }

                runStart = DateTime.Now;
                lastStartDay = runStart.Date;
                capturedCount = 0;
                timer = new Timer(OnTimer);
            }

            log.InfoFormat("Task {0} started.", Name);
            PropertyChanged(this, new PropertyChangedEventArgs("CapturedCount"));
            Status = TaskStatus.Running;

            // Armed only now, so a run that ends at its first capture cannot be marked running
            // after it has stopped.
            lock (sync)
            {
                timer?.Change(0, Timeout.Infinite);
            }
        }

        /// <summary>
        /// A daily task that finished waits for its next day; otherwise the task stays stopped.
        /// </summary>
        public void Stop(TaskStopReason reason)
        {
            lock (sync)
            {
                timer?.Dispose();
                timer = null;
            }

            log.InfoFormat("Task {0} stopped, {1}, {2} captured.", Name, reason, CapturedCount);
            Status = reason == TaskStopReason.Finished && Daily ? TaskStatus.Waiting : TaskStatus.Stopped;

            if (reason == TaskStopReason.Finished && Shutdown)
            {
                log.InfoFormat("Task {0} shuts the computer down.", Name);
                User32.ExitWindowsEx(EWX_POWEROFF | EWX_FORCEIFHUNG, 0);
            }
        }

        private void OnTimer(object state)
        {
            bool finished = false, captured = false;

            // The lock is not held while events are raised: their handlers may wait for the UI
            // thread, which may be waiting in Stop.
            lock (sync)
            {
                // The Timer passes itself; a callback of a stopped run does nothing.
                if (state != timer)
                {
                    return;
                }

                DateTime stopTime = Daily ? runStart.Date + StopTime.TimeOfDay : StopTime;
                if (StopType == TaskStop.AtTime && DateTime.Now >= stopTime)
                {
                    finished = true;
                }
                else
                {
                    captured = Capture();
                    finished = StopType == TaskStop.AfterTimes && capturedCount >= RepeatStopCount;
                    if (!finished)
                    {
                        DateTime next = runStart.AddSeconds((double)Interval * capturedCount);
                        timer.Change((long)Math.Max(0, (next - DateTime.Now).TotalMilliseconds), Timeout.Infinite);
                    }
                }
            }

            if (captured)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("CapturedCount"));
            }
            if (finished)
            {
                Stop(TaskStopReason.Finished);
            }
        }

        /// <summary>
        /// Saves one screenshot into OutputDir in the auto-save format, named like other saved
        /// screenshots. A failed capture is logged and not counted.
        /// </summary>
        private bool Capture()
        {
            try
            {
                using (Bitmap image = Action == TaskAction.CustomArea ? ScreenCaptor.CaptureRectangle(Region) : ScreenCaptor.CaptureAllFullScreen())
                {
                    if (image == null)
                    {
                        return false;
                    }

                    string ext = AppConfig.OutputAutoSaveFormat.ToString();
                    string name = FileNameProcessor.GenerateFileName(FileNameRule.Simple);
                    Directory.CreateDirectory(OutputDir);
                    // Names are to the second, so two captures in one second get a number.
                    string path = Path.Combine(OutputDir, string.Format("{0}.{1}", name, ext));
                    for (int i = 2; File.Exists(path); i++)
                    {
                        path = Path.Combine(OutputDir, string.Format("{0}({1}).{2}", name, i, ext));
                    }
                    // Through a file stream, which takes the program's Windows-style paths where
                    // the platform maps them.
                    using (FileStream stream = File.Create(path))
                    {
                        image.Save(stream, GetImageFormat(ext));
                    }
                    capturedCount++;

                    return true;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Task {0} failed to capture, {1}.", Name, ex.Message);
                return false;
            }
        }

        private static ImageFormat GetImageFormat(string ext)
        {
            switch (ext.ToLowerInvariant())
            {
                case "jpg":
                case "jpeg":
                    return ImageFormat.Jpeg;
                case "bmp":
                    return ImageFormat.Bmp;
                case "gif":
                    return ImageFormat.Gif;
                case "tif":
                case "tiff":
                    return ImageFormat.Tiff;
                default:
                    return ImageFormat.Png;
            }
        }
    }
}
