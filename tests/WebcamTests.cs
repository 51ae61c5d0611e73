using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.Utils.Record;
using static Zenvitor.Tests.RecordingTests;

namespace Zenvitor.Tests
{
    /// <summary>
    /// The webcam windows (recording, snapshot) and the camera box of a screen recording, with the stand-in's test-pattern camera.
    /// </summary>
    [Collection("Recording")]
    public class WebcamTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ZenvitorWebcamTests", Guid.NewGuid().ToString("N"));
        private readonly string keptDir = AppConfig.OutputAutoSaveDir;

        public WebcamTests()
        {
            Directory.CreateDirectory(dir);
            AppConfig.OutputAutoSaveDir = dir;
            Assert.NotEqual(IntPtr.Zero, AdvancedCaptureForm.Instance.Handle);
        }

        public void Dispose()
        {
            AppConfig.OutputAutoSaveDir = keptDir;
            Directory.Delete(dir, true);
        }

        private static ToolStripItem Button(Form form, string name)
        {
            return ((ToolStrip)form.Controls.Find("tsOperToolbar", true)[0]).Items[name];
        }

        [Fact]
        public void WebcamRecordingGivesAVideoOfTheChosenResolution()
        {
            AppConfig.RecAudioInput = enumAudioInput.AUDIO_INPUT_NONE.ToString();
            MediaInfo done = null;
            Rec.onCompletedEventHandler onCompleted = (id, mi) => done = mi;
            Rec.onCompleted += onCompleted;
            try
            {
                WebcamRecordForm.ShowForm();
                Form form = Application.OpenForms.OfType<WebcamRecordForm>().Single();
                var resolutions = (ComboBox)form.Controls.Find("cboOutputReso", true)[0];
                Assert.True(Wait(() => resolutions.Items.Count > 0, 5000));
                Assert.Equal(new[] { "640x480", "1280x720", "320x240" }, resolutions.Items.Cast<object>().Select(r => r.ToString()));
                resolutions.SelectedIndex = 2;

                ToolStripItem start = Button(form, "tsbtnStart");
                Assert.True(Wait(() => start.Enabled, 5000));
                start.PerformClick();
                Assert.True(Wait(() => Rec.Status == enumRecStatus.recorded, 10000));
                Pump(1500);
                Button(form, "tsbtnStop").PerformClick();
                Assert.True(Wait(() => done != null, 30000));

                Assert.True(form.IsDisposed);
                Assert.Equal("320x240", Probe(done.FileName).Item1);
            }
            finally
            {
                Rec.onCompleted -= onCompleted;
            }
        }

        [Fact]
        public void TheWebcamChosenOnTheRecordingToolbarIsInTheScreenRecording()
        {
            AppConfig.RecShowCountdown = false;
            AppConfig.RecShowHotkeyReminder = false;
            var rec = SilentScreenRecord(new Rectangle(0, 0, 640, 480), Path.Combine(dir, "pip.mp4"));

            string output = Record(rec, () =>
            {
                Application.OpenForms.OfType<VideoRecControlForm>().Single().SelectedWebcam = RecordEnv.WebCamDevices[0];
                Pump(2000);
            });

            // The camera box opens at 436, 88 and is 200 wide: its middle shows the pattern's green bar.
            Color seen = FrameColor(output, 536, 150);
            Assert.True(seen.G > 200 && seen.R < 60 && seen.B < 60, seen.ToString());
        }

        [Fact]
        public void ASnapshotOfThePreviewOpensInTheEditor()
        {
            // Saved where a new user's settings put it: the pictures folder.
            string pictures = AppConfig.OutputAutoSaveDir = FileDirectoryProcessor.DefaultOutputDirectory;
            WebcamCaptureForm.ShowForm(null);
            Form form = Application.OpenForms.OfType<WebcamCaptureForm>().Single();
            try
            {
                Control preview = form.Controls.Find("picCamShow", true)[0];
                ToolStripItem shot = Button(form, "tsbtnShot");
                Assert.True(Wait(() => shot.Enabled, 5000));
                Pump(500);
                shot.PerformClick();

                Assert.True(Wait(() => ImageEditorForm.Instance.Visible && (ImageEditorForm.Instance.EdittingSurface?.ImageFullName ?? "").StartsWith(pictures), 10000));
                // The snapshot is what the preview window shows: the camera's frame zoomed into it.
                using (var image = (Bitmap)ImageEditorForm.Instance.EdittingSurface.GetImageForExport())
                {
                    Assert.Equal(preview.ClientSize, image.Size);
                    var yellowBar = image.GetPixel(image.Width * 3 / 14, image.Height / 3);
                    Assert.True(yellowBar.R > 200 && yellowBar.G > 200 && yellowBar.B < 60, yellowBar.ToString());
                }
                File.Delete(ImageEditorForm.Instance.EdittingSurface.ImageFullName);
            }
            finally
            {
                form.Close();
                ImageEditorForm.Instance.Close();
            }
        }
    }
}
