using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.Utils.Record;

namespace Zenvitor.Tests
{
    /// <summary>
    /// Recordings started the way the recorder panel starts them: a record from RecordFactory,
    /// run by RecordProcessor, encoded by the engine stand-in (ffmpeg) under Xvfb.
    /// </summary>
    [Collection("Recording")]
    public class RecordingTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ZenvitorRecTests", Guid.NewGuid().ToString("N"));

        public RecordingTests()
        {
            Directory.CreateDirectory(dir);
            AppConfig.RecShowCountdown = false;
            AppConfig.RecShowHotkeyReminder = false;
            // The main window answers the end of a recording; as at the program's start, it is
            // made on the UI thread (here the test's), so the recorder's callbacks are sent to it.
            Assert.NotEqual(IntPtr.Zero, AdvancedCaptureForm.Instance.Handle);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>A screen recording of the area with no audio input, into the file.</summary>
        internal static IRecord SilentScreenRecord(Rectangle area, string output)
        {
            AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_NONE.ToString();
            var rec = RecordFactory.CreateRecord(enumRecType.REC_TYPE_VIDEO);
            rec.RecOptions.RecordRect = area;
            rec.RecOptions.OutputFile = output;
            return rec;
        }

        [Fact]
        public void RegionRecordingGivesAVideoOfTheRegionAndTheRecordedLength()
        {
            var rec = SilentScreenRecord(new Rectangle(10, 10, 320, 240), Path.Combine(dir, "region.mp4"));

            string output;
            // A window under the region: the recording form over it must let it show through.
            using (var window = new Form { FormBorderStyle = FormBorderStyle.None, BackColor = Color.Red, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 400, 300) })
            {
                window.Show();
                output = Record(rec, () => Pump(2000));
            }

            var info = Probe(output);
            Assert.Equal("320x240", info.Item1);
            Assert.InRange(info.Item2, 1.5, 2.7);
            Color seen = FrameColor(output, 160, 200);
            Assert.True(seen.R > 200 && seen.G < 60 && seen.B < 60, seen.ToString());
        }

        [Fact]
        public void TheMouseHighlightAndAClickRingShowInTheFrames()
        {
            AppConfig.RecHotspotEnabled = AppConfig.RecAnimateClickEnabled = true;
            AppConfig.RecHotspotColor = Color.Yellow;
            AppConfig.RecHotspotSize = 40;
            AppConfig.RecAnimateLeftColor = Color.Red;
            var rec = SilentScreenRecord(new Rectangle(0, 0, 240, 200), Path.Combine(dir, "mouse.mp4"));

            string output;
            using (ScreenCaptorTests.ShowFilledForm())
            {
                // Stopped within the ring's time after the button comes up.
                output = Record(rec, () =>
                {
                    Process click = Process.Start("xdotool", "mousemove 120 110 mousedown 1 sleep 0.5 mouseup 1 sleep 0.2");
                    Wait(() => click.HasExited, 5000);
                });
            }

            // Left of the pointer on the dark fill: the half-clear yellow highlight, and the red ring at its edge.
            Color highlight = FrameColor(output, 108, 110), ring = FrameColor(output, 100, 110);
            Assert.True(highlight.R > 100 && highlight.G > 100 && highlight.B < 60, highlight.ToString());
            Assert.True(ring.R > 150 && ring.G < 90, ring.ToString());
        }

        [Fact]
        public void PausedTimeIsLeftOutOfTheVideo()
        {
            var rec = SilentScreenRecord(new Rectangle(0, 0, 160, 120), Path.Combine(dir, "paused.mp4"));
            Form toolbar = null;

            string output = Record(rec, () =>
            {
                toolbar = Application.OpenForms.OfType<Zenvitor.ScreenCapture.Forms.VideoRecControlForm>().Single();
                Pump(1000);
                RecordProcessor.PauseOrResume();
                Pump(2000);
                Assert.Equal(enumRecStatus.paused, Rec.Status);
                RecordProcessor.PauseOrResume();
                Pump(1000);
            });

            Assert.InRange(Probe(output).Item2, 1.5, 2.7);
            // The toolbar closed with the recording; moving it afterwards no longer reaches its released drawing layer.
            toolbar.Location = new Point(5, 5);
        }

        [Fact]
        public void AudioOnlyRecordingGivesAnAudioFileInTheChosenFormat()
        {
            AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_MICROPHONE.ToString();
            var rec = RecordFactory.CreateRecord(enumRecType.REC_TYPE_AUDIO);
            rec.RecOptions.AudioFormat = "MP3";
            rec.RecOptions.OutputFile = Path.Combine(dir, "sound.mp3");

            string output = Record(rec, () => Pump(2000));

            var info = Probe(output);
            Assert.Equal("", info.Item1);
            Assert.InRange(info.Item2, 1.5, 2.7);
        }

        [Fact]
        public void AnUnregisteredRecordingStopsItselfAtTheTimeLimit()
        {
            var rec = SilentScreenRecord(new Rectangle(0, 0, 160, 120), Path.Combine(dir, "limited.mp4"));

            string output = Record(rec, () =>
            {
                // The unregistered copy hands the engine a 3-minute stop; the engine reads it from the
                // running options as it records, so a shorter one there spares the test the 3 minutes.
                Assert.Equal(enumRecStopType.time, rec.RecOptions.StopType);
                Assert.Equal(3 * 60 * 1000, rec.RecOptions.StopForDuration);
                rec.RecOptions.StopForDuration = 1500;
                Assert.True(Wait(() => !RecordProcessor.IsRecording, 10000));
            });

            Assert.InRange(Probe(output).Item2, 1.2, 2.0);
        }

        [Fact]
        public void ARenamedRecordingIsRenamedOnDiskAndKeptInTheListAcrossARestart()
        {
            KeepingTheList(() =>
            {
                string path = Path.Combine(dir, "clip.mp4");
                File.WriteAllText(path, "video");
                File.WriteAllText(Path.Combine(dir, "taken.mp4"), "other");
                var file = new RecordAVFile(path, "5 B", "00:00:01") { CanOperate = true };
                var processing = new RecordAVFile(Path.Combine(dir, "busy.mp4"));

                bool nameExist = false;
                Assert.False(RecordIO.RenameFile(file, "taken.mp4", ref nameExist));
                Assert.True(nameExist);
                Assert.True(RecordIO.RenameFile(file, "renamed.mp4", ref nameExist));
                Assert.False(File.Exists(path));
                Assert.Equal("video", File.ReadAllText(Path.Combine(dir, "renamed.mp4")));

                VidoeFileMgr.SaveFileInfo(new System.Collections.Generic.List<RecordAVFile> { file, processing });
                var loaded = VidoeFileMgr.LoadFileInfo();
                Assert.Single(loaded);
                Assert.Equal(Path.Combine(dir, "renamed.mp4"), loaded[0].FullPath);
                Assert.Equal("00:00:01", loaded[0].Duration);
                Assert.True(loaded[0].CanOperate);
            });
        }

        [Fact]
        public void DeleteTakesARecordingOffTheListAndFromDiskOnlyWhenAsked()
        {
            KeepingTheList(() =>
            {
                string kept = Path.Combine(dir, "kept.mp4"), gone = Path.Combine(dir, "gone.mp4");
                File.WriteAllText(kept, "video");
                File.WriteAllText(gone, "video");
                VidoeFileMgr.SaveFileInfo(new System.Collections.Generic.List<RecordAVFile>
                    { new RecordAVFile(kept) { CanOperate = true }, new RecordAVFile(gone) { CanOperate = true } });

                InTheList(view =>
                {
                    DeleteFirstRow(view, false);
                    Assert.True(File.Exists(kept));
                    Assert.Equal(new[] { gone }, VidoeFileMgr.LoadFileInfo().ConvertAll(f => f.FullPath));

                    DeleteFirstRow(view, true);
                    Assert.False(File.Exists(gone));
                    Assert.Empty(VidoeFileMgr.LoadFileInfo());
                });
            });
        }

        [Fact]
        public void OpenFolderHandsARecordingsFolderToTheDesktopsOpener()
        {
            string opener = Path.Combine(dir, "xdg-open"), opened = Path.Combine(dir, "opened"), path = Environment.GetEnvironmentVariable("PATH");
            // A stand-in opener first on PATH notes what it is given.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
            Process.Start("chmod", "+x \"" + opener + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                KeepingTheList(() =>
                {
                    // The listed recording is the file the opener writes to.
                    File.WriteAllText(opened, "");
                    VidoeFileMgr.SaveFileInfo(new System.Collections.Generic.List<RecordAVFile> { new RecordAVFile(opened) { CanOperate = true } });
                    InTheList(view =>
                    {
                        var grid = ImageEditorTests.Field<DataGridView>(view, "dgvVideoFiles");
                        grid.ClearSelection();
                        grid.Rows[0].Selected = true;
                        ImageEditorTests.Field<ToolStripItem>(view, "ctxMenuOpenFolder").PerformClick();
                        Assert.True(Wait(() => File.ReadAllText(opened) != "", 5000));
                        Assert.Equal(dir, File.ReadAllText(opened).Trim().TrimEnd('/'));
                    });
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        /// <summary>
        /// Runs the action on the recordings list shown in a window.
        /// </summary>
        private static void InTheList(Action<Control> action)
        {
            using (var form = new Form())
            {
                var view = new Zenvitor.ScreenCapture.Controls.RecordViewControl { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                try
                {
                    action(view);
                }
                finally
                {
                    // The panel answers the recorder's events; this one must not save its list on later recordings.
                    view.GetType().GetMethod("UnBindRecEvents", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                }
            }
        }

        /// <summary>
        /// Selects the list's first row, chooses Delete from its context menu and answers the question with
        /// "delete from disk" ticked or not.
        /// </summary>
        private static void DeleteFirstRow(Control view, bool fromDisk)
        {
            Func<string, object> field = name => view.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            var grid = (DataGridView)field("dgvVideoFiles");
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                MessageBoxForm box = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    Application.Idle -= idle;
                    box.CheckBox.Checked = fromDisk;
                    box.Buttons.First(b => b.DialogResult == DialogResult.OK).PerformClick();
                }
            };
            Application.Idle += idle;
            var menu = (ContextMenuStrip)field("tsFileListMenu");
            menu.Show(grid, Point.Empty);
            ((ToolStripItem)field("ctxMenuDelete")).PerformClick();
            menu.Close();
        }

        /// <summary>
        /// Runs the action and puts back the recordings list it may change.
        /// </summary>
        private static void KeepingTheList(Action action)
        {
            string listFile = Path.Combine(AppConfig.UserAppDataPath, "RecordFiles.json");
            string kept = File.Exists(listFile) ? File.ReadAllText(listFile) : null;
            try
            {
                action();
            }
            finally
            {
                if (kept == null) File.Delete(listFile); else File.WriteAllText(listFile, kept);
            }
        }

        /// <summary>
        /// Starts the record, runs the action while it records, stops it and waits for the file.
        /// </summary>
        internal static string Record(IRecord rec, Action whileRecording)
        {
            MediaInfo done = null;
            string error = null;
            Rec.onCompletedEventHandler onCompleted = (id, mi) => done = mi;
            Rec.onErrorEventHandler onError = (id, code, msg) => error = msg;
            Rec.onCompleted += onCompleted;
            Rec.onError += onError;
            try
            {
                Assert.True(RecordProcessor.StartRecording(rec));
                Assert.True(Wait(() => Rec.Status == enumRecStatus.recorded || error != null, 10000));
                whileRecording();
                RecordProcessor.StopRecording();
                Assert.True(Wait(() => done != null || error != null, 30000));
                Assert.Null(error);
                Assert.False(RecordProcessor.IsRecording);
                return done.FileName;
            }
            finally
            {
                Rec.onCompleted -= onCompleted;
                Rec.onError -= onError;
            }
        }

        internal static bool Wait(Func<bool> condition, int timeoutMs)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.ElapsedMilliseconds < timeoutMs)
            {
                Pump(20);
            }
            return condition();
        }

        /// <summary>
        /// Keeps the windows of the recording answering while the time passes.
        /// </summary>
        internal static void Pump(int ms)
        {
            var clock = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            } while (clock.ElapsedMilliseconds < ms);
        }

        /// <summary>
        /// The colour at x, y of the video's last frame.
        /// </summary>
        internal static Color FrameColor(string file, int x, int y)
        {
            string png = file + ".png";
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y -sseof -0.5 -i \"" + file + "\" -frames:v 1 \"" + png + "\"")
                { UseShellExecute = false }).WaitForExit();
            using (var frame = new Bitmap(png))
            {
                return frame.GetPixel(x, y);
            }
        }

        /// <summary>
        /// The video frame size ("" for sound only) and the duration in seconds.
        /// </summary>
        internal static Tuple<string, double> Probe(string file)
        {
            var p = Process.Start(new ProcessStartInfo("ffprobe",
                "-v error -select_streams v -show_entries stream=width,height:format=duration -of default=nw=1 \"" + file + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            string size = "", width = "";
            double duration = 0;
            foreach (string line in p.StandardOutput.ReadToEnd().Split('\n'))
            {
                string[] kv = line.Trim().Split('=');
                if (kv[0] == "width") width = kv[1];
                if (kv[0] == "height") size = width + "x" + kv[1];
                if (kv[0] == "duration") duration = double.Parse(kv[1], CultureInfo.InvariantCulture);
            }
            p.WaitForExit();
            return Tuple.Create(size, duration);
        }
    }
}
