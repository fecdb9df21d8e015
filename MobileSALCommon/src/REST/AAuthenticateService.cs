using Mobile.DOL.Common;
using Mobile.DOL.Common.Constants;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mobile.SAL.Common.REST
{
	/// <summary>
	/// Authenticated service
	/// </summary>
	public abstract class AAuthenticateService: AService
	{
		/// <summary>
		/// Authorization token
		/// </summary>
		protected readonly AuthorizationToken AuthToken;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="userName">User name</param>
		/// <param name="password">User password</param>
		protected AAuthenticateService(string userName, string password)
		{
			this.AuthToken = new AuthorizationToken
			{
				UserName = userName,
				Password = password
			};
		}
	}
}
