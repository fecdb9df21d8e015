/*
 * Holds the result of a reset-password lookup and turns its four flags into one user-facing
 * message through Validate, which reads localized strings from the Android application context and
 * formats the support phone number into two of them.
 */
using Mobile.DOL.Common;
using Mobile.Util.Common.Localization;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class ResetPasswordInfoResponse : ServiceResponse
    {
        public string EncryptedUserId { get; set; }

        public bool IsMissingSecurityQuestions { get; set; }

        public bool IsResetTokenExpired { get; set; }

        public bool IsResetTokenInvalid { get; set; }

        public bool IsUserIdInvalid { get; set; }

        public string PasswordResetToken { get; set; }

        public List<SecurityQuestion> SecurityQuestions { get; set; }

        /// <summary>
        /// Checks flags in a fixed order and returns the first match, so with IsResetTokenExpired
        /// and IsUserIdInvalid both true the expired-token message wins, and a missing-questions
        /// flag beats both.
        /// </summary>
        public string Validate(string supportPhoneNumber)
        {
            if (this.IsMissingSecurityQuestions)
            {
                return string.Format(Localize.PlaceHolderResetPasswordMissingSecurityQuestions.t(global::Android.App.Application.Context.ApplicationContext), supportPhoneNumber);
            }

            if (this.IsResetTokenExpired)
            {
                return Localize.PlaceHolderResetPasswordTokenExpired.t(global::Android.App.Application.Context.ApplicationContext);
            }

            if (this.IsResetTokenInvalid || this.IsUserIdInvalid)
            {
                return string.Format(Localize.PlaceHolderResetPasswordVerifyUserFailed.t(global::Android.App.Application.Context.ApplicationContext), supportPhoneNumber);
            }

            // Null means none of the four flags is set.
            return null;
        }
    }
}
