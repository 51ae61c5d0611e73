// Stand-in for the maker's sign-in and licence service (Passport, NativeUnlimited): never logged in, never active, no days left; its windows are a plain notice.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenvitor.CommUtilities.Native.Passport
{
    public class PassportInfo
    {
        public enum PassportLicenseType
        {
            None,
            Official,
            Launch,
            GiveAway,
        }
    }

    public class Passport
    {
        public static readonly Passport Instance = new Passport();

        static IntPtr owner;
        List<string> limitedTexts = new List<string>();

        // The licence server cannot be reached here, so nobody signs in and nothing is activated.
        public bool IsLogin { get { return false; } }
        public bool IsActive { get { return false; } }
        public string Email { get { return ""; } }
        public string NickName { get { return ""; } }
        public string UserId { get { return ""; } }
        public int RemainDays { get { return 0; } }
        public PassportInfo.PassportLicenseType PassportLicenseType { get { return PassportInfo.PassportLicenseType.None; } }

        public event EventHandler OnPassportAccountWillExpire;
        public event EventHandler OnPassportActivatedStatusChanged;
        public event EventHandler OnPassportLoginedStatusChanged;

        Passport()
        {
        }

        // The window that owns the service's windows.
        public static void UIInit(IntPtr handle)
        {
            owner = handle;
        }

        public void InitLimited(List<string> texts)
        {
            limitedTexts = texts ?? new List<string>();
        }

        public void ShowAccountWindow(bool modal)
        {
            Notice("Signing in to an account is not available in this build.");
        }

        public void ShowInternalPurchaseWindow(int productId, string param1, string param2, bool modal)
        {
            Notice("Purchasing is not available in this build.");
        }

        public void ShowLimitedWindow(bool modal, object param)
        {
            Notice("This function is limited in the unregistered version.\n\n" + string.Join("\n", limitedTexts));
        }

        static void Notice(string text)
        {
            MessageBox.Show(Control.FromHandle(owner), text, CommNative.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

namespace Zenvitor.CommUtilities.Native.Unlimited
{
    // The bundle launcher (Unlimited) that can start the program with its own licence and language.
    public static class NativeUnlimited
    {
        public static bool LaunchedByUnlimited { get; private set; }
        public static string AuthorizedAppLanguage { get; private set; }

        // No bundle launcher runs here, so the program is never taken as started by it.
        public static void AuthorizeCheck()
        {
            LaunchedByUnlimited = false;
            AuthorizedAppLanguage = "";
        }
    }
}

namespace Zenvitor.CommUtilities
{
    // The tabs of the account window.
    public static class AccDisplayTabType
    {
        public const int Login = 0;
    }
}
