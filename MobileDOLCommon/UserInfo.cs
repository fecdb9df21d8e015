/*
 * The signed-in user as the login response's UserInfo carries it (UserIdEncrypted marks a good login).
 * Moved here from the SAL's Request DTOs, where it was an unused internal copy.
 */
namespace Mobile.DOL.Common
{
    public class UserInfo
    {
        public string OrganizationLogoPath { get; set; }

        public string OrganizationName { get; set; }

        public string UserFullName { get; set; }

        public long InternalUserId { get; set; }

        public string InternalUserIdEncrypted { get; set; }

        public long UserId { get; set; }

        public string UserIdEncrypted { get; set; }
    }
}
