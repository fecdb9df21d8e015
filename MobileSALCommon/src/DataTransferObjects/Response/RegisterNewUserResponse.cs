/*
 * Carries registration details on ServiceResponse: app and OS versions, device type, notification
 * token, HIPAA and terms agreement flags, eligibility information and its verified token, email,
 * user name and password, a user-exists flag, and the HIPAA and terms URLs.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class RegisterNewUserResponse : ServiceResponse
    {
        public string ApplicationVersion { get; set; }
        public bool AgreeToHipaa { get; set; }
        public bool AgreeToTermsOfUse { get; set; }
        public string DeviceType { get; set; }
        public EligibilityInformation EligibilityInformation { get; set; }
        public string EligibilityVerifiedToken { get; set; }
        public string EmailAddress { get; set; }
        public string NotificationToken { get; set; }
        public string OsVersion { get; set; }
        public string Password { get; set; }
        public bool UserExists { get; set; }
        public string UserName { get; set; }

        public string HipaaUrl { get; set; }
        public string TermsAndConditionsUrl { get; set; }
    }
}
