/*
 * The user's account on the backend: signing in, which keeps the signed-in user in User.Instance,
 * and the generic event log, written as that user.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.ServiceAccess;

namespace Mobile.BLL.Common.BusinessObjects
{
    public class UserAccount
    {
        public async Task<UserAccountResponse> LogIn(string userName, string password, string appVersion, bool ssoLogin)
        {
            var response = await new LoginService().LogIn(userName, password, appVersion, ssoLogin, null);
            if (response.Successful)
            {
                User.Instance.UserName = userName;
                User.Instance.Password = password;
            }
            return response;
        }

        public static Task<ServiceResponse> LogGenericMessage(string severity, string message, Dictionary<string, string> content)
        {
            return new EventService(User.Instance.UserName, User.Instance.Password).LogGenericEvent(severity, message, content);
        }
    }
}
