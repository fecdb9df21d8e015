/*
 * Carries a single user name to check against existing accounts.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UserNameExistsRequest
    {
        public string UserName { get; set; }
    }
}
