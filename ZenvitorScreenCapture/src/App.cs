/*
 * Supplies app-wide edition, product and naming data. IsFreeVersion is fixed from
 * AppConfig.AppType when App is first used, and it picks the product id and the common name.
 * CommInfo and the members built on it call ProductService again on every access.
 */
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Native.Common;
using System;

namespace Zenvitor.ScreenCapture
{
    public static class App
    {
        /// <summary>
        /// Account.Initialize reads this value to decide whether account mode is on.
        /// </summary>
        public static readonly bool IsFreeVersion = "screen-capture-free" == AppConfig.AppType;

        public static Product CommInfoEnglish
        {
            // The product id depends on the edition; this variant always asks for English, while
            // CommInfo uses the configured language.
            get { return ProductService.GetProductInfo(IsFreeVersion ? 46 : 47, "English", "", "", true); }
        }

        public static Product CommInfo
        {
            get { return ProductService.GetProductInfo(IsFreeVersion ? 46 : 47, AppConfig.AppLanguage, "", "", true); }
        }

        public static bool ShowRegInfo
        {
            // Depends on Account.UseAccount, so a paid build shows registration info before
            // Account.Initialize runs and hides it afterward.
            get { return AppConfig.AppType != "gotd" && !Program.StartedByUnlimited && !Account.UseAccount; }
        }

        public static string Version
        {
            get { return "V1.5.5.0 (Build 10/18/2024)"; }
        }

        public static string ShortVersion
        {
            get
            {
                return "155";
            }
        }

        public static string Name
        {
            get
            {
                // A single AppType and language pair gets a fixed name; every other case uses the
                // product info's name.
                if (AppConfig.AppType == "ging" && AppConfig.AppLanguage == "Japanese")
                    return "とれる！スクリーンPRO";

                return CommInfo.Name;
            }
        }

        public static string CommonName
        {
            get
            {
                if (!IsFreeVersion)
                {
                    return "IxroRio Pro";
                }
                return "Zenvitor Free Screen Capture";
            }
        }

        public static string ShareText
        {
            get
            {
                return CommonName;
            }
        }

        public static string Copyright
        {
            get
            {
                // Each read triggers a new ProductService lookup through CommInfo.
                return CommInfo.CopyRight;
            }
        }

        public static bool IsCHS { get { return AppConfig.AppLanguage == "ChineseSimplified"; } }
    }
}
