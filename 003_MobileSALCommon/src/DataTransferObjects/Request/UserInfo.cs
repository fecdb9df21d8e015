namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    class UserInfo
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
