/*
 * Completes a password reset with the token, the encrypted user id, a security question id and
 * answer, and the new password.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class ResetPasswordNewPasswordRequest
    {
        public string EncryptedUserId { get; set; }

        public string PasswordResetToken { get; set; }

        public int SecurityQuestionId { get; set; }

        public string SecurityQuestionAnswer { get; set; }

        public string NewPassword { get; set; }
    }
}
