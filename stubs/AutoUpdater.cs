// Stand-in for the maker's build of AutoUpdater.NET: reads the appcast at AppCastURL (web, file:// or local path) and reports whether it offers a newer version than the running one; none without an AppCastURL.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public class UpdateInfoEventArgs : EventArgs
    {
        public bool IsUpdateAvailable { get; set; }
        internal string CurrentVersion { get; set; }
        internal string DownloadURL { get; set; }
        public int PushContentHeight { get; set; }
        // Push HTML by language code ("en", "de", ...).
        public Dictionary<string, string> PushContents { get; set; } = new Dictionary<string, string>();
    }

    public static class AutoUpdater
    {
        public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

        // Raised on a worker thread after each check; args is null when the appcast could not be read.
        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        public static string AppCastURL;
        public static Icon Ico;
        public static bool IsAutoCheck;
        public static bool IsChecking { get; private set; }

        public static void Start(bool ignoreRemindLater)
        {
            IsChecking = true;
            new Thread(() =>
            {
                UpdateInfoEventArgs args;
                try
                {
                    args = Check(AppCastURL);
                }
                catch (Exception)
                {
                    args = null;
                }
                IsChecking = false;
                CheckForUpdateEvent?.Invoke(args);
                if (args != null && args.IsUpdateAvailable)
                {
                    MessageBox.Show(string.Format("Version {0} is available.\n{1}", args.CurrentVersion, args.DownloadURL),
                        "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }) { IsBackground = true }.Start();
        }

        // The appcast: <item><version>1.6.0.0</version><url>download</url>
        // <pushHtml height="120"><en><![CDATA[html]]></en>...</pushHtml></item>
        static UpdateInfoEventArgs Check(string url)
        {
            UpdateInfoEventArgs args = new UpdateInfoEventArgs();
            if (string.IsNullOrEmpty(url))
            {
                return args;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if (File.Exists(url))
            {
                doc.Load(url);
            }
            else
            {
                using (WebClient client = new WebClient())
                {
                    doc.LoadXml(client.DownloadString(url));
                }
            }
            XmlNode item = doc.SelectSingleNode("//item");
            args.CurrentVersion = item.SelectSingleNode("version").InnerText.Trim();
            args.DownloadURL = item.SelectSingleNode("url")?.InnerText.Trim();
            Assembly entry = Assembly.GetEntryAssembly();
            Version installed = entry != null ? entry.GetName().Version : new Version(0, 0);
            args.IsUpdateAvailable = new Version(args.CurrentVersion) > installed;
            XmlElement push = item.SelectSingleNode("pushHtml") as XmlElement;
            if (push != null)
            {
                int height;
                int.TryParse(push.GetAttribute("height"), out height);
                args.PushContentHeight = height;
                foreach (XmlNode node in push.ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        args.PushContents[node.Name] = node.InnerText;
                    }
                }
            }
            return args;
        }
    }
}
