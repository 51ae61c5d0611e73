using Zenvitor.CommUtilities.Native.Common;
using log4net;
using System;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Help functions of obtaining produce information.
    /// </summary>
    public static class ProductHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(ProductHelper));

        /// <summary>
        /// Get the specified product name by the given productID.
        /// </summary>
        /// <param name="poductID">The produc ID.</param>
        /// <returns>The product name.</returns>
        public static string GetProductName(enumProductID poductID)
        {
            try
            {
                // The lookup uses the current interface language, so the name follows the user's
                // language.
                return ProductService.GetProductInfo((int)poductID, AppConfig.AppLanguage, "", "", true).Name;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in get product name: {0}, {1}.", poductID.ToString(), ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Get the official URL of specified product.
        /// </summary>
        /// <param name="poductID">The produc ID.</param>
        /// <returns>The product URL.</returns>
        public static string GetProductUrl(enumProductID poductID)
        {
            try
            {
                // This mirrors the name lookup but takes the URL from the same product
                // information.
                return ProductService.GetProductInfo((int)poductID, AppConfig.AppLanguage, "", "", true).ProductUrl;
            }
            catch (Exception ex)
            {

                log.ErrorFormat("Error in get product url: {0}, {1}.", poductID.ToString(), ex.Message);
            }
            // An empty string signals that no URL could be found, and callers should check it
            // before opening a link.
            return "";
        }
    }
}
