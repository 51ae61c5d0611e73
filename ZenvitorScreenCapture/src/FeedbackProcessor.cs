/*
 * Adds the application's log files, the record and capture logs, the CommUtilities logs and any
 * crash dumps to the feedback package, then submits it. Collecting the files is guarded, but
 * submission runs regardless.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Native;
using Config = Zenvitor.ScreenCapture.AppConfig;
using OComConfig = Zenvitor.CommUtilities.Config;
using RecordConfig = Zenvitor.Utils.Record.Config;
using CapConfig = Zenvitor.ScreenCaptureImage.Config;
using log4net;

namespace Zenvitor.ScreenCapture
{
    internal static class FeedbackProcessor
    {
        private static ILog log = LogManager.GetLogger(typeof(FeedbackProcessor));

        public static void ShowFeedback(Form callerForm)
        {
            try
            {
                string paths = Path.Combine(Config.UserAppDataPath, @"log\");
                // Only the current ScreenCapture.log is passed true; its rotated .1 and .2 copies
                // and the other logs pass false.
                Feedback.AddLogFile(Path.Combine(paths, "ScreenCapture.log"), true);
                Feedback.AddLogFile(Path.Combine(paths, "ScreenCapture.log.1"), false);
                Feedback.AddLogFile(Path.Combine(paths, "ScreenCapture.log.2"), false);
                Feedback.AddLogFile(RecordConfig.LogFile, false);
                Feedback.AddLogFile(CapConfig.LogFile, false);

                Feedback.AddLogFile(OComConfig.CommUtilitiesLogFile, false);
                Feedback.AddLogFile(Path.Combine(paths, "Zenvitor.CommUtilities.Native.log"), false);
                DirectoryInfo info = new DirectoryInfo(paths);
                // Crash dumps are taken from the same log folder.
                FileInfo[] fileInfos = info.GetFiles("*.dmp");
                foreach (FileInfo file in fileInfos)
                {
                    Feedback.AddLogFile(file.FullName, false);
                }
            }
            catch (Exception e)
            {
                // A failure here, such as a missing log folder making GetFiles throw, stops adding
                // the remaining files, but files already added stay in the package.
                log.ErrorFormat("Error in feedback adding log, {0}.", e.Message);
            }
            // Outside the try, so feedback is submitted even if collecting files failed;
            // exceptions from the submission reach the caller.
            Feedback.SubmitFeedback();
        }
    }
}
