/*
 * Runs a small always-on-top panel for an audio recording: a pause/resume and a stop button, one
 * volume slider each for system sound and microphone, and a waveform painter. Button clicks go to
 * RecordProcessor, and the recorder's Rec events come back through SafeInvokeCallback to update
 * the buttons, the Paused state and the waveform. The Rec handlers are attached in OnLoad and
 * detached only when closing is not cancelled. Saved volumes live on a 0..VolumeMax scale and are
 * shown on sliders running 0..100.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.Utils.Record;
using Zenvitor.Utils.MouseHook;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Properties;

namespace Zenvitor.ScreenCapture
{
    partial class AudioRecControlForm : RecControlBaseForm
    {
        /// <summary>
        /// Upper end of the scale used for the saved volumes in AppConfig. InitVolumeTrackbars
        /// divides by it to get a 0..100 slider position.
        /// </summary>
        static readonly int VolumeMax = 32767;

        #region Properties and Consturctor
        /// <summary>
        /// Exposes the waveform painter as a PictureBox so outside code can reach the feedback
        /// surface.
        /// </summary>
        public PictureBox AudioFeedbackControl { get { return picFeedback; } }

        log4net.ILog log = log4net.LogManager.GetLogger(typeof(AudioRecControlForm));
        /// <summary>
        /// Initializes a new instance of the <see cref="AudioRecControlForm"/> class.
        /// </summary>
        public AudioRecControlForm()
        {
            InitializeComponent();

            this.Font = Fonts.Font12;
            // Replaces the designer's fixed top padding of 40 with the base form's HeaderHeight,
            // so the toolbar starts below the header area.
            this.Padding = new Padding(0, HeaderHeight, 0, 0);

            tsRecCtrl.Renderer = new RecControlToolStripRender(false);

            // With user close disabled, the close button only hides the form (see
            // OnCloseButtonClicked), and the recording keeps running.
            DisableUserClose = true;

            AdjustToolStripItemSizes(tsRecCtrl, true);
            // Subscribed here in the constructor but removed in OnFormClosing, so a form that is
            // never closed stays subscribed.
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
        }

        #endregion

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            CenterToScreen();

            BindRecEvents();

            // Runs after the Rec events are bound and before OnLanguageChanged, which then sets
            // the slider tooltips.
            InitVolumeTrackbars();

            OnLanguageChanged();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // If a handler cancelled the close, the form stays alive and must keep its recorder
            // and language subscriptions.
            if (!e.Cancel)
            {
                UnBindRecEvents();
                LanguageProcessor.LanguageChanged -= OnLanguageChanged;
            }
        }

        protected override void OnCloseButtonClicked()
        {
            this.Visible = false;
        }

        /// <summary>
        /// Toggles paused state on user request.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The parameters for the event.</param>
        void tsbtnPause_Click(object sender, EventArgs e)
        {
            // Flips Paused at once for the button's look. OnRecPaused or OnRecResumed sets the
            // same value again when the recorder confirms.
            if (Paused)
            {
                Paused = false;
                RecordProcessor.ResumeRecording();
            }
            else
            {
                Paused = true;
                RecordProcessor.PauseRecording();
            }

            // use events to keep updated
        }

        /// <summary>
        /// Ends the recording on user request.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The parameters for the event.</param>
        void tsbtnStop_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled before stopping so a second click cannot issue another
            // stop or a pause while the recorder shuts down. OnRecStopping then closes the form.
            tsbtnPause.Enabled = tsbtnStop.Enabled = false;
            RecordProcessor.StopRecording();
        }

        void btnSetClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
        #endregion

        #region Volume Control
        void tkbSystemSound_Scroll(object sender, EventArgs e)
        {
            // Passes the 0..100 slider value; false marks system sound and true marks the
            // microphone, as in tkbMicrophone_Scroll.
            SetAudioVolume(tkbSystemSound.Value, false, log);
        }

        void tkbMicrophone_Scroll(object sender, EventArgs e)
        {
            SetAudioVolume(tkbMicrophone.Value, true, log);
        }
        #endregion

        #region Rec Event Handler
        void BindRecEvents()
        {
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onRecording += OnRecRecording;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResumed;
            Rec.onStopping += OnRecStopping;
        }

        void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onRecording -= OnRecRecording;
            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResumed;
            Rec.onStopping -= OnRecStopping;
        }

        void OnRecStart(string identify)
        {
            log.InfoFormat("OnRecStart: {0}.", identify);
            // The UI work is handed to SafeInvokeCallback rather than done on the thread that
            // raised the Rec event.
            this.SafeInvokeCallback(new Action(() =>
            {
                tsbtnPause.Enabled = tsbtnStop.Enabled = true;

                // The waveform starts only when an audio input was chosen. Clearing Image first
                // removes any previous picture from the painter.
                if (Rec.Options.AudioInput != enumAudioInput.None)
                {
                    picFeedback.Image = (Image)null;
                    picFeedback.StartWave();
                }
            }
                ));
        }

        void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            log.ErrorFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);
            this.SafeInvokeCallback(new Action(() =>
            {
                DoClose();
            }
                ));
        }

        void OnRecRecording(string identify, long millisecond, long dataSize)
        {
            // Only stores the elapsed time, without going through SafeInvokeCallback, so this
            // handler touches no controls.
            LastUpdateTime = millisecond;
        }

        void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.InfoFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);
            this.SafeInvokeCallback(new Action(() =>
            {
                Paused = false;
                DoClose();

                // StopWave runs after DoClose, inside the same callback.
                picFeedback.StopWave();
            }
                ));
        }

        void OnRecResumed(string identify)
        {
            log.DebugFormat("OnRecResumed: {0}.", identify);

            this.SafeInvokeCallback(new Action(() =>
            {
                Paused = false;
            }
                ));
        }

        void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);
            this.SafeInvokeCallback(new Action(() =>
            {
                Paused = true;
                // Stores the recorder's elapsed time at the moment of pausing.
                LastUpdateTime = millisecond; ;
            }
                ));
        }

        protected override void OnPausedChanged()
        {
            base.OnPausedChanged();

            if (Paused)
            {
                tsbtnPause.Text = LangEx.Get("RecordResume");
                // While paused, the pause button shows the start image and the resume text, so the
                // same button resumes.
                tsbtnPause.Image = Resources.record_recctrl_start; ;
            }
            else
            {
                tsbtnPause.Text = LangEx.Get("RecordPause");
                tsbtnPause.Image = Resources.record_recctrl_pause;
            }

            UpdateLayout();
        }
        #endregion

        #region Options Control
        private void InitVolumeTrackbars()
        {
            // Each slider is shown and enabled only when the active input includes its source;
            // SpeakerOut_Microphone enables both.
            tkbSystemSound.Visible = tkbSystemSound.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.SpeakerOut
                || RecordEnv.UsingAudioInput == enumAudioInput.SpeakerOut_Microphone;
            tkbMicrophone.Visible = tkbMicrophone.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.Microphone
                || RecordEnv.UsingAudioInput == enumAudioInput.SpeakerOut_Microphone;

            // set to last values
            if (tkbSystemSound.Visible)
            {
                // Integer scaling from the saved value to a slider position: 16384 * 100 / 32767
                // gives 50 after truncation, and 32767 gives 100.
                SetVolueTrackbarValue(tkbSystemSound, AppConfig.RecLastSysSoundVolume * 100 / VolumeMax);
            }
            else
            {
                // The panel narrows by the hidden slider's width. With the designer sizes (94
                // wide, sliders 45), a microphone-only setup leaves 49.
                pnlVolume.Width -= tkbSystemSound.Width;
            }

            if (tkbMicrophone.Visible)
            {
                SetVolueTrackbarValue(tkbMicrophone, AppConfig.RecLastMicrophoneVolume * 100 / VolumeMax);
            }
            else
            {
                pnlVolume.Width -= tkbMicrophone.Width;
            }
        }

        private void SetVolueTrackbarValue(VolumeTrackbar trackbar, int volume)
        {
            if (trackbar == null)
            {
                return;
            }

            // Values outside the slider range are clamped and logged rather than assigned, so
            // Value is never set out of range. A saved value that scales to 120 becomes Maximum,
            // which is 100.
            if (volume < trackbar.Minimum)
            {
                log.WarnFormat("Volume got is smaller than min, {0}, {1}, {2}.", volume, trackbar.Minimum, trackbar.Name);
                trackbar.Value = trackbar.Minimum;
                
            }
            else if (volume > trackbar.Maximum)
            {
                log.WarnFormat("Volume got is larger than min, {0}, {1}, {2}.", volume, trackbar.Maximum, trackbar.Name);
                trackbar.Value = trackbar.Maximum;
            }
            else
            {
                trackbar.Value = volume;
            }
        }
        #endregion

        #region Utils
        void UpdateLayout()
        {
        }

        void OnLanguageChanged()
        {
            UpdateRecordingTime();
            // Chooses the caption from the current Paused state, so a language switch during a
            // pause keeps the resume wording.
            tsbtnPause.Text = Paused ? LangEx.Get("RecordResume") : LangEx.Get("RecordPause");
            tsbtnStop.Text = LangEx.Get("RecordStop");

            toolTip.SetToolTip(tkbSystemSound, LangEx.Get("RecordSystemSound"));
            toolTip.SetToolTip(tkbMicrophone, LangEx.Get("RecordMicrophone"));
            toolTip.ToolTipTitle = LangEx.Get("RecordVolume");

            UpdateLayout();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the ToolTip created in InitializeComponent, so disposing it
            // releases the tooltip as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        
    }
}
