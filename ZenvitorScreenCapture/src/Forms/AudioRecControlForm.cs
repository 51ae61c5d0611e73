/*
 * Acts as a topmost control panel for a running recording: the pause and stop buttons drive
 * RecordProcessor, while handlers for the Rec events (start, error, recording, paused, resumed,
 * stopping) keep the buttons and the Paused flag in step with the recorder. Handlers that change
 * controls queue that work through SafeBeginInvokeCallback, and both an error and a stop end in
 * DoClose. Two vertical sliders, shown only for the audio inputs chosen in RecordEnv, read and set
 * device volume through RecAudio. The constructor subscribes to Rec and Lang events, and
 * OnFormClosing removes those subscriptions only when the close goes ahead.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.GraphPlugin;
using log4net;
using Zenvitor.ScreenCapture.Utilities;
using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.Test;
using Zenvitor.ScreenCapture.BaseForms;
using Zenvitor.Utils.MouseHook;
using Zenvitor.ScreenCapture.Recording;
using Zenvitor.ScreenCapture.Utilities.Recording;

namespace Zenvitor.ScreenCapture.Forms
{
    internal partial class AudioRecControlForm : RecControlBaseForm
    {
        private log4net.ILog log = LogManager.GetLogger(typeof(AudioRecControlForm));

        public AudioRecControlForm()
        {
            InitializeComponent();
            Font = GloableConfig.Fonts.Font12;
            // The top padding of FrameForm.HEADER_HEIGHT keeps the filled toolbar panel clear of
            // the base form's header strip.
            Padding = new Padding(
                0, FrameForm.HEADER_HEIGHT, 0, 0);
            tsRecCtrl.Renderer = new RecControlToolStripRender();
            tsRecCtrl.MouseEnter += (param0, param1) => { pnlToolbar.Focus(); };

            DisableUserClose = true;
            // Subscribing here and unsubscribing only on a completed close means the form still
            // gets recorder events while it is hidden.
            BindRecEvents();
            AdjustToolStripItemSizes(tsRecCtrl, true);

            Lang.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Texts and sliders are set at load time, so RecordEnv's audio input and devices must
            // already be chosen when the form is first shown.
            OnLanguageChanged();
            InitVolumeTrackbars();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // If closing was cancelled, the form stays open and keeps its Rec and language
            // subscriptions.
            if (!e.Cancel)
            {
                UnBindRecEvents();
                Lang.LanguageChanged -= OnLanguageChanged;
            }
        }

        /// <summary>
        /// The header close button only hides the form; the real close comes from DoClose in
        /// OnRecError or OnRecStopping.
        /// </summary>
        protected override void OnCloseButtonClicked()
        {
            this.Visible = false;
        }

        /// <summary>
        /// Paused is changed before the processor call; OnRecPaused and OnRecResumed later set it
        /// to the same value when the recorder reports back.
        /// </summary>
        private void tsbtnPause_Click(object sender, EventArgs e)
        {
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
        }

        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled before stopping, so a second click cannot issue another
            // stop; they are not enabled again here, since the stopping event closes the form.
            tsbtnPause.Enabled = tsbtnStop.Enabled = false;
            RecordProcessor.StopRecording();
        }

        private void btnSetClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void tkbSystemSound_Scroll(object sender, EventArgs e)
        {
            SetAudioVolume(tkbSystemSound.Value, false);
        }

        private void tkbMicrophone_Scroll(object sender, EventArgs e)
        {
            SetAudioVolume(tkbMicrophone.Value, true);
        }

        /// <summary>
        /// Hands callers the picture box in the right-hand panel; this form draws nothing into it
        /// itself.
        /// </summary>
        public PictureBox AudioFeedbackControl
        {
            get
            {
                return picFeedback;
            }
        }

        private void BindRecEvents()
        {
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onRecording += OnRecRecording;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResumed;
            Rec.onStopping += OnRecStopping;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onRecording -= OnRecRecording;
            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResumed;
            Rec.onStopping -= OnRecStopping;
        }

        /// <summary>
        /// The pause and stop buttons start disabled and are enabled only once the recorder reports
        /// a start, with the change queued through SafeBeginInvokeCallback.
        /// </summary>
        private void OnRecStart(string identify)
        {
            log.InfoFormat("OnRecStart: {0}.", identify);
            FormCallback func = delegate
            {
                tsbtnPause.Enabled = tsbtnStop.Enabled = true;
            };
            SafeBeginInvokeCallback(func);
        }

        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            log.ErrorFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

            FormCallback func = delegate
            {
                DoClose();
            };
            SafeBeginInvokeCallback(func);
        }

        private void OnRecRecording(string identify, long millisecond)
        {
            // Only stores the elapsed milliseconds; no control is touched here.
            LastUpdateTime = millisecond;
        }

        private void OnRecStopping(string sessionID, enumRecStopType stopType, string outputFile, long millisecond)
        {
            log.InfoFormat("OnRecStopping {0}, {1}, {2}, {3}.", sessionID, stopType, outputFile, millisecond);

            FormCallback func = delegate
            {
                // The pause state is cleared before closing, whether the recording was paused or
                // not.
                Paused = false;
                DoClose();
            };
            SafeBeginInvokeCallback(func);
        }

        private void OnRecResumed(string identify)
        {
            log.DebugFormat("OnRecResumed: {0}.", identify);
            Paused = false;
        }

        private void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);
            Paused = true;
            // The elapsed time at the moment of pausing is kept in LastUpdateTime, as
            // OnRecRecording does while recording.
            LastUpdateTime = millisecond;
        }

        protected override void OnPausedChanged()
        {
            base.OnPausedChanged();

            // While paused, the button shows the start image with the resume text; otherwise it
            // shows the pause image with the pause text.
            if (Paused)
            {
                tsbtnPause.Text = Lang.RecordResume;
                tsbtnPause.Image = Properties.Resources.record_recctrl_start;
            }
            else
            {
                tsbtnPause.Text = Lang.RecordPause;
                tsbtnPause.Image = Properties.Resources.record_recctrl_pause;
            }

            UpdateLayout();
        }

        private void InitVolumeTrackbars()
        {
            // A slider is shown and enabled only for its own input; enumAudioInput.All shows both.
            tkbSystemSound.Visible = tkbSystemSound.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.SystemSound || RecordEnv.UsingAudioInput == enumAudioInput.All;
            tkbMicrophone.Visible = tkbMicrophone.Enabled = RecordEnv.UsingAudioInput == enumAudioInput.Microphone || RecordEnv.UsingAudioInput == enumAudioInput.All;

            if (tkbSystemSound.Visible)
            {
                tkbSystemSound.Value = GetAudioVolume(false);
            }
            else
            {
                // Hidden sliders give their width back so the filled feedback panel grows, e.g.
                // microphone only: 94 - 45 = 49 pixels left for pnlVolume.
                pnlVolume.Width -= tkbSystemSound.Width;
            }

            if (tkbMicrophone.Visible)
            {
                tkbMicrophone.Value = GetAudioVolume(true);
            }
            else
            {
                pnlVolume.Width -= tkbMicrophone.Width;
            }
        }

        /// <summary>
        /// Returns 0 when the requested device is not part of the chosen input; otherwise a muted
        /// device is unmuted before its volume is read, so loading the form also clears the mute.
        /// </summary>
        private int GetAudioVolume(bool getMicrophone)
        {
            if (RecordEnv.UsingAudioInput == enumAudioInput.None ||
                getMicrophone && (RecordEnv.UsingAudioInput == enumAudioInput.SystemSound) ||
                (!getMicrophone && (RecordEnv.UsingAudioInput == enumAudioInput.Microphone)))
            {
                return 0;
            }

            enumAudioDeviceType deviceType = getMicrophone ? enumAudioDeviceType.Microphone : enumAudioDeviceType.SystemSound;
            RecAudio.AudioDevice device = getMicrophone ? RecordEnv.UsingMicrophoneDevice : RecordEnv.UsingSystemSoundDevice;

            if (RecAudio.MuteGet(deviceType, device))
            {
                RecAudio.MuteSet(deviceType, false, device);
            }

            int volume = RecAudio.VolumeGet(deviceType, device);
            return volume;
        }

        private void SetAudioVolume(int volume, bool setMicrophone)
        {
            // Slider values outside 0 to 100 are ignored; both sliders have a maximum of 100.
            if (volume < 0 || volume > 100)
            {
                return;
            }

            // Uses the same input check as GetAudioVolume, so a slider for an unused device
            // changes nothing.
            if (RecordEnv.UsingAudioInput == enumAudioInput.None ||
                setMicrophone && (RecordEnv.UsingAudioInput == enumAudioInput.SystemSound) ||
                (!setMicrophone && (RecordEnv.UsingAudioInput == enumAudioInput.Microphone)))
            {
                return;
            }

            try
            {
                if (setMicrophone)
                {
                    RecAudio.VolumeSet(enumAudioDeviceType.Microphone, volume, RecordEnv.UsingMicrophoneDevice);
                }
                else
                {
                    RecAudio.VolumeSet(enumAudioDeviceType.SystemSound, volume, RecordEnv.UsingSystemSoundDevice);
                }
            }
            catch (Exception exp)
            {
                // Failures from RecAudio.VolumeSet are only logged, so dragging a slider never
                // throws out of the scroll handler.
                log.ErrorFormat("Error in setting volume, {0}.", exp.Message);
            }
        }

        private void UpdateLayout()
        {
        }

        /// <summary>
        /// Runs at load and on each language change; the pause button's text follows the current
        /// Paused state so a paused recording keeps the resume label.
        /// </summary>
        private void OnLanguageChanged()
        {
            UpdateRecordingTime();

            tsbtnPause.Text = Paused ? Lang.RecordResume : Lang.RecordPause;
            tsbtnStop.Text = Lang.RecordStop;
            toolTip.SetToolTip(tkbSystemSound, Lang.RecordSystemSound);
            toolTip.SetToolTip(tkbMicrophone, Lang.RecordMicrophone);
            toolTip.ToolTipTitle = Lang.RecordVolume;

            UpdateLayout();
        }
    }
}
