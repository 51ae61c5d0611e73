/*
 * Exposes the Passport singleton's account state and windows through static members, with
 * _useAccount as a gate. Initialize sets the gate from the edition and, for non-free builds,
 * forwards two Passport events to this class's own static events. Until Initialize runs, the gate
 * is false, so the display methods do nothing and LeftDaysNeedBuy returns false. Properties such
 * as IsLogged, Email and UserId read Passport.Instance directly, whatever the gate says. The
 * events start with empty delegates, so raising them needs no null check.
 */
using Zenvitor.CommUtilities.Native;
using Zenvitor.CommUtilities.Native.Common;
using Zenvitor.CommUtilities.Native.Passport;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Zenvitor.ScreenCapture
{
    public static class Account
    {
        /// <summary>
        /// Stays false until Initialize runs, and is read by the display methods, LeftDaysNeedBuy
        /// and both visibility properties.
        /// </summary>
        private static bool _useAccount = false;
        private static bool _showMessage = true;
        private static ILog log = LogManager.GetLogger(typeof(Account));

        /// <summary>
        /// The handler receives only the count of new messages.
        /// </summary>
        public delegate void NewMessageEventHandler(int newMessageCount);

        /// <summary>
        /// Passport will expire.
        /// </summary>
        public static event EventHandler PassportWillExpire = delegate { };

        /// <summary>
        /// New message
        /// </summary>
        public static event NewMessageEventHandler NewMessage = delegate { };

        /// <summary>
        /// Status might changed from the passport.
        /// </summary>
        public static event EventHandler RegisterStatusMightChanged = delegate { };

        /// <summary>
        /// Init the appid and product id.
        /// </summary>
        public static void Initialize()
        {
            _useAccount = !App.IsFreeVersion;

            if (_useAccount)
            {
                // Each call attaches another pair of handlers, so calling Initialize twice would
                // raise the forwarded events twice.
                InitPassport();
            }
        }

        public static void SubscribePassportMessage()
        {

        }

        /// <summary>
        /// Visible.
        /// </summary>
        public static bool UseAccount
        {
            get { return _useAccount; }
        }

        /// <summary>
        /// Visible
        /// </summary>
        public static bool ShowAcountMessages
        {
            // True only when account mode is on and _showMessage is true.
            get { return _useAccount && _showMessage; }
        }

        public static bool IsActived
        {
            get { return Passport.Instance.IsActive; }
        }

        public static string UserId
        {
            get { return Passport.Instance.UserId; }
        }

        /// <summary>
        /// For show the purpose of message bubble.
        /// </summary>
        public static bool LeftDaysNeedBuy
        {
            get
            {
                if (!_useAccount)
                    return false;

                // Each license type has its own threshold: a Launch license with 10 RemainDays
                // gives true, and with 11 gives false; any other license type gives false.
                switch (Passport.Instance.PassportLicenseType)
                {
                    case PassportInfo.PassportLicenseType.Official:
                        return Passport.Instance.RemainDays <= 7;
                    case PassportInfo.PassportLicenseType.Launch:
                        return Passport.Instance.RemainDays <= 10;
                    case PassportInfo.PassportLicenseType.GiveAway:
                        return Passport.Instance.RemainDays <= 15;
                    default:
                        return false;
                }
            }
        }

        public static bool IsLogged
        {
            get { return Passport.Instance.IsLogin; }
        }

        public static bool IsExpired
        {
            get { return !Passport.Instance.IsActive; }
        }

        public static bool IsTrial
        {
            get { return Passport.Instance.IsActive; }
        }

        public static string Email
        {
            get { return Passport.Instance.Email; }
        }

        public static string NickName
        {
            get { return Passport.Instance.NickName; }
        }

        public static void Display(int type = 0)
        {
            if (!_useAccount)
                return;

            // RegisterStatusMightChanged is raised once ShowAccountWindow returns, with a null
            // sender, so listeners can re-read the account status.
            Passport.Instance.ShowAccountWindow(false);
            RegisterStatusMightChanged(null, EventArgs.Empty);
        }

        public static bool DisplayPurchase()
        {
            if (!_useAccount)
                return false;

            // A true return only means the window call was made; false means account mode is off.
            Passport.Instance.ShowInternalPurchaseWindow(0, "", "", true);
            return true;
        }

        public static void DisplayLimited()
        {
            if (!_useAccount)
                return;

            Passport.Instance.ShowLimitedWindow(true, null);

        }

        public static void InitLimites()
        {
            // Four localized benefit strings, Benefits1 to Benefits4 in that order; unlike the
            // display methods, this does not check _useAccount.
            List<string> strings = new List<string>{Lang.Get("Benefits1", false, false),Lang.Get("Benefits2", false, false),Lang.Get("Benefits3", false, false),Lang.Get("Benefits4", false, false)};
            Passport.Instance.InitLimited(strings);
        }

        private static void InitPassport()
        {
            // Both handlers drop the Passport sender and arguments and re-raise with a null sender
            // and EventArgs.Empty.
            Passport.Instance.OnPassportAccountWillExpire += (a, b) =>
            {
                log.Info("Passport will expire.");
                PassportWillExpire(null, EventArgs.Empty);
            };

            Passport.Instance.OnPassportActivatedStatusChanged += (sender, e) =>
            {
                RegisterStatusMightChanged(null, EventArgs.Empty);
            };
        }
    }
}
