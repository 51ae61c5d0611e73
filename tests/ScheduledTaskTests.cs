using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.Screenshot;
using Zenvitor.WinAPI;

namespace Zenvitor.Tests
{
    /// <summary>
    /// Scheduled screenshots on the X display (Xvfb), and the task list kept by TaskIO.
    /// </summary>
    public class ScheduledTaskTests
    {
        [Fact]
        public void TaskStoppingAfterThreeCapturesWritesThreeImagesOfItsAreaThenShutsDown()
        {
            string dir = Path.Combine(Path.GetTempPath(), "schedtask_" + Guid.NewGuid().ToString("N"));
            int exitRequests = User32.ExitRequests.Count;
            var task = new ScheduledTask
            {
                Name = "t", Action = ScheduledTask.TaskAction.CustomArea, Region = new Rectangle(60, 70, 90, 50),
                Interval = 1, StopType = ScheduledTask.TaskStop.AfterTimes, RepeatStopCount = 3, Shutdown = true,
                OutputDir = dir, StartTime = DateTime.Now
            };
            var changes = new List<string>();
            task.PropertyChanged += (s, e) => { lock (changes) changes.Add(e.PropertyName); };

            using (Form form = ScreenCaptorTests.ShowFilledForm())
            {
                Assert.True(task.IsStartTime(DateTime.Now));
                task.Start();
                Assert.Equal(ScheduledTask.TaskStatus.Running, task.Status);
                RecordingTests.Wait(() => task.Status != ScheduledTask.TaskStatus.Running, 15000);
                // The shutdown request follows the status change on the timer's thread.
                RecordingTests.Wait(() => User32.ExitRequests.Count != exitRequests, 15000);
            }

            Assert.Equal(ScheduledTask.TaskStatus.Stopped, task.Status);
            Assert.Equal(3, task.CapturedCount);
            string[] files = Directory.GetFiles(dir);
            Assert.Equal(3, files.Length);
            // One interval apart: no interval is skipped after the first shot.
            DateTime[] times = files.Select(File.GetLastWriteTime).OrderBy(t => t).ToArray();
            Assert.InRange((times[2] - times[0]).TotalSeconds, 1.5, 2.7);
            foreach (string file in files)
            {
                using (var image = new Bitmap(file))
                {
                    Assert.Equal(new Size(90, 50), image.Size);
                    Color c = image.GetPixel(45, 25);
                    Assert.True(Math.Abs(c.R - ScreenCaptorTests.Fill.R) < 10 && Math.Abs(c.G - ScreenCaptorTests.Fill.G) < 10 && Math.Abs(c.B - ScreenCaptorTests.Fill.B) < 10, c.ToString());
                }
            }
            Assert.Equal(exitRequests + 1, User32.ExitRequests.Count);
            Assert.Contains("CapturedCount", changes);
            Assert.Equal(2, changes.Count(p => p == "Status"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ACountTypedIntoTheSchedulerIsTheCountOfEachTaskItMakes()
        {
            using (var form = new ScheduleForm())
            {
                form.Show();
                // The box's own text box, which typing fills; the second count comes after the first task read the box.
                var box = ImageEditorTests.Field<TextBox>(ImageEditorTests.Field<NumericUpDown>(form, "numTimes"), "txtView", typeof(UpDownBase));
                MethodInfo create = typeof(ScheduleForm).GetMethod("CreateNewTask", BindingFlags.Instance | BindingFlags.NonPublic);
                box.Text = "3";
                Assert.Equal(3, ((ScheduledTask)create.Invoke(form, null)).RepeatStopCount);
                box.Text = "2";
                Assert.Equal(2, ((ScheduledTask)create.Invoke(form, null)).RepeatStopCount);
            }
        }

        [Fact]
        public void ATaskChangingAfterTheSchedulerWindowClosedLeavesTheProgramRunning()
        {
            var task = new ScheduledTask { Name = "closed window", StartTime = DateTime.Now.AddHours(1) };
            Assert.True(ScheduleTaskProcessor.AddTask(task));
            try
            {
                // The main window's Task scheduler item, its window closed once it is up.
                ImageEditorTests.WhenShown(f => f is ScheduleForm, f => f.Close());
                QuickLaunchItem item = ImageEditorTests.Field<List<QuickLaunchItem>>(AdvancedCaptureForm.Instance, "quickLaunchItems")[2];
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
                // A status change on another thread, as the task's timer makes it.
                Exception error = null;
                var thread = new System.Threading.Thread(() =>
                {
                    try { task.Stop(ScheduledTask.TaskStopReason.Manual); }
                    catch (Exception e) { error = e; }
                });
                thread.Start();
                thread.Join();
                Assert.Null(error);
                Assert.Equal(ScheduledTask.TaskStatus.Stopped, task.Status);
            }
            finally
            {
                ScheduleTaskProcessor.RemoveTask(task.Name);
            }
        }

        [Fact]
        public void TaskListRoundTripsAndOutdatedTasksAreDroppedOnLoad()
        {
            DateTime past = DateTime.Now.AddDays(-1), future = DateTime.Now.AddHours(2);
            var saved = new List<ScheduledTask>
            {
                new ScheduledTask
                {
                    Name = "daily", Daily = true, DaysOn = { 1, 3 }, StartTime = past, StopTime = past.AddHours(1),
                    StopType = ScheduledTask.TaskStop.AtTime, Action = ScheduledTask.TaskAction.CustomArea,
                    Region = new Rectangle(1, 2, 30, 40), Interval = 90, OutputDir = "/tmp/out", Shutdown = true
                },
                new ScheduledTask { Name = "once", StartTime = future, StopType = ScheduledTask.TaskStop.AfterTimes, RepeatStopCount = 7 },
                new ScheduledTask { Name = "outdated", StartTime = past }
            };
            TaskIO.SaveTaskListToXml(saved);

            List<ScheduledTask> read = TaskIO.ReadTaskListFormXml();
            Assert.Equal(new[] { "daily", "once", "outdated" }, read.Select(t => t.Name));
            ScheduledTask daily = read[0];
            Assert.True(daily.Daily);
            Assert.Equal(new[] { 1, 3 }, daily.DaysOn);
            Assert.Equal(past, daily.StartTime);
            Assert.Equal(past.AddHours(1), daily.StopTime);
            Assert.Equal(ScheduledTask.TaskStop.AtTime, daily.StopType);
            Assert.Equal(ScheduledTask.TaskAction.CustomArea, daily.Action);
            Assert.Equal(new Rectangle(1, 2, 30, 40), daily.Region);
            Assert.Equal(90, daily.Interval);
            Assert.Equal("/tmp/out", daily.OutputDir);
            Assert.True(daily.Shutdown);
            Assert.Equal(7, read[1].RepeatStopCount);
            Assert.Equal(ScheduledTask.TaskStatus.Waiting, read[1].Status);

            ScheduleTaskProcessor.LoadTasks();
            Assert.Equal(new[] { "daily", "once" }, ScheduleTaskProcessor.TaskList.Select(t => t.Name).OrderBy(n => n));
            TaskIO.SaveTaskListToXml(new List<ScheduledTask>());
        }
    }
}
