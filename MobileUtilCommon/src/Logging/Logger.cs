/*
 * Gives the app one shared logger, reached through Instance, plus fixed string names for screen
 * views, user events and errors, so callers always log under the same text. Instance creates the
 * single Logger lazily under a lock, and the private constructor makes this the only way to get
 * one. Debug, Info, Warn and both Error overloads forward to the private Log with their level.
 * Only the exception overload of Error passes an exception; the message and format arguments are
 * passed through unchanged. The name fields are readonly statics, so they are set once when the
 * type initializes and cannot be reassigned.
 */
using System;
 
namespace Mobile.Util.Common.Logging
{
    public class Logger : ILogger
    {
        /// <summary>
        /// Screen-view names, one per screen. Callers pass these fields instead of literal strings,
        /// so a screen is logged under the same text everywhere.
        /// </summary>
        public static readonly string PageViewSplash                    = "PageViewSplash";
        public static readonly string PageViewWelcome                   = "PageViewWelcome";
        public static readonly string PageViewLogin                     = "PageViewLogin";
        public static readonly string PageViewResetPassword             = "PageViewResetPassword";
        public static readonly string PageViewHome                      = "PageViewHome";
        public static readonly string PageViewEvisitLocation            = "PageViewEvisitLocation";
        public static readonly string PageViewEvisitWhoWhy              = "PageViewEvisitWhoWhy";
        public static readonly string PageViewEvisitPatientFile         = "PageViewEvisitPatientFile";
        public static readonly string PageViewEvisitPharmacy            = "PageViewEvisitPharmacy";
        public static readonly string PageViewEvisitPayment             = "PageViewEvisitPayment";
        public static readonly string PageViewEvisitWaitingRoom         = "PageViewEvisitWaitingRoom";
        public static readonly string PageViewEvisitExamRoom            = "PageViewEvisitExamRoom";
        public static readonly string PageViewPharmacySearch            = "PageViewPharmacySearch";
        public static readonly string PageViewPharmacySearchResults     = "PageViewPharmacySearchResults";
        public static readonly string PageViewPharmacyMapSearchResults  = "PageViewPharmacyMapSearchResults";
        public static readonly string PageViewDischarge                 = "PageViewDischarge";
        public static readonly string PageViewDischargeInsructions      = "PageViewDischargeInstructions";
        public static readonly string PageViewDischargePharmacy         = "PageViewDischargePharmacy";
        public static readonly string PageViewDischargePrescriptions    = "PageViewDischargePrescriptions";
        public static readonly string PageViewReleaseNote               = "PageViewDischargeReleaseNote";
        public static readonly string PageViewReceipt                   = "PageViewDischargeReceipt";
        public static readonly string PageViewRecentVisits              = "PageViewRecentVisits";
        public static readonly string PageViewContactInfo               = "PageViewContactInfo";
        public static readonly string PageViewMedicalInfo               = "PageViewMedicalInfo";
        public static readonly string PageViewRegister                  = "PageViewRegister";
        public static readonly string PageViewCreateAccount             = "PageViewCreateAccount";
        public static readonly string PageViewSecurityQuestions         = "PageViewSecurityQuestions";
        public static readonly string PageViewDependents                = "PageViewDependents";
        public static readonly string PageViewAddDependent              = "PageViewAddDependent";
        public static readonly string PageViewConditionsWeTreat         = "PageViewConditionsWeTreat";
        public static readonly string PageViewUpdatePassword            = "PageViewUpdatePassword";
        public static readonly string PageViewPaymentOptions            = "PageViewPaymentOptions";
        public static readonly string PageViewPaymentOptionDetails      = "PageViewPaymentOptionDetails";
        public static readonly string PageSelectVisit                   = "PageSelectVisit";
        public static readonly string PageViewPasswordReset             = "PageViewPasswordReset";
        public static readonly string EventPasswordResetRequest         = "EventPasswordResetRequest";

        // EVENTS
        public static readonly string EventLogin                     = "EventLogin";
        public static readonly string EventPatientVisitInitiate      = "EventPatientVisitInitiate";
        public static readonly string EventPatientVisitStart         = "EventPatientVisitStart";
        public static readonly string EventPatientVisitEnterWaitingRoom = "EventPatientVisitEnterWaitingRoom";
        public static readonly string EventPatientDetailsMedicalInfo = "EventPatientDetailsMedicalInfo";
        public static readonly string EventPatientDetailsMedicalInfoUpdate = "EventPatientDetailsMedicalInfoUpdate";
        public static readonly string EventPharmacySearch           = "EventPharmacySearch";
        public static readonly string EventPharmacyAdd              = "EventPharmacyAdd";
        public static readonly string EventPharmacyRemoved          = "EventPharmacyRemoved";
        public static readonly string EventPharmacyUpdated          = "EventPharmacyUpdated";
        public static readonly string EventBillingAuthorization     = "EventBillingAuthorization";
        public static readonly string EventPatientVisitGetDischarge = "EventPatientVisitGetDischarge";
        public static readonly string EventPatientVisitGetReceipt   = "EventPatientVisitGetReceipt";
        public static readonly string EventPatientVisitGetVisits    = "EventPatientVisitGetVisits";
        public static readonly string EventWaitingRoomUpdatePhoneNumber = "EventWaitingRoomUpdatePhoneNumber";
        public static readonly string EventPatientContactInfo       = "EventPatientContactInfo";
        public static readonly string EventPatientLanguages         = "EventPatientLanguages";
        public static readonly string EventPatientUpdateContactInfo = "EventPatientUpdateContactInfo";
        public static readonly string EventPatientMedicalInfo       = "EventPatientMedicalInfo";
        public static readonly string EventPatientUpdateMedicalInfo = "EventPatientUpdateMedicalInfo";
        public static readonly string EventPatientVerifyEligibility = "EventPatientVerifyEligibility";
        public static readonly string EventPatientAccountRegistered = "EventPatientAccountRegistered";
        public static readonly string EventPatientUpdatedSecurityQuestions = "EventPatientUpdatedSecurityQuestions";
        public static readonly string EventEmailReleaseNote = "EventEmailReleaseNote";
        public static readonly string EventEmailReceipt     = "EventEmailReceipt";

        /// <summary>
        /// Event names for dependents, password changes and payment options. They are used in the
        /// same way as the event names above.
        /// </summary>
        public static readonly string EventGetDependentInfo = "EventGetDependentInfo";
        public static readonly string EventAddDependent     = "EventAddDependent";
        public static readonly string EventInviteDependent  = "EventInviteDependent";
        public static readonly string EventDeleteDependent  = "EventDeleteDependent";
        public static readonly string EventChangePassword   = "EventChangePassword";
        public static readonly string EventMedicalReleaseFormRequest = "EventMedicalReleaseFormRequest";
        public static readonly string EventGetPaymentOptions   = "EventGetPaymentOptions";
        public static readonly string EventDeletePaymentOption = "EventDeletePaymentOption";
        public static readonly string EventAddPaymentOption    = "EventAddPaymentOption";
        public static readonly string EventUpdatePaymentOption = "EventUpdatePaymentOption";
        public static readonly string EventPasswordResetNewPasswordRequest = "EventPasswordResetNewPasswordRequest";

        // ERRORS
        public static readonly string ErrorRemoteNotificationFailed = "ErrorRemoteNotificationFailed";

        /// <summary>
        /// This field is volatile so that a thread reading a non-null _instance outside the lock
        /// also sees a fully built Logger. It is typed as ILogger to match what Instance returns.
        /// </summary>
        private static volatile ILogger _instance;
        /// <summary>
        /// Private lock object used only by Instance, so code outside the class cannot lock on it
        /// and delay creation.
        /// </summary>
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Private, so Instance is the only source of a Logger.
        /// </summary>
        private Logger() { }

        public static ILogger Instance
        {
            get
            {
                // This first check avoids taking the lock once the instance exists, so later reads
                // cost only a volatile read.
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        // This second check runs inside the lock. If two threads both passed the
                        // first check, the one that enters second finds _instance already set and
                        // does not create another Logger.
                        if (_instance == null)
                        {
                            _instance = new Logger();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Each message-only level method passes null for the exception and its own level.
        /// paramList is forwarded as the same array, which is zero-length when the caller gives no
        /// format arguments.
        /// </summary>
        public void Debug(string message, params object[] paramList)
        {
            Log(null, LogLevel.Debug, message, paramList);
        }
        public void Info(string message, params object[] paramList)
        {
            Log(null, LogLevel.Info, message, paramList);
        }
        public void Warn(string message, params object[] paramList)
        {
            Log(null, LogLevel.Warn, message, paramList);
        }
        public void Error(string message, params object[] paramList)
        {
            Log(null, LogLevel.Error, message, paramList);
        }
        /// <summary>
        /// This is the only entry point that carries an exception. It logs at the same Error level
        /// as the message-only overload.
        /// </summary>
        public void Error(Exception exception, string message, params object[] paramList)
        {
            Log(exception, LogLevel.Error, message, paramList);
        }

        /// <summary>
        /// Every public method ends up here with a level, a message, its format arguments and an
        /// exception. The exception is null unless the exception overload of Error was called.
        /// </summary>
        private void Log(Exception exception, LogLevel level, string message, params object[] paramList)
        {
            var text = paramList != null && paramList.Length > 0 ? string.Format(message, paramList) : message;
            Console.Error.WriteLine(exception == null ? $"[{level}] {text}" : $"[{level}] {text}{Environment.NewLine}{exception}");
        }

        /// <summary>
        /// Levels are declared in order of severity, from Debug (0) to Error (3). The enum is
        /// private, so callers choose a level by calling the matching method.
        /// </summary>
        private enum LogLevel
        {
            Debug,
            Info,
            Warn,
            Error
        }
    }
}
