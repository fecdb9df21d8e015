/*
 * Pairs a password reset token with the user's encrypted id.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class ResetPasswordInfoRequest
    {
        public string PasswordResetToken { get; set; }

        public string EncryptedUserId { get; set; }
    }
}
