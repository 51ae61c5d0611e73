// Stand-in for the maker's Simple MAPI mail wrapper: opens the mail client through xdg-email, else writes the message as an .eml file and opens that.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Zenvitor.CommUtilities.Native
{
    public class MAPI
    {
        readonly List<string> attachments = new List<string>();

        public void AddAttachment(string path)
        {
            attachments.Add(path);
        }

        // Opens a new message with the attachments for the user to address and send.
        public void SendMailPopup(string subject, string body)
        {
            StringBuilder args = new StringBuilder();
            args.Append("--subject ").Append(Quote(subject)).Append(" --body ").Append(Quote(body));
            foreach (string path in attachments)
            {
                args.Append(" --attach ").Append(Quote(path));
            }
            try
            {
                using (Process process = Process.Start(new ProcessStartInfo("xdg-email", args.ToString()) { UseShellExecute = false }))
                {
                    if (!process.WaitForExit(5000) || process.ExitCode == 0)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }

            string eml = WriteEml(subject, body);
            try
            {
                Process.Start(eml);
            }
            catch (Exception)
            {
                MessageBox.Show("The message was saved to:\n" + eml, CommNative.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        static string Quote(string text)
        {
            return "\"" + (text ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        // An unsent MIME message, saved beside the first attachment (else in the temp folder).
        string WriteEml(string subject, string body)
        {
            string folder = attachments.Count > 0 ? Path.GetDirectoryName(Path.GetFullPath(attachments[0])) : Path.GetTempPath();
            string eml = Path.Combine(folder, "Mail-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".eml");
            string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            StringBuilder mail = new StringBuilder();
            mail.Append("X-Unsent: 1\r\n");
            mail.Append("Subject: =?utf-8?B?").Append(Base64(Encoding.UTF8.GetBytes(subject ?? ""))).Append("?=\r\n");
            mail.Append("MIME-Version: 1.0\r\n");
            mail.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
            mail.Append("--").Append(boundary).Append("\r\n");
            mail.Append("Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
            mail.Append(Base64(Encoding.UTF8.GetBytes(body ?? ""))).Append("\r\n");
            foreach (string path in attachments)
            {
                string name = Path.GetFileName(path);
                mail.Append("--").Append(boundary).Append("\r\n");
                mail.Append("Content-Type: application/octet-stream; name=\"").Append(name).Append("\"\r\n");
                mail.Append("Content-Disposition: attachment; filename=\"").Append(name).Append("\"\r\n");
                mail.Append("Content-Transfer-Encoding: base64\r\n\r\n");
                mail.Append(Base64(File.ReadAllBytes(path))).Append("\r\n");
            }
            mail.Append("--").Append(boundary).Append("--\r\n");
            File.WriteAllText(eml, mail.ToString(), new UTF8Encoding(false));
            return eml;
        }

        static string Base64(byte[] data)
        {
            return Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks);
        }
    }
}
