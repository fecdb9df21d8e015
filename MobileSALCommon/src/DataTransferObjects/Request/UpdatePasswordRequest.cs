/*
 * Nests the old, new and confirm passwords in a PasswordUpdate object inside
 * UpdatePasswordRequest, so they serialize one level deep.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class PasswordUpdate
    {
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
        public string ConfirmPassword { get; set; }
    }

    public class UpdatePasswordRequest
    {
        public PasswordUpdate PasswordUpdate { get; set; }
    }
}
