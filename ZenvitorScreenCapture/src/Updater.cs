/*
 * Drives update checks through AutoUpdater and shows per-language push HTML in a WebBrowser.
 * initAutoUpdate registers the check callback and sets the icon and appcast URL; startCheck
 * records the control used for message boxes and starts a check unless one is running. The
 * callback marshals UI work with Invoke, shows the push HTML for the current language, falling
 * back to "en", and caches every language in an XML file. Assigning pushContentWebbrowser, and
 * every later language change, reloads that cache, so content can appear before any check
 * completes.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.Utils.Controls;
using AutoUpdaterDotNET;
using Zenvitor.ScreenCaptureLanguage;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture
{
	/// <summary>
	/// Updater 升级下载类
	/// </summary>
	public class Updater
	{
		/// <summary>
		/// 绑定的控件
		/// </summary>
		private static Control _control = null;
		private static WebBrowser _pushContentWebbrowser = null;
		/// <summary>
		/// Each assignment subscribes to language changes and the browser events again, so
		/// assigning more than once leaves repeated handlers; the browser starts hidden until
		/// content loads.
		/// </summary>
		public static WebBrowser pushContentWebbrowser { get { return _pushContentWebbrowser; }
			set {
				Lang.OnLanguageChanged += changePuthMutiLangContent;
				_pushContentWebbrowser = value;
				_pushContentWebbrowser.Visible = false;
				changePuthMutiLangContent();
				_pushContentWebbrowser.Navigating += webBrowserPushContent_Navigating;
				_pushContentWebbrowser.DocumentCompleted += webBrowserPushContent_DocumentCompleted;
			} }
		/// <summary>
		/// Setting DocumentText navigates to about:blank, which is let through; any other
		/// navigation, such as a click on a link in the pushed HTML, is cancelled and opened by
		/// FileManager.OpenURL instead.
		/// </summary>
		private static void webBrowserPushContent_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			var url = e.Url.ToString();
			if (url != "about:blank")
			{
				FileManager.OpenURL(e.Url.ToString());
				e.Cancel = true;
			}
		}
		private static void webBrowserPushContent_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			var url = e.Url.ToString();
			((WebBrowser)sender).Visible = true;
		}

        /// <summary>
        /// 初始化检测更新控件
        /// </summary>
		public static void initAutoUpdate()
        {
			AutoUpdater.CheckForUpdateEvent += AutoUpdater_CheckForUpdateEvent;
            AutoUpdater.Ico = Resources.screenshot;
            AutoUpdater.AppCastURL = Urls.Update;
        }

		private static void AutoUpdater_CheckForUpdateEvent(UpdateInfoEventArgs args)
		{
            if (args != null)
            {
				if (args.PushContents.Count > 0 && _pushContentWebbrowser != null)
                {
                    _pushContentWebbrowser.Invoke(new EventHandler(delegate
                    {
                        _pushContentWebbrowser.Visible = true;
						var languageCode = Lang.getLangCode(AppConfig.AppLanguage);
						string pushContent = "";
						// Example: if the current language maps to "de" and only "en" and "zh"
						// entries exist, the first lookup fails and the "en" HTML is shown.
						var exist = args.PushContents.TryGetValue(languageCode, out pushContent);
						if (pushContent == "" || !exist)
						{
							exist = args.PushContents.TryGetValue("en", out pushContent);
						}
						if (pushContent != "")
                        {
							_pushContentWebbrowser.DocumentText = pushContent;
                            if (args.PushContentHeight > 0)
								_pushContentWebbrowser.Height = args.PushContentHeight;
                            // The cache keeps all languages so a later language switch can pick
                            // its own entry; with height 120 and keys en and zh it becomes a
                            // pushHtml root with height attribute 120 holding an en element and a
                            // zh element, each wrapping its HTML in CDATA. Keys become element
                            // names, so each must be a valid XML name.
                            System.Text.StringBuilder sb = new StringBuilder();
                            sb.Append(string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><pushHtml height=\"{0}\">", args.PushContentHeight));
                            foreach (var item in args.PushContents)
                            {
                                sb.Append(string.Format("<{0}><![CDATA[{1}]]></{0}>", item.Key, item.Value));
                            }
                            sb.Append("</pushHtml>");
                            File.WriteAllText(AppConfig.FilePushAds, sb.ToString(), Encoding.UTF8);
                        }
                    }));
                }
                else
                {
                    // Emptying the file makes a later reload fail to parse, and the catch in
                    // changePuthMutiLangContent turns that into a hidden browser.
                    File.WriteAllText(AppConfig.FilePushAds, "", Encoding.UTF8);
					if (_pushContentWebbrowser != null)
						_pushContentWebbrowser.Invoke(new EventHandler(delegate { _pushContentWebbrowser.Visible = false; }));
                }
				// Only manual checks report the outcome to the user, and automatic checks stay
				// silent; both branches invoke on _control, which startCheck has to have set.
				if(!AutoUpdater.IsAutoCheck && args.IsUpdateAvailable == false)
                {
					_control.Invoke(new EventHandler(delegate
					{
						Msgbox.info(Lang.updateLatestVersion, "");
					}));
                }
            }
            else
            {
				if (!AutoUpdater.IsAutoCheck)
				{
					_control.Invoke(new EventHandler(delegate
					{
						Msgbox.error("There is a problem reaching update server please check your internet connection and try again later.", "");
					}));
				}
			}
		}

		/// <summary>
		/// Reads the cached XML and picks the child whose name matches the language code, ignoring
		/// case (the last match wins), falling back to "en" when there is none or it is empty. It
		/// applies a positive height attribute and hides the browser when no content remains; any
		/// failure, including an empty file or a non-numeric height, also hides it.
		/// </summary>
		private static void changePuthMutiLangContent()
        {
			if (_pushContentWebbrowser != null)
            {
                if (File.Exists(AppConfig.FilePushAds))
                {
                    //加载推送的提醒内容
                    try
                    {
                        string content = "";
                        string currentLanguageCode = Lang.getLangCode(AppConfig.AppLanguage);
                        XmlDocument xmlContent = new XmlDocument();
                        xmlContent.XmlResolver = null;
                        xmlContent.Load(AppConfig.FilePushAds);
                        var root = xmlContent.SelectSingleNode("/pushHtml");
                        var xnl = root.ChildNodes;
                        var height = 0;
                        if (root.Attributes["height"] != null)
                            height = int.Parse(root.Attributes["height"].Value);
                        foreach (XmlNode xn in xnl)
                        {
                            if (currentLanguageCode.ToLower() == xn.Name.ToLower())
                            {
                                content = xn.InnerText;
                            }
                        }
                        if (content == null || content == "")
                        {
                            currentLanguageCode = "en";
                            foreach (XmlNode xn in xnl)
                            {
                                if (currentLanguageCode.ToLower() == xn.Name.ToLower())
                                {
                                    content = xn.InnerText;
                                }
                            }
                        }
                        if (height > 0) _pushContentWebbrowser.Height = height;
                        _pushContentWebbrowser.DocumentText = content;
                        _pushContentWebbrowser.Visible = content != null && content != "";
                    }
                    catch { _pushContentWebbrowser.Visible = false; }
                }
            }
        }

		/// <summary>
		/// Stores the control even when a check is already running, so a later result message uses
		/// the newest caller; ignorRemindLater is passed straight to AutoUpdater.Start.
		/// </summary>
		public static void startCheck(bool isAutoCheck, Control control, bool ignorRemindLater = true)
		{
			_control = control;
			if (!AutoUpdater.IsChecking)
			{
				AutoUpdater.IsAutoCheck = isAutoCheck;
				AutoUpdater.Start(ignorRemindLater);
			}
		}
	}
}
