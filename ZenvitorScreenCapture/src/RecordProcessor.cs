/*
 * Drives one screen recording at a time through the shared Rec engine and keeps the app's view of
 * its state in static flags. StartRecording applies licence-dependent options, may show a hotkey
 * reminder, then calls the record's DoRecording. After that, the Rec event handlers registered in
 * the static constructor update paused, stopping, IsRecording and curRecord as the engine reports
 * progress. Pause, resume, stop and cancel requests are ignored while no recording runs or a stop
 * is under way. Webcam previews are tracked separately, in a lock-guarded dictionary keyed by
 * device index, so StopAll can shut down the ones started here.
 */
using Zenvitor.CommUtilities.NativeMethod;
using Zenvitor.Utils.Record;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using log4net;
using Zenvitor.CommUtilities;

namespace Zenvitor.ScreenCapture
{
    internal static class RecordProcessor
    {
        /// <summary>
        /// Record currently being driven. It is set by StartRecording and cleared on a failed
        /// start, in OnRecStopping and in OnRecError, so the toolbar methods do nothing outside a
        /// recording.
        /// </summary>
        private static IRecord curRecord = null;

        /// <summary>
        /// Backing field for IsRecording; it is written through the property so that the
        /// state-change delegate fires.
        /// </summary>
        private static bool recording = false;
        /// <summary>
        /// The setter raises OnRecordStateChange only when the value actually changes, so assigning
        /// false twice notifies once.
        /// </summary>
        public static bool IsRecording                                                                                              
        {
            get
            {
                return recording;
            }
            set
            {
                if (recording != value)
                {
                    recording = value;

                    if (OnRecordStateChange != null)
                    {
                        OnRecordStateChange(recording);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the engine's pause state. It is written only by OnRecPaused, OnRecResume,
        /// OnRecStopped and OnRecError, and read by PauseOrResume to choose the action.
        /// </summary>
        private static bool paused = false;
        /// <summary>
        /// True from OnRecStopping until OnRecStopped or OnRecError; while it is set, start, pause,
        /// resume, stop and cancel requests are ignored.
        /// </summary>
        private static bool stopping = false;
        /// <summary>
        /// Previews started by StartWebcamDevicePreview, keyed by WebCamDevice.Index so there is at
        /// most one entry per index; every access in this class holds webcamMutexObj.
        /// </summary>
        private static Dictionary<int, WebCamDevice> runningWebcams = new Dictionary<int, WebCamDevice>();
        private static object webcamMutexObj = new object();

        private static ILog log = LogManager.GetLogger(typeof(RecordProcessor));

        public static string CurrentRecordHotkeyStr { get; set; }

        public delegate void ChangeRecordState(bool recording);
        public static ChangeRecordState OnRecordStateChange = null;


        /// <summary>
        /// Subscribes the callbacks once, when the class is first used; after a successful start,
        /// every state change comes from these events.
        /// </summary>
        static RecordProcessor()
        {
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onStopping += OnRecStopping;
            Rec.onStopped += OnRecStopped;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResume;
        }


        /// <summary>
        /// Returns false and changes nothing when a recording is active or stopping, or when record
        /// is null.
        /// </summary>
        public static bool StartRecording(IRecord record)
        {
            if (IsRecording || stopping)
            {
                log.ErrorFormat("Failed to start recording, a record is {0}.", IsRecording ? "rcording" : "stopping");
                return false;
            }

            if (record == null)
            {
                return false;
            }

            // The recording state is claimed before the reminder dialog and the engine call, so a
            // start request arriving during them is refused.
            IsRecording = true;
            curRecord = record;

            // Trial limits are written into the record's RecOptions before DoRecording is called.
            // The reminder is also shown before the recording begins.
            try
            {
                //试用版设置
                SetTrialVersionLimit(curRecord);

                //录制快捷键提示
                ShowHotkeyReminder(curRecord);

                //开始录制
                if (curRecord.DoRecording())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed in record do recording, {0}, {1}.", record.RecOptions.RecordType.ToString(), ex.Message);
            }

            // Reached when DoRecording returns false or anything in the try throws. The state is
            // rolled back and the app's own windows are restored.
            curRecord = null;
            IsRecording = false;
            FormShowProcessor.ResotreAllSelfWindows(false, false);
            return false;
        }

        /// <summary>
        /// Only requests the pause; the paused flag changes later, when the engine raises onPaused.
        /// </summary>
        public static void PauseRecording()
        {
            if (IsRecording && !stopping)
            {
                try
                {
                    Rec.Pause();
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error while pausing recording, {0}.", ex.Message);
                }
            }
        }

        /// <summary>
        /// The record's moving gripper is hidden even when the resume itself is refused.
        /// </summary>
        public static void ResumeRecording()
        {
            if (curRecord != null)
            {
                curRecord.HideMovingGripper();
            }

            if (IsRecording && !stopping)
            {
                try
                {
                    Rec.Resume();
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error while resuing recording, {0}.", ex.Message);
                }
            }
        }

        /// <summary>
        /// Only a recorded or paused engine is asked to stop; any other status is logged as a
        /// warning and nothing else happens.
        /// </summary>
        public static void StopRecording()
        {
            if (Rec.Status == enumRecStatus.recorded || Rec.Status == enumRecStatus.paused)
            {
                StopRecording(false);
            }
            else
            {
                log.WarnFormat("Trying to stop recording while rec {0}.", Rec.Status.ToString());
            }
        }
        /// <summary>
        /// Asks the engine to stop; the output file and the final state arrive later through
        /// OnRecStopping and OnRecStopped.
        /// </summary>
        public static void StopRecording(Boolean wait)
        {
            if (IsRecording && !stopping)
            {
                try
                {
                    Rec.Stop();
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error while stopping recording, {0}.", ex.Message);
                }
            }
        }

        /// <summary>
        /// Stops an active recording, then stops the preview of each device in
        /// RecordEnv.WebCamDevices that has an entry in runningWebcams.
        /// </summary>
        public static void StopAll()
        {
            if (IsRecording && !stopping)
            {
                StopRecording(true);
            }

            foreach (var webcam in RecordEnv.WebCamDevices)
            {
                if (webcam != null)
                {
                    bool has = false;
                    // Only the lookup holds the lock; StopWebcamDevicePreview takes the same lock
                    // itself when it removes the entry.
                    lock (webcamMutexObj)
                    {
                        if (runningWebcams.ContainsKey(webcam.Index))
                        {
                            has = true;
                        }
                    }
                    if (has)
                    {
                        StopWebcamDevicePreview(webcam);
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is reset here; the state changes only through the engine's later events.
        /// </summary>
        public static void CancelRecording()
        {
            if (IsRecording && !stopping)
            {
                try
                {
                    Rec.Cancel();
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in canceling rec, {0}.", ex.Message);
                }
            }
        }

        /// <summary>
        /// Toggles based on the last state the engine reported, so two quick calls before onPaused
        /// arrives both call PauseRecording.
        /// </summary>
        public static void PauseOrResume()
        {
            if (paused)
            {
                ResumeRecording();
            }
            else
            {
                PauseRecording();
            }
        }

        /// <summary>
        /// Flips the current ToolbarVisible value. It does nothing without a current record or when
        /// the record has no toolbar, and it logs any error.
        /// </summary>
        public static void ShowOrHideToolbar()
        {
            if (curRecord != null && curRecord.HasToolbar)
            {
                try
                {
                    curRecord.ShowToolbar(!curRecord.ToolbarVisible);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in show toolbar for current record, {0}, {1}", curRecord.GetType().FullName, ex.Message);
                }
            }
        }

        public static bool CanShowToolbar
        {
            get
            {
                return curRecord != null && curRecord.HasToolbar;
            }
        }

        public static void ShowToolbar(bool show)
        {
            if (curRecord != null && curRecord.HasToolbar)
            {
                try
                {
                    curRecord.ShowToolbar(show);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in show toolbar for current record, {0}, {1}", curRecord.GetType().FullName, ex.Message);
                }
            }
        }

        /// <summary>
        /// Replaces any preview already registered under the same index: the old one is stopped and
        /// unregistered first, so the Add below does not hit a duplicate key.
        /// </summary>
        public static void StartWebcamDevicePreview(WebCamDevice device, IntPtr windowHandle)
        {
            if (device == null)
            {
                return;
            }

            WebCamDevice oldDevice = null;
            lock (webcamMutexObj)
            {
                if (runningWebcams.ContainsKey(device.Index))
                {
                    oldDevice = runningWebcams[device.Index];
                }
            }
            if (oldDevice != null)
            {
                //已经打开
                StopWebcamDevicePreview(oldDevice);
            }

            // The device is registered only after PreviewStart returns, so nothing is added if it
            // throws. If the old entry could not be removed, Add throws and is logged as a start
            // failure.
            try
            {
                device.PreviewStart(windowHandle);
                lock (webcamMutexObj)
                {
                    runningWebcams.Add(device.Index, device);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to start webcam device, {0}, {1}, {2}.", device.Name, device.Index, ex.Message);
            }
        }

        /// <summary>
        /// The entry is removed only when PreviewStop succeeds; on failure it stays registered and
        /// the error is logged.
        /// </summary>
        public static void StopWebcamDevicePreview(WebCamDevice device)
        {
            if (device == null)
            {
                return;
            }

            try
            {
                device.PreviewStop();
                lock (webcamMutexObj)
                {
                    runningWebcams.Remove(device.Index);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to stop webcam device, {0}, {1}, {2}.", device.Name, device.Index, ex.Message);
            }
        }

        /// <summary>
        /// Hides the app's own windows only when the hide-while-capturing setting is on.
        /// </summary>
        public static void PreRecording()
        {
            if (AppConfig.CaptureHideWhilecapturing)
            {
                FormShowProcessor.HideAllSelfWindows();
            }
        }

        /// <summary>
        /// Builds a path in the auto-save directory from a date-time based name. An empty argument
        /// falls back to the configured format and then to "mp4". The extension is lowercased, so
        /// "MP4" gives a name ending in ".mp4".
        /// </summary>
        public static String GetDefaultOutputFileName(String fileFormat="")
        {
            if (String.IsNullOrEmpty(fileFormat))
            {
                fileFormat = AppConfig.RecVideoFileFormat;
            }

            if (fileFormat == "")
            {
                fileFormat = "mp4";
            }

            return System.IO.Path.Combine(
                AppConfig.OutputAutoSaveDir,
                String.Format(
                    "{0}.{1}",
                    FileNameProcessor.GenerateFileName(FileNameRule.Datetime),
                    fileFormat.ToLower()
                )
            );
        }

        #region Rec event callback functions

        /// <summary>
        /// Only logs; StartRecording has already set the recording state.
        /// </summary>
        private static void OnRecStart(String identify)
        {
            log.InfoFormat("OnRecStart:{0}", identify);
        }

        /// <summary>
        /// Resets every flag and drops the record, then hands the window restore to the capture
        /// form's SafeInvokeCallback.
        /// </summary>
        private static void OnRecError(String identify, enumErrorCode erroCode, String message)
        {
            log.ErrorFormat("Rec error: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

            paused = false;
            IsRecording = false;
            stopping = false;
            curRecord = null;

            AdvancedCaptureForm.Instance.SafeInvokeCallback(delegate()
            {
                FormShowProcessor.ResotreAllSelfWindows(false, false);
            });
        }

        /// <summary>
        /// Marks the stop as in progress and copies the engine's output path into the record's
        /// options when one is given. curRecord is cleared here, but IsRecording stays true until
        /// OnRecStopped.
        /// </summary>
        private static void OnRecStopping(String sessionID, enumRecStopType stopType, String outputFile, long millisecond)
        {
            log.InfoFormat("OnRecStopping, {0}, {1}, {2}, {3}.", sessionID, stopType.ToString(), outputFile, millisecond);
            
            stopping = true;

            //设置输出文件
            if (curRecord != null)
            {
                if (!String.IsNullOrEmpty(outputFile))
                {
                    curRecord.RecOptions.OutputFile = outputFile;
                }

                curRecord = null;
            }
        }

        /// <summary>
        /// Clears all flags. Unless the program is exiting, it restores the app's windows and shows
        /// the capture form in the ThreeFunc state.
        /// </summary>
        private static void OnRecStopped(String identify, enumRecStopType stopType, String outputFile)
        {
            log.InfoFormat("OnRecStopped, {0}, {1}, {2}.", identify, stopType.ToString(), outputFile);
            IsRecording = false;
            paused = false;
            stopping = false;

            if (!Program.Exiting)
            {
                AdvancedCaptureForm.Instance.SafeInvokeCallback(delegate()
                {
                    FormShowProcessor.ResotreAllSelfWindows(false, false);
                    AdvancedCaptureForm.ShowForm(AppReqFormState.ThreeFunc);
                });
            }
        }

        /// <summary>
        /// Sets the flag that PauseOrResume reads to decide on resuming.
        /// </summary>
        private static void OnRecPaused(String identify, long millisecond)
        {
            log.DebugFormat("OnRecStopping, {0}, {1}.", identify, millisecond);
            paused = true;
        }

        private static void OnRecResume(String identify)
        {
            log.DebugFormat("OnRecResume, {0}.", identify);
            paused = false;
        }

        #endregion


        #region Private functions
        /// <summary>
        /// A registered copy gets no watermark and a manual stop. Otherwise a watermark with a
        /// background is placed at x 10, y 0, and the recording stops on time after 60 * 3 * 1000 =
        /// 180000 ms, which is three minutes.
        /// </summary>
        private static void SetTrialVersionLimit(IRecord record)
        {
            if (record == null)
            {
                return;
            }

            if (RegisterMgr.IsRegistered)
            {
                record.RecOptions.WatermarkImage = null;
                record.RecOptions.StopType = enumRecStopType.manual;
            }
            else
            {
                record.RecOptions.WatermarkImage = ResourceMgr.ResourceAdv.watermark;

                //计算水印大小和坐标
                int side = record.RecOptions.RecordRect.Width > record.RecOptions.RecordRect.Height ? record.RecOptions.RecordRect.Height : record.RecOptions.RecordRect.Width;

                // Areas wider than 634 keep the watermark at 317 by 63. Narrower ones scale it by
                // the shorter side over 360 with integer division: a 600x300 area gives side 300
                // and a watermark of 264 by 52.
                bool normalSize = record.RecOptions.RecordRect.Width > 634;
                record.RecOptions.WatermarkImageBounds = new Rectangle(10, 0, normalSize ? 317 : 317 * side / 360, normalSize ? 63 : 63 * side / 360);

                record.RecOptions.WatermarkHasBackground = true;
                record.RecOptions.StopType = enumRecStopType.time;
                record.RecOptions.StopForDuration = 60 * 3 * 1000;
            }
        }


        /// <summary>
        /// The reminder is shown only when the record asks for it, the reminder setting is on and
        /// hotkeys are enabled.
        /// </summary>
        private static void ShowHotkeyReminder(IRecord record)
        {
            if (record == null || !record.NeedShowHotkeyReminder || !AppConfig.RecShowHotkeyReminder || !AppConfig.HotkeyEnabled)
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            // Adds one line per configured hotkey. The last line has no trailing newline, and an
            // empty result means no dialog is shown.
            if (AppConfig.HotkeyRecPauseResume != "")
            {
                sb.Append(LangEx.Get("OptionsHotkeyPauseRecording"));
                sb.Append(" ");
                sb.Append(AppConfig.HotkeyRecPauseResume);
                sb.Append("\n");
            }

            if (AppConfig.HotkeyRecStartStop != "")
            {
                sb.Append(LangEx.Get("RecordStartStop"));
                sb.Append(" ");
                sb.Append(AppConfig.HotkeyRecStartStop);
                sb.Append("\n");
            }

            if (AppConfig.HotkeyRecToolbarShowHide != "")
            {
                sb.Append(LangEx.Get("OptionsHotkeyShowRecToolbar"));
                sb.Append(" ");
                sb.Append(AppConfig.HotkeyRecToolbarShowHide);
            }

            String msg = sb.ToString();
            if (msg == "")
            {
                return;
            }

            // noRemind is filled in by the dialog through ref. After OK, the reminder setting
            // becomes its inverse, so setting it turns future reminders off.
            bool noRemind = false;
            if (MessageBoxForm.Show(msg, App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information, true, ref noRemind) == DialogResult.OK)
            {
                AppConfig.RecShowHotkeyReminder = !noRemind;
            }
        }

        #endregion
    }
}
