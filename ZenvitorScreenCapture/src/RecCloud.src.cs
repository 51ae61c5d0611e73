/*
 * Builds the web addresses and display name for the RecCloud service from product information that
 * ProductService looks up with a fixed product id and the app language. The product page URL is
 * made to end in a slash before page paths are appended, and store links get apptype and version
 * query parameters. AddIdToMangeUrl copies an id from a shared video URL into the management link.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.CommUtilities.Native.Common;

namespace Zenvitor.ScreenCapture
{
    public static class RecCloud 
    {
        #region const
        /// <summary>
        /// Not cached: every read of CommInfo, and so of Upload, Manage and PurchaseWithLogin,
        /// calls ProductService again.
        /// </summary>
        public static Product CommInfo { get { return ProductService.GetProductInfo(293, AppConfig.AppLanguage, "", "", true); } }
        public static string Upload { get { return ProductPageWidthSlash + "user"; } }
        public static string Manage { get { return ProductPageWidthSlash + "user"; } }

        public static string Name
        {
            get
            {
                // The Simplified Chinese UI uses the local brand name; every other language gets
                // RecCloud.
                if (AppConfig.AppLanguage == "ChineseSimplified")
                {
                    return "录咖";
                }
                else
                    return "RecCloud";
            }
        }

        #endregion

        #region property - sees

        public static string PurchaseWithLogin { get { return AddVersionAppType(CommInfo.StoreUrl); } }

        #endregion

        /// <summary>
        /// Takes exactly the 7 characters after the first u/ in videoUrl, e.g. .../u/Ab3dE9xZ gives
        /// uniqid=Ab3dE9x. If fewer than 7 remain, or videoUrl is null, the exception is swallowed
        /// and the plain Manage URL is returned.
        /// </summary>
        public static string AddIdToMangeUrl(string videoUrl)
        {
            string ret = Manage;
            try
            {
                int nStart = videoUrl.IndexOf("u/");
                if (nStart >= 0 && nStart + 2 < videoUrl.Length)
                {
                    string str = videoUrl.Substring(nStart + 2, 7);
                    if (!string.IsNullOrEmpty(str))
                    {
                        if (ret.Contains('?'))
                        {
                            ret += string.Format("&uniqid={0}", str);
                        }
                        else
                        {
                            ret += string.Format("?uniqid={0}", str);
                        }
                    }
                }
            }
            catch { }

            return ret;

        }

        /// <summary>
        /// Joins with &amp; when the URL already has a query and with ? otherwise; a null or empty
        /// URL comes back unchanged, so no bare query string is produced.
        /// </summary>
        private static string AddVersionAppType(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            string appType = "screen-recorder-pro";
            if (str.Contains("?"))
            {
                return string.Format("{0}&apptype={1}&v={2}", str, appType, App.ShortVersion);
            }
            else
            {
                return string.Format("{0}?apptype={1}&v={2}", str, appType, App.ShortVersion);
            }
        }

        /// <summary>
        /// When ProductUrl is empty this yields an empty string, so Upload and Manage become just
        /// user.
        /// </summary>
        private static string ProductPageWidthSlash
        {
            get
            {
                string ret = CommInfo.ProductUrl;
                if (string.IsNullOrEmpty(ret))
                {
                    return "";
                }
                if (!ret.EndsWith("/"))
                {
                    ret += "/";
                }
                return ret;
            }
        }
    }
}
