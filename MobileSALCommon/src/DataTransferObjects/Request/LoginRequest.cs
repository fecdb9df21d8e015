/*
 * Internal login payload with credentials, a Saml2Token and SsoLogin flag, a remember-me flag,
 * device and app details, a notification token, an IP address and a visit token.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    class LoginRequest
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public bool RememberMe { get; set; }

        public string DeviceType { get; set; }

        public string OsVersion { get; set; }

        public string AppVersion { get; set; }

        public string NotificationToken { get; set; }

        public string IpAddress { get; set; }

        public string Saml2Token { get; set; }

        public bool SsoLogin { get; set; }

        public string VisitToken { get; set; }
    }
}
