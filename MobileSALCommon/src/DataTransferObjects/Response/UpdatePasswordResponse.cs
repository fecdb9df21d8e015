/*
 * Adds one boolean, PasswordWasUpdate, that stays false unless the payload sets it.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class UpdatePasswordResponse : ServiceResponse
    {
        public bool PasswordWasUpdate { get; set; }
    }
}
