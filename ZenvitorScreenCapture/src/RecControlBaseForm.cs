/*
 * Base form for recording control windows: it shows the elapsed recording time in the title bar
 * and reads or sets microphone and system-sound volume. Subclasses assign LastUpdateTime and
 * Paused; each setter acts only on a real change and then calls a virtual hook, whose default
 * rebuilds the title through UpdateRecordingTime. The volume helpers first check
 * RecordEnv.UsingAudioInput and do nothing for a device that is not in use.
 * AdjustToolStripItemSizes rescales a tool strip's fixed-size items when DpiProcessor reports that
 * DPI adjustment is needed.
 */
using Zenvitor.Utils.Record;
using log4net;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public class RecControlBaseForm : FrameForm
    {
        #region constant definitions
        /// <summary>
        /// Top of the scale used for volumes saved in AppConfig; SetAudioVolume maps the range
        /// 0–100 onto 0..VolumeMax.
        /// </summary>
        static readonly int VolumeMax = 32767;
        #endregion        

        #region properties

        /// <summary>
        /// Time value passed to MillisecondToHourMinSec; the initial -1 means no time yet, so the
        /// title shows DefaultText. Assigning the same value again does not fire the hook.
        /// </summary>
        protected long LastUpdateTime
        {
            get { return lastUpdateTime; }
            set
            {
                if (lastUpdateTime != value)
                {
                    lastUpdateTime = value;

                    this.OnLastUpdateTimeChanged();
                }
            }
        }

        /// <summary>
        /// Chooses between the paused and recording labels in the title; only an actual change
        /// calls OnPausedChanged.
        /// </summary>
        protected bool Paused
        {
            get { return paused; }
            set
            {
                if (this.paused != value)
                {
                    this.paused = value;

                    this.OnPausedChanged();
                }
            }
        }

        /// <summary>
        /// Title used while the time is negative; the constructor sets it to empty.
        /// </summary>
        protected string DefaultText
        {
            get;
            set;
        }

        #endregion

        #region members

        private long lastUpdateTime = -1;

        private bool paused;

        private System.ComponentModel.IContainer components;
        #endregion

        #region constructors
        public RecControlBaseForm()
        {
            this.InitializeComponent();

            // Which icon is shown depends on App.IsFreeVersion.
            this.Icon = App.IsFreeVersion ? Properties.Resources.screenshot_free : Properties.Resources.screenshot;

            this.DefaultText = "";
        }
        #endregion

        #region protected methods
        protected void UpdateRecordingTime()
        {
            string text = this.DefaultText;

            // Any negative time leaves DefaultText as the title.
            if (lastUpdateTime >= 0)
            {
                long hour, min, second;

                TimeProcessor.MillisecondToHourMinSec(lastUpdateTime, out hour, out min, out second);

                // Each part is zero-padded to two digits, so hour 1, min 2, second 3 gives the
                // status label followed by 01:02:03; an hour value of 100 or more prints in full.
                text = string.Format("{0} {1:d2}:{2:d2}:{3:d2}", paused ? LangEx.Get("RecordPaused") : LangEx.Get("RecordRecording"), hour, min, second);
            }

            // The text is built beforehand; only the title assignment goes through
            // SafeInvokeCallback.
            this.SafeInvokeCallback(new Action(() =>
            {
                this.Text = text;
            }));
        }

        /// <summary>
        /// An override that does not call the base version loses the title update.
        /// </summary>
        protected virtual void OnLastUpdateTimeChanged()
        {
            this.UpdateRecordingTime();
        }

        protected virtual void OnPausedChanged()
        {
            this.UpdateRecordingTime();
        }

        protected void AdjustToolStripItemSizes(ToolStrip toolstrip, bool imageScalingSize)
        {
            // Returns without doing anything when DPI adjustment is not needed or the strip is
            // null, so callers may pass either.
            if (!DpiProcessor.NeedDpiAdjust || toolstrip == null)
            {
                return;
            }

            if (imageScalingSize)
            {
                toolstrip.ImageScalingSize = DpiProcessor.GetScaledSize(toolstrip.ImageScalingSize);
            }

            foreach (ToolStripItem item in toolstrip.Items)
            {
                // AutoSize items size themselves, so only fixed-size items are rescaled.
                if (!item.AutoSize)
                {
                    item.Size = DpiProcessor.GetScaledSize(item.Size);
                }
            }
        }

        protected int GetAudioVolume(bool getMicrophone)
        {
            // Returns 0 when no audio input is in use or the requested device is not the one in
            // use, for example asking for the microphone while only the speaker is used.
            if (RecordEnv.UsingAudioInput == enumAudioInput.None
                || (getMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.Speaker)
                || (!getMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.Microphone))
            {
                return 0;
            }

            enumAudioDeviceType type = getMicrophone ? enumAudioDeviceType.Microphone : enumAudioDeviceType.Speaker;

            // Reading the volume has a side effect: a muted device is unmuted first.
            if (RecAudio.MuteGet(type))
            {
                RecAudio.MuteSet(type, false);
            }

            return RecAudio.VolumeGet(type);
        }

        protected void SetAudioVolume(int volume, bool setMicrophone, ILog log)
        {
            // Volumes outside 0–100 and devices not in use are ignored without any message.
            if (volume < 0 || volume > 100
                || RecordEnv.UsingAudioInput == enumAudioInput.None
                || (setMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.Speaker)
                || (!setMicrophone && RecordEnv.UsingAudioInput == enumAudioInput.Microphone))
            {
                return;
            }

            try
            {
                if (setMicrophone)
                {
                    // The saved value is scaled while the device receives the 0–100 value; volume
                    // 50 gives (int)(0.5 × 32767) = 16383 in the config. It is stored before
                    // VolumeSet runs, so it stays saved even if VolumeSet throws.
                    AppConfig.RecLastMicrophoneVolume = (int)((float)volume / 100 * VolumeMax);
                    RecAudio.VolumeSet(enumAudioDeviceType.Microphone, volume);
                }
                else
                {
                    AppConfig.RecLastSysSoundVolume = (int)((float)volume / 100 * VolumeMax);
                    RecAudio.VolumeSet(enumAudioDeviceType.Speaker, volume);
                }
            }
            catch (Exception e)
            {
                // Errors are logged only when a logger is passed; otherwise they are swallowed.
                if (log != null)
                {
                    log.ErrorFormat("Error in setting volume, {0}.", e.Message);
                }
            }
        }
        #endregion

        #region disposing
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Sets the base client size and DPI-based autoscaling that subclasses inherit.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(278, 244);
            this.Name = "RecControlBaseForm";
            this.ShowIcon = true;
            this.Text = "RecControlBaseForm";
            this.ResumeLayout(false);
        }
        #endregion        
    }
}
