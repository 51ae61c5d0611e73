// Stand-in for the maker's native common library (CommNative and its info classes): it keeps the app, product and window info the program hands it.
using System;
using System.Drawing;

namespace Zenvitor.CommUtilities.Native
{
    public class CommAppInfo
    {
        public int AppID { get; set; }
        public string Name { get; set; }
        public string LocalizedName { get; set; }
        public string AppType { get; set; }
        public string AppVersion { get; set; }
        public string Language { get; set; }
        public bool UseMutilLogin { get; set; }
    }

    public class CommProductInfo
    {
        public string HomeUrl { get; set; }
        public string ProductUrl { get; set; }
        public string ForumUrl { get; set; }
        public string FAQUrl { get; set; }
        public string SupportUrl { get; set; }
        public string StoreUrl { get; set; }
    }

    public class CommWindowInfo
    {
        public Icon Icon { get; set; }
        public IntPtr Handle { get; set; }
    }

    public static class CommNative
    {
        internal static CommAppInfo AppInfo { get; private set; }
        internal static CommProductInfo ProductInfo { get; private set; }
        internal static CommWindowInfo WindowInfo { get; private set; }

        // The name the library's own windows show in their title.
        internal static string AppName
        {
            get { return AppInfo == null ? "" : AppInfo.LocalizedName ?? AppInfo.Name ?? ""; }
        }

        // Any argument may be null (the program's builders return null on failure).
        public static void Init(CommAppInfo appInfo, CommProductInfo productInfo, CommWindowInfo windowInfo)
        {
            AppInfo = appInfo;
            ProductInfo = productInfo;
            WindowInfo = windowInfo;
        }

        public static void UpdateProductInfo(CommProductInfo productInfo, string language, string appName)
        {
            ProductInfo = productInfo;
            if (AppInfo != null)
            {
                AppInfo.Language = language;
                AppInfo.LocalizedName = appName;
            }
        }

        public static void Dispose()
        {
            AppInfo = null;
            ProductInfo = null;
            WindowInfo = null;
        }
    }
}

namespace Zenvitor.CommUtilities.NativeMethod
{
    // The form the program is asked to show.
    public enum AppReqFormState
    {
        ThreeFunc,
    }
}
