/*
 * Answers licensing questions for the rest of the program: trial expiry and activation come from
 * Account, while app-type checks read AppConfig.AppType. Register checks an e-mail and licence
 * code in a fixed order, returning false for code-only builds, empty or public vendor addresses,
 * and the promo address outside the gotd build. Helper checks classify vendor e-mail addresses,
 * and a private reader takes a gotd build's e-mail and code from a Base64 value in the current
 * user's registry.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.ScreenCapture
{
    // 统一库Register
    static class RegisterMgr
    {
        /// <summary>
        /// Shared logger for the class; only the registry reader writes to it.
        /// </summary>
        static log4net.ILog log = log4net.LogManager.GetLogger(typeof(RegisterMgr));

        public const string GING = "ging";

        /// <summary>
        /// Length of the trial in days; the trial reminder shows before every capture while the days
        /// left are at most this many.
        /// </summary>
        public const int MaxTrialDays = 30;

        public static bool HasTrialLimited { get { return Account.IsExpired; } }

        public static bool IsRegistered { get { return Account.IsActived; } }

        /// <summary>
        /// The registered e-mail is shown unless the build registers with a licence code alone.
        /// </summary>
        public static bool RegisterUserShowOnUI { get { return !OnlyLicenseCode; } }
        /// <summary>
        /// True for the ging and freesoft100 app types and for any type beginning with vol-, such
        /// as vol-edu.
        /// </summary>
        public static bool OnlyLicenseCode { get { return (AppConfig.AppType == GING || AppConfig.AppType == "freesoft100" || AppConfig.AppType.StartsWith("vol-")); } }

        // 初始化注册
        public static void Initialize()
        {

        }

        /// <summary>
        /// 注册
        /// </summary>
        public static bool Register(string emailAddress, string licenseCode) { 
            // Checks run in order: a missing code, a code-only build, a missing e-mail, then
            // public vendor addresses, each returning false before the next is tried.
            if (string.IsNullOrEmpty(licenseCode))
            {
                return false;
            }

            if (OnlyLicenseCode)
            {
                return false;
            }

            if (string.IsNullOrEmpty(emailAddress))
            {
                return false;
            }

            if (IsPublicLicense(emailAddress))
            {
                return false;
            }

            // The promo address gets past this point only in the gotd build.
            if (AppConfig.AppType != "gotd" && emailAddress == "promo@vendor.example")
            {
                return false;
            }
            
            bool bOk = false;

            return bOk;
        }

        public static bool NeedSvrVerifyWhenRegisteration {
            get {
                // True only for the windeal and downhr app types; the comparisons are exact and
                // case-sensitive.
                return (AppConfig.AppType == "windeal" || AppConfig.AppType == "downhr");
            }
        }

        public static string GetRegisteredEmail()
        {
            return "";
        }

        public static int GetTrialDaysLeft()
        {
            return 0;        
        }

        public static bool IsSecretEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return false;
            }
            
            if (email.StartsWith("public") && email.EndsWith("@vendor.example"))
            {
                return true;
            }

            if (email == "promo@vendor.example")
            {
                return true;
            }
            

            return false;
        }

        // Shows a warning to the user about a trial expiration.
        public static bool WarnTrial(Form caller)
        {
            bool bUseServer = Account.UseAccount;

            // Shows the limit notice through Account, then returns true.
            Account.DisplayLimited();
            return true;
        }

        #region betw ..
        private static bool IsPublicLicense(string email)
        {
            return (!string.IsNullOrEmpty(email) && email.StartsWith("public", StringComparison.OrdinalIgnoreCase) && email.EndsWith("@vendor.example", StringComparison.OrdinalIgnoreCase));
        }

        private static bool ReadGotdRegisterInfo(out string email, out string code)
        {
            // Both outs are set to empty first, so every false return leaves them empty; only the
            // gotd app type reads further.
            email = code = "";
            if (AppConfig.AppType != "gotd")
            {
                return false;
            }
            try
            {
                // Registry.GetValue needs the full path including the hive name and returns null
                // when the key or the value is absent.
                string subkey = @"HKEY_CURRENT_USER\Software\Zenvitor\Zenvitor Screen CapturePro";
                object regValueObject = Microsoft.Win32.Registry.GetValue(subkey, "license", null);
                if (regValueObject == null)
                {
                    log.Error("Failed to get register info1, gotd.");
                    return false;
                }
                string str = regValueObject as string;
                if (string.IsNullOrEmpty(str))
                {
                    log.Error("Failed to get register info1, gotd.");
                    return false;
                }

                string strDec = Zenvitor.Utils.Base64.Decoder(str);
                // The decoded text must be email#code with both parts non-empty, so a # at index 0
                // or at the end fails. Example: name#K1 gives email name and code K1; only the
                // first # splits, so any later # stays in the code.
                int nIdx = strDec.IndexOf('#');
                if (nIdx == -1 || nIdx == 0 || nIdx == strDec.Length - 1)
                {
                    log.Error("Failed to get register info2, gotd.");
                    return false;
                }
                email = strDec.Substring(0, nIdx);
                code = strDec.Substring(nIdx + 1);

                return true;
            }
            catch (Exception ex)
            {
                // A failed registry read or decode ends here and the method returns false.
                log.Error("Failed to get gotd register info, " + ex.Message);
            }
            return false;
        }
        #endregion
    }
}
