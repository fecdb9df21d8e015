/*
 * Holds a user name and password pair as two plain settable strings.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class AuthorizationToken
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
