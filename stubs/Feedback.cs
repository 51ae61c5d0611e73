// Stand-in for the maker's feedback service and for the Config classes that name its libraries' log files: the package is a zip written to the folder ZENVITOR_FEEDBACK_DIR names (else the temp folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.CommUtilities
{
    public static class Feedback
    {
        static readonly List<string> logFiles = new List<string>();

        // The first file of a package is added with newPackage true, which drops the files of an earlier one.
        public static void AddLogFile(string path, bool newPackage)
        {
            if (newPackage)
            {
                logFiles.Clear();
            }
            if (!string.IsNullOrEmpty(path) && !logFiles.Contains(path))
            {
                logFiles.Add(path);
            }
        }

        // Writes the added files that exist into one zip and tells the user where it is.
        public static void SubmitFeedback()
        {
            string folder = Environment.GetEnvironmentVariable("ZENVITOR_FEEDBACK_DIR");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.GetTempPath();
            }
            string package = Path.Combine(folder, "Feedback-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".zip");
            try
            {
                Directory.CreateDirectory(folder);
                using (ZipArchive zip = ZipFile.Open(package, ZipArchiveMode.Create))
                {
                    foreach (string path in logFiles)
                    {
                        if (!File.Exists(path))
                        {
                            continue;
                        }
                        // A log the program still writes is read without locking it.
                        using (FileStream input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                        using (Stream output = zip.CreateEntry(Path.GetFileName(path)).Open())
                        {
                            input.CopyTo(output);
                        }
                    }
                }
                logFiles.Clear();
                MessageBox.Show("The feedback package was written to:\n" + package, CommNative.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("The feedback package could not be written: " + ex.Message, CommNative.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    public static class Config
    {
        public static string CommUtilitiesLogFile { get { return LogFolder.File("Zenvitor.CommUtilities.log"); } }
    }

    static class LogFolder
    {
        // The program names the per-user folder in this variable for the libraries' log settings.
        public static string File(string name)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("ScreenCaptureUserAppDataPath") ?? "", "log", name);
        }
    }
}

namespace Zenvitor.Utils.Record
{
    public static class Config
    {
        public static string LogFile { get { return Zenvitor.CommUtilities.LogFolder.File("Zenvitor.Utils.Record.log"); } }
    }
}
