using System;
using System.IO;
using log4net;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// One kind of recording: its engine options, the windows it shows while recording, and the
    /// engine start. RecordProcessor drives it through IRecord.
    /// </summary>
    internal abstract class AbstractRecord : IRecord
    {
        protected readonly ILog log;

        protected AbstractRecord()
        {
            log = LogManager.GetLogger(GetType());
            RecOptions = new Rec.Option();
            FileFormat = "";
            ScreenDevice = "";
        }

        public Rec.Option RecOptions { get; private set; }
        public string FileFormat { get; set; }
        public string ScreenDevice { get; set; }
        public virtual bool HasToolbar { get { return false; } }
        public virtual bool ToolbarVisible { get { return false; } }
        public virtual bool IntersectInterface { get { return false; } }
        public virtual bool NeedShowHotkeyReminder { get { return false; } }

        public abstract bool DoRecording();

        public virtual void ShowToolbar(bool show)
        {
        }

        public virtual void HideMovingGripper()
        {
        }

        /// <summary>
        /// Takes the recording settings as they are now, so a repeated record follows later
        /// changes.
        /// </summary>
        protected void UpdateSelfRecOptions()
        {
            RecOptions.FrameRate = AppConfig.RecVideoFrameRate;
            RecOptions.Bitrate = AppConfig.RecVideoBitrate;
            RecOptions.VideoCodec = AppConfig.RecVideoCodec;
            RecOptions.CaptureCursor = AppConfig.RecIncludeMouse;
            RecOptions.HotspotEnabled = AppConfig.RecHotspotEnabled;
            RecOptions.HotspotColor = AppConfig.RecHotspotColor;
            RecOptions.HotspotSize = AppConfig.RecHotspotSize;
            RecOptions.ClickEnabled = AppConfig.RecAnimateClickEnabled;
            RecOptions.ClickLeftColor = AppConfig.RecAnimateLeftColor;
            RecOptions.ClickRightColor = AppConfig.RecAnimateRightColor;
            RecOptions.ClickDuration = AppConfig.RecAnimateDuration;
            RecOptions.AudioInput = RecordEnv.UsingAudioInput;
        }

        /// <summary>
        /// False, with the reason logged, while the engine is busy, when the output folder cannot
        /// be made, or when there is nothing to record.
        /// </summary>
        protected bool CheckStatusBeforeDoRecording()
        {
            if (Rec.Status != enumRecStatus.idle)
            {
                log.WarnFormat("Cannot record while rec {0}.", Rec.Status);
                return false;
            }

            if (string.IsNullOrEmpty(RecOptions.OutputFile))
            {
                log.Error("No output file to record to.");
                return false;
            }

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(RecOptions.OutputFile)));
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Cannot create the output folder of {0}, {1}.", RecOptions.OutputFile, ex.Message);
                return false;
            }

            switch (RecOptions.RecordType)
            {
                case enumRecType.REC_TYPE_WEBCAM:
                    if (RecOptions.WebcamDevice == null)
                    {
                        log.Error("No webcam to record.");
                        return false;
                    }
                    break;
                case enumRecType.REC_TYPE_AUDIO:
                    if (RecOptions.AudioInput == enumAudioInput.None)
                    {
                        log.Error("No audio input to record.");
                        return false;
                    }
                    break;
                default:
                    if (RecOptions.RecordRect.Width <= 0 || RecOptions.RecordRect.Height <= 0)
                    {
                        log.ErrorFormat("Empty region to record, {0}.", RecOptions.RecordRect);
                        return false;
                    }
                    break;
            }
            return true;
        }

        protected bool StartRecording()
        {
            log.InfoFormat("Starting {0} into {1}.", RecOptions.RecordType, RecOptions.OutputFile);
            return Rec.Start(RecOptions);
        }
    }
}
