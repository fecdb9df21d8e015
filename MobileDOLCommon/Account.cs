/*
 * Sign-in and account data: the login and its settings, identity providers, security questions,
 * account-creation options, the patient's plan and the core-services check.
 */
using System;

namespace Mobile.DOL.Common
{
    public class Login
    {
        public string UserName { get; set; }

        public string EmailAddress { get; set; }

        public DateTime? LastLoginDate { get; set; }

        public bool MustChangePassword { get; set; }
    }

    public class LoginSettings
    {
    }

    public class DoctorLoginSettings
    {
    }

    public class IdentityProvider
    {
        public string Name { get; set; }

        public string AuthorizeUrl { get; set; }

        public string TokenApiUrl { get; set; }

        public string ClientId { get; set; }
    }

    public class SecurityQuestion
    {
        public int SecurityQuestionId { get; set; }

        public string Question { get; set; }
    }

    public class UserSecurityQuestion
    {
        public int SecurityQuestionId { get; set; }

        public string Question { get; set; }

        public string Answer { get; set; }
    }

    public class CreateAccountSecurityQuestion
    {
        public int SecurityQuestionId { get; set; }

        public string Question { get; set; }

        public string Answer { get; set; }
    }

    public class CreateAccountSettings
    {
        public int MinimumAge { get; set; }

        public int RequiredSecurityQuestionCount { get; set; }
    }

    public class PasswordRequirements
    {
        public string Expression { get; set; }

        public string Message { get; set; }
    }

    public class UserNameValidation
    {
        public bool IsValid { get; set; }

        public string Message { get; set; }
    }

    public class PlanInfo
    {
        public long PlanId { get; set; }

        public string PlanName { get; set; }

        public string EmployerName { get; set; }

        public decimal? Copay { get; set; }

        public string SupportPhoneNumber { get; set; }
    }

    public class DorvoraCoreServices
    {
        public bool HasCoreServices { get; set; }

        public string EncryptedRSAString { get; set; }
    }
}
