// Stand-in for the maker's language library (Zenvitor.CommUtilities.Native Lang/LangInfo and the older Zenvitor.ScreenCaptureLanguage Lang): reads the language files <Name>.ini of the exe's Lang folder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Zenvitor.CommUtilities.Native
{
    /// <summary>One language file: its [Info] header and its [Strings].</summary>
    public class LangInfo
    {
        public string LanguageName { get; internal set; }
        public string DisplayName { get; internal set; }
        public string Code { get; internal set; }
        internal Dictionary<string, string> Strings = new Dictionary<string, string>(StringComparer.Ordinal);
    }

    public static class Lang
    {
        private static LangInfo current, english;

        /// <summary>The languages found by Init, by file name; null before Init.</summary>
        public static LangInfo[] LangInfos { get; private set; }

        internal static event Action Changed = delegate { };

        /// <summary>Reads every *.ini in dir. English (else the first file) is current until CurrentLanguageName is set.</summary>
        public static void Init(string dir)
        {
            List<LangInfo> infos = new List<LangInfo>();
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir, "*.ini").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    infos.Add(Read(file));
                }
            }
            LangInfos = infos.ToArray();
            english = Find("English");
            current = english ?? infos.FirstOrDefault();
        }

        /// <summary>Setting an unknown name keeps the current language; a change raises the change events.</summary>
        public static string CurrentLanguageName
        {
            get { return current == null ? null : current.LanguageName; }
            set
            {
                LangInfo info = Find(value);
                if (info != null && info != current)
                {
                    current = info;
                    Changed();
                }
            }
        }

        public static string Get(string key)
        {
            return Get(key, true, true);
        }

        /// <summary>
        /// The text of key in the current language, else in English. replaceNewLine turns the file's
        /// [#NewLine#] marks into line breaks; markMissing gives #key# for a key no file holds (else "").
        /// </summary>
        public static string Get(string key, bool replaceNewLine, bool markMissing)
        {
            string text;
            if ((current == null || !current.Strings.TryGetValue(key, out text)) &&
                (english == null || !english.Strings.TryGetValue(key, out text)))
            {
                return markMissing ? "#" + key + "#" : "";
            }
            return replaceNewLine ? text.Replace("[#NewLine#]", "\n") : text;
        }

        /// <summary>The Code of the named language ("en" when none is known).</summary>
        public static string GetLangCode(string languageName)
        {
            LangInfo info = Find(languageName);
            return info == null || string.IsNullOrEmpty(info.Code) ? "en" : info.Code;
        }

        private static LangInfo Find(string languageName)
        {
            return LangInfos == null ? null : LangInfos.FirstOrDefault(i => i.LanguageName == languageName);
        }

        /// <summary>[Info] holds LanguageName, DisplayName and Code; [Strings] holds key=value lines. ';' starts a comment line.</summary>
        private static LangInfo Read(string file)
        {
            LangInfo info = new LangInfo { LanguageName = Path.GetFileNameWithoutExtension(file) };
            string section = "";
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2);
                else if (line.Length == 0 || line.StartsWith(";") || eq <= 0)
                    continue;
                else if (section == "Strings")
                    info.Strings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                else if (section == "Info")
                {
                    string name = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                    if (name == "LanguageName") info.LanguageName = value;
                    else if (name == "DisplayName") info.DisplayName = value;
                    else if (name == "Code") info.Code = value;
                }
            }
            info.DisplayName = info.DisplayName ?? info.LanguageName;
            return info;
        }
    }
}

namespace Zenvitor.ScreenCaptureLanguage
{
    using N = Zenvitor.CommUtilities.Native;

    /// <summary>The older API: one property per key, reading the key of its own name.</summary>
    public static class Lang
    {
        public delegate void LanguageChangedEventHandler();
        public static event LanguageChangedEventHandler LanguageChanged;
        public static event LanguageChangedEventHandler OnLanguageChanged;

        static Lang()
        {
            N.Lang.Changed += () =>
            {
                if (LanguageChanged != null) LanguageChanged();
                if (OnLanguageChanged != null) OnLanguageChanged();
            };
        }

        public static void ChangeLanguage(string languageName) { N.Lang.CurrentLanguageName = languageName; }
        public static string getLangCode(string languageName) { return N.Lang.GetLangCode(languageName); }

        public static string RecordPause { get { return N.Lang.Get(nameof(RecordPause)); } }
        public static string RecordResume { get { return N.Lang.Get(nameof(RecordResume)); } }
        public static string RecordStop { get { return N.Lang.Get(nameof(RecordStop)); } }
        public static string RecordVolume { get { return N.Lang.Get(nameof(RecordVolume)); } }
        public static string RecordWebCamera { get { return N.Lang.Get(nameof(RecordWebCamera)); } }
        public static string SaveAllAllImages { get { return N.Lang.Get(nameof(SaveAllAllImages)); } }
        public static string SaveAllFileFormat { get { return N.Lang.Get(nameof(SaveAllFileFormat)); } }
        public static string SaveAllSaveToDirectory { get { return N.Lang.Get(nameof(SaveAllSaveToDirectory)); } }
        public static string SaveAllTitle { get { return N.Lang.Get(nameof(SaveAllTitle)); } }
        public static string SaveAllUnSaveImages { get { return N.Lang.Get(nameof(SaveAllUnSaveImages)); } }
        public static string btnCancel { get { return N.Lang.Get(nameof(btnCancel)); } }
        public static string btnEdit { get { return N.Lang.Get(nameof(btnEdit)); } }
        public static string btnOK { get { return N.Lang.Get(nameof(btnOK)); } }
        public static string btnShare { get { return N.Lang.Get(nameof(btnShare)); } }
        public static string commAbout { get { return N.Lang.Get(nameof(commAbout)); } }
        public static string commCaptureFreeHandTip { get { return N.Lang.Get(nameof(commCaptureFreeHandTip)); } }
        public static string commForum { get { return N.Lang.Get(nameof(commForum)); } }
        public static string commHelp { get { return N.Lang.Get(nameof(commHelp)); } }
        public static string commLanguage { get { return N.Lang.Get(nameof(commLanguage)); } }
        public static string commOnlineSupport { get { return N.Lang.Get(nameof(commOnlineSupport)); } }
        public static string commOptions { get { return N.Lang.Get(nameof(commOptions)); } }
        public static string commScreenshotCopiedTips { get { return N.Lang.Get(nameof(commScreenshotCopiedTips)); } }
        public static string commScreenshotSavedTips { get { return N.Lang.Get(nameof(commScreenshotSavedTips)); } }
        public static string commTools { get { return N.Lang.Get(nameof(commTools)); } }
        public static string commUpdates { get { return N.Lang.Get(nameof(commUpdates)); } }
        public static string editorArrow { get { return N.Lang.Get(nameof(editorArrow)); } }
        public static string editorClear { get { return N.Lang.Get(nameof(editorClear)); } }
        public static string editorEllipse { get { return N.Lang.Get(nameof(editorEllipse)); } }
        public static string editorHighLight { get { return N.Lang.Get(nameof(editorHighLight)); } }
        public static string editorLine { get { return N.Lang.Get(nameof(editorLine)); } }
        public static string editorLineMedium { get { return N.Lang.Get(nameof(editorLineMedium)); } }
        public static string editorLineThick { get { return N.Lang.Get(nameof(editorLineThick)); } }
        public static string editorLineThin { get { return N.Lang.Get(nameof(editorLineThin)); } }
        public static string editorPencil { get { return N.Lang.Get(nameof(editorPencil)); } }
        public static string editorRectangle { get { return N.Lang.Get(nameof(editorRectangle)); } }
        public static string editorText { get { return N.Lang.Get(nameof(editorText)); } }
        public static string editorUndo { get { return N.Lang.Get(nameof(editorUndo)); } }
        public static string regRegistredFor { get { return N.Lang.Get(nameof(regRegistredFor)); } }
        public static string regTrialVersion { get { return N.Lang.Get(nameof(regTrialVersion)); } }
        public static string updateLatestVersion { get { return N.Lang.Get(nameof(updateLatestVersion)); } }
    }

    /// <summary>The languages as the older language menu lists them (FileSafeName is the LanguageName).</summary>
    public class LanguageInfo
    {
        public string DisplayName { get; private set; }
        public string FileSafeName { get; private set; }
        public Image Image { get; private set; }

        public static LanguageInfo[] Languages
        {
            get
            {
                return N.Lang.LangInfos == null ? null : N.Lang.LangInfos
                    .Select(i => new LanguageInfo { DisplayName = i.DisplayName, FileSafeName = i.LanguageName }).ToArray();
            }
        }
    }
}
