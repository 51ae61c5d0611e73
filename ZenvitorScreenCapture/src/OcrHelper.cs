/*
 * Extracts text from an image file by running Zenvitor.Windows.Ocr.exe from the application folder
 * as a hidden child process and reading what it prints. GetTextFromImage collects standard output
 * line by line, waits for the process to exit, and passes the text to ParseOutput, which looks for
 * a result or error marker at the start. Failures return an empty string and set ErrorOccured,
 * which callers check after the call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.ScreenCapture
{
    class OcrHelper
    {
        /// <summary>
        /// True only when the operating system reports a major version of 10 or higher.
        /// </summary>
        public static bool Valid
        {
            get 
            {
                return Environment.OSVersion.Version.Major >= 10;
            }
        }

        /// <summary>
        /// Set by every failed parse and never cleared, so after one failure it stays true for
        /// later calls on the same instance.
        /// </summary>
        public bool ErrorOccured { get; private set; }

        ILog log = LogManager.GetLogger("OcrHelper");

        public string GetTextFromImage(string imageFile)
        {
            string appFolder = Application.StartupPath;
            // The image path is wrapped in double quotes so a path with spaces reaches the OCR
            // program as one argument; redirecting both streams requires UseShellExecute to be
            // false.
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = Path.Combine(appFolder, "Zenvitor.Windows.Ocr.exe"),
                Arguments = "\"" + imageFile + "\"",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            var p = new Process { StartInfo = startInfo };
            StringBuilder sb = new StringBuilder();
            p.OutputDataReceived += (sender, eventdata) =>
            {
                sb.AppendLine(eventdata.Data);
            };
            p.ErrorDataReceived += (sender, eventdata) =>
            {
                if (eventdata.Data == null)
                    return;
                log.Error("Error Data Received: " + imageFile);
                log.Debug(eventdata.Data);
            };
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            p.WaitForExit();
            p.Dispose();

            return ParseOutput(sb.ToString(), imageFile);
        }

        private string ParseOutput(string output, string imageFile)
        {
            if (string.IsNullOrEmpty(output))
            {
                ErrorOccured = true;
                return "";
            }

            if (output.StartsWith("***ERROR***"))
            {
                ErrorOccured = true;
                log.Error("Error result: " + imageFile);
                log.Debug(output);
                return "";
            }

            // The marker "***RESULT***" is twelve characters long, so Substring(12) returns
            // everything after it, including the line breaks added by AppendLine.
            if (output.StartsWith("***RESULT***"))
                return output.Substring(12);

            log.Warn("Unknown result: " + imageFile);
            log.Debug(output);
            ErrorOccured = true;
            return "";
        }
    }
}
