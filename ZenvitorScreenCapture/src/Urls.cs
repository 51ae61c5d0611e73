/*
 * Supplies the web addresses the capture app opens for help, purchase, updates and related
 * products. Most properties check AppConfig.AppType first and AppConfig.AppLanguage second. After
 * those checks they fall back to the localized App.CommInfo values, and to App.CommInfoEnglish
 * where a localized value is empty. The checks run in a fixed order on every read, so a partner
 * build type wins over any language rule. Links to related products come from ProductHelper, and
 * nothing is cached.
 */
using Zenvitor.CommUtilities.Native;
using System;

namespace Zenvitor.ScreenCapture
{
    public static class Urls
    {
        public static string HomePage
        {
            get
            {
                // The "ging" build shows the partner page only when the language is also Japanese.
                // Any other language under that build uses the product URL.
                if (AppConfig.AppType == "ging" && AppConfig.AppLanguage == "Japanese")
                {
                    return "http://jp-partner.example/product/useful/toreru.html";
                }

                return App.CommInfo.ProductUrl;
            }
        }

        /// <summary>
        /// The update appcast the updater reads; the ZENVITOR_APPCAST setting names it, and none is
        /// read without it.
        /// </summary>
        public static string Update
        {
            get { return Environment.GetEnvironmentVariable("ZENVITOR_APPCAST") ?? ""; }
        }

        /// <summary>
        /// The vendor cloud's site, without the closing slash.
        /// </summary>
        public static string ShowMore
        {
            get { return RecCloud.CommInfo.ProductUrl.TrimEnd('/'); }
        }

        public static string Purchase
        {
            get
            {
                if (AppConfig.AppType == "ging")
                {
                    return "http://shop.jp-store.example/service/servlet/NCart.Add?ITEM_NO=SR384820";
                }
                if (AppConfig.AppType == "welvinor100")
                {
                    return "https://store.reseller.example/a/vendor/screen-capture-pro";
                }

                // The two fixed store links above return without version data. Builds whose type
                // starts with "ads-bd" share one store page, and all other builds use the
                // localized StoreUrl.
                string url;
                if (AppConfig.AppType.StartsWith("ads-bd"))
                {
                    url = "https://www.vendor-cn.example/new-install-screen-capture";
                }
                else
                {
                    url = App.CommInfo.StoreUrl;
                }


                if (string.IsNullOrEmpty(AppConfig.AppType))
                {
                    return string.Format("{0}?v={1}", url, App.ShortVersion);
                }

                return string.Format("{0}?{1}&v={2}", url, AppConfig.AppType, App.ShortVersion);

            }
        }

        public static string Support
        {
            get
            {
                // The partner build check comes before the language check, so a "ging" build set
                // to ChineseSimplified still gets the partner contact page.
                if (AppConfig.AppType == "ging")
                {
                    return "http://jp-partner.example/contact.html";
                }
                if (AppConfig.AppLanguage == "ChineseSimplified")
                {
                    return "https://www.vendor-cn.example/support/product/screen-capture-pro-support-47";
                }

                return App.CommInfo.SupportUrl;
            }
        }

        public static string Forum
        {
            get
            {
                // Under "ging" the forum link reuses HomePage, whose result depends on whether the
                // language is Japanese.
                if (AppConfig.AppType == "ging")
                {
                    return HomePage;
                }

                string url = App.CommInfo.ForumUrl;

                // An empty localized forum address falls back to the English one. UserGuide
                // applies the same rule to FAQUrl.
                if (string.IsNullOrEmpty(url))
                {
                    return App.CommInfoEnglish.ForumUrl;
                }

                return url;
            }
        }

        public static string UserGuide
        {
            get
            {
                if (AppConfig.AppType == "ging")
                {
                    return HomePage;
                }

                string url = App.CommInfo.FAQUrl;

                if (string.IsNullOrEmpty(url))
                {
                    return App.CommInfoEnglish.FAQUrl;
                }

                return url;
            }
        }

        public static string VideoConverterStudio
        {
            get
            {
                // Each related product property returns, unchanged, the address ProductHelper
                // gives for its product ID. The exception is LightPdfOcr, which adds a path.
                return ProductHelper.GetProductUrl(CommUtilities.Native.Common.enumProductID.SDP);
            }
        }

        public static string StreamingAudioRecorder
        {
            get
            {
                return ProductHelper.GetProductUrl(CommUtilities.Native.Common.enumProductID.SARP);
            }
        }

        public static string VideoEditor
        {
            get
            {
                return ProductHelper.GetProductUrl(CommUtilities.Native.Common.enumProductID.VEP);
            }
        }

        public static string ApowerREC
        {
            get
            {
                return ProductHelper.GetProductUrl(CommUtilities.Native.Common.enumProductID.APOWERREC);
            }
        }

        public static string ApowerMirror
        {
            get
            {
                return ProductHelper.GetProductUrl(CommUtilities.Native.Common.enumProductID.APOWERMIRROR);
            }
        }

        public static string LightPdfOcr
        {
            get
            {
                string url = ProductHelper.GetProductUrl(CommUtilities.Native.Common.enumProductID.LPO);

                if (url.EndsWith("/"))
                {
                    url = url + "ocr";
                }
                else
                {
                    url = url + "/ocr";
                }

                return url;
            }
        }


        public static string PicWish
        {
            get
            {
                // Switches on the full language name, unlike ScreenshotDotNet, which uses the
                // short code. Both Portuguese variants share one page, ChineseSimplified goes to a
                // separate host, and any other language gets the root site.
                switch (AppConfig.AppLanguage)
                {
                    case "ChineseSimplified":
                        return "https://cn.imagetools.example";
                    case "ChineseTraditional":
                        return "https://imagetools.example/tw";
                    case "French":
                        return "https://imagetools.example/fr";
                    case "German":
                        return "https://imagetools.example/de";
                    case "Japanese":
                        return "https://imagetools.example/jp";
                    case "Portuguese":
                    case "PortugueseBrazil":
                        return "https://imagetools.example/pt";
                    case "Spanish":
                        return "https://imagetools.example/es";

                    default:
                        return "https://imagetools.example";
                }
            }
        }
    }
}
