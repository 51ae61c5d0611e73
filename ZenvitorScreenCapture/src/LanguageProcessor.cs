/*
 * Manages the application's UI language and exposes guarded string lookups for it. Initilize loads
 * language packs from the "Lang" folder under the application base directory, picks the
 * configured, English or first language, and sets Lang.CurrentLanguageName. ChangeLanguage and the
 * generated menu items update AppConfig.AppLanguage, Lang and CurLangInfo together, then raise
 * LanguageChanged so listeners can reload their text. LangEx reads the LangInitialized flag that
 * Initilize sets; until then it returns placeholders instead of calling Lang.
 */
using Zenvitor.CommUtilities.Native;
using Zenvitor.ScreenCapture.Controls;
using log4net;
using System;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 语言处理
    /// </summary>
    public static class LanguageProcessor
    {
        /// <summary>
        /// 当前语言资源项
        /// </summary>
        public static LangInfo CurLangInfo { get; private set; }

        /// <summary>
        /// 加载语言资源
        /// </summary>
        public static void Initilize()
        {
            try
            {
                // Any exception from loading lands in the catch below before LangInitialized is
                // set, so LangEx keeps returning "#key#" placeholders in that case.
                Lang.Init(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang"));
                // The flag is set before the count check, so LangEx.Get delegates to Lang.Get even
                // when no language pack was found.
                LangEx.LangInitialized = true;

                if (Lang.LangInfos == null || Lang.LangInfos.Length == 0)
                {
                    log.WarnFormat("No lang info loaded.");
                    return;
                }

                // LanguageChanged is not raised here; only ChangeLanguage notifies listeners.
                CurLangInfo = CheckCurrentLanguage();
                if (CurLangInfo != null)
                {
                    Lang.CurrentLanguageName = CurLangInfo.LanguageName;
                }
                else
                {
                    log.ErrorFormat("Failed to get lang info, setting is {0}.", AppConfig.AppLanguage);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in initialize language, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="info"></param>
        public static void ChangeLanguage(LangInfo info)
        {
            // Comparison is by LanguageName, so selecting the already active language does nothing
            // and raises no event.
            if (info == null || (CurLangInfo != null && CurLangInfo.LanguageName == info.LanguageName))
            {
                return;
            }

            try
            {
                // Configuration, Lang and CurLangInfo are all updated before listeners run, so an
                // exception from a handler is logged but the switch itself stays in effect.
                AppConfig.AppLanguage = info.LanguageName;
                Lang.CurrentLanguageName = info.LanguageName;
                CurLangInfo = info;

                // 通知各个菜单重新加载
                LanguageChanged();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in changing language, {0}, {1}.", info.LanguageName, ex.Message);
            }
        }

        /// <summary>
        /// 根据名称切换语言
        /// </summary>
        /// <param name="langName"></param>
        public static void ChangeLanguage(string langName)
        {
            if (string.IsNullOrEmpty(langName))
            {
                return;
            }

            LangInfo[] langInfos = Lang.LangInfos;
            if (langInfos == null || langInfos.Length == 0)
            {
                return;
            }
            // Linear search; the first entry with an exactly equal name wins, and an unknown name
            // leaves the language unchanged.
            foreach (LangInfo langInfo in langInfos)
            {
                if (langInfo.LanguageName == langName)
                {
                    ChangeLanguage(langInfo);
                    return;
                }
            }
        }

        /// <summary>
        /// 加载语言菜单
        /// </summary>
        /// <param name="langMenu"></param>
        public static void LoadUILangItems(ToolStripMenuItem langMenu)
        {
            if (langMenu == null)
            {
                return;
            }
            // Only the child items scale their images; the parent keeps the image size it copies
            // from the checked item.
            langMenu.ImageScaling = ToolStripItemImageScaling.None;

            LangInfo[] lis = Lang.LangInfos;
            if (lis != null)
            {
                foreach (LangInfo li in lis)
                {
                    ToolStripMenuItemEx item = new ToolStripMenuItemEx();
                    item.Text = li.DisplayName;
                    item.Tag = li;
                    item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                    // The check mark follows the saved setting, which CheckCurrentLanguage
                    // rewrites to the chosen fallback during Initilize.
                    item.Checked = AppConfig.AppLanguage == li.LanguageName;
                    item.Click += OnLangMenuItemClicked;
                    if (item.Checked)
                    {
                        langMenu.Image = item.Image;
                    }
                    langMenu.DropDownItems.Add(item);
                }
            }
        }

        /// <summary>
        /// 语言菜单项的单击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnLangMenuItemClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }

            LangInfo info = item.Tag as LangInfo;
            if (info == null)
            {
                return;
            }

            AppConfig.AppLanguage = info.LanguageName;
            ChangeLanguage(info);

            // 遍历设置选项是否有选中状态
            ToolStripMenuItem langMenu = item.OwnerItem as ToolStripMenuItem;
            if (langMenu != null)
            {
                foreach (ToolStripMenuItem subItem in langMenu.DropDownItems)
                {
                    subItem.Checked = subItem == item;
                }
                langMenu.Image = item.Image;
            }
        }

        /// <summary>
        /// 获取当前的语言
        /// </summary>
        /// <returns></returns>
        private static LangInfo CheckCurrentLanguage()
        {
            // Chooses the configured language if present, otherwise the entry named "English",
            // otherwise the first entry. The configured name wins even when it comes after
            // English: with setting "Deutsch" and packs [English, Deutsch], English is remembered
            // on the first pass but Deutsch is returned on the second.
            if (Lang.LangInfos == null || Lang.LangInfos.Length == 0)
            {
                return null;
            }

            // 空值后面直接取英文
            bool isEmpty = string.IsNullOrEmpty(AppConfig.AppLanguage);

            LangInfo info = null;
            foreach (LangInfo tmp in Lang.LangInfos)
            {
                if (tmp == null)
                {
                    continue;
                }

                if (!isEmpty && tmp.LanguageName == AppConfig.AppLanguage)
                {
                    return tmp;
                }

                if (tmp.LanguageName == "English")
                {
                    info = tmp;
                }
            }

            // A fallback choice is written back to AppConfig.AppLanguage so the menu check marks
            // and later runs use it.
            if (info != null)
            {
                AppConfig.AppLanguage = info.LanguageName;
                return info;
            }
            else
            {
                // 当前语言包不支持，则设置为第一个，估计是非英文系统
                AppConfig.AppLanguage = Lang.LangInfos[0].LanguageName;
                return Lang.LangInfos[0];
            }
        }

        public delegate void LangChangedEventHandler();
        /// <summary>
        /// 语言发生变化的事件
        /// </summary>
        public static event LangChangedEventHandler LanguageChanged = ()=> { };

        /// <summary>
        /// Shared by the static methods above for warnings and errors.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(LanguageProcessor));
    }

    // 获取语言资源快捷函数
    /// <summary>
    /// 语言资源操作类
    /// </summary>
    static class LangEx
    {
        /// <summary>
        /// 语言资源包是否加载
        /// </summary>
        public static bool LangInitialized { get; set; }

        /// <summary>
        /// 语言资源条数
        /// </summary>
        public static int LangCount
        {
            get
            {
                // Before initialization the count is reported as zero instead of touching Lang.
                if (!LangInitialized)
                {
                    return 0;
                }
                return Lang.LangInfos.Length;
            }
        }

        /// <summary>
        /// 获取对应资源项的字符串
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string Get(string key)
        {
            // An empty key yields "##"; before initialization a key such as "Save" yields
            // "#Save#", which makes missing text visible on screen.
            if (string.IsNullOrEmpty(key))
            {
                return @"##";
            }
            if (!LangInitialized)
            {
                return @"#" + key + @"#";
            }
            return Lang.Get(key);
        }

        /// <summary>
        /// 获取所有语言资源项，如果不存在，则返回一个空的数组
        /// </summary>
        public static LangInfo[] LangInfos
        {
            get
            {
                // A new empty array is returned before initialization, so callers can iterate
                // without a null check.
                if (!LangInitialized)
                {
                    return new LangInfo[0];
                }

                return Lang.LangInfos;
            }
        }
    }
}
