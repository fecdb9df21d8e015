/*
 * Keeps the shared bearer token in ServiceConfiguration fresh. Callers await RefreshTokenIfNeeded
 * on the single Instance, which checks the stored expiration. When expiry is close, it posts the
 * stored refresh token, writes the returned access token, refresh token and expiry back to
 * ServiceConfiguration, and raises OnTokenRefreshed. A one-slot semaphore lets only one
 * check-and-refresh run at a time.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Mobile.Util.Common.Logging;
using Newtonsoft.Json;
using RestSharp;

namespace Mobile.SAL.Common.ServiceAccess
{
	/// <summary>
	/// Service access for retrieving refresh tokens
	/// </summary>
	public class RefreshTokenService : AService
	{
		private static readonly object SyncRoot = new object();
		private static volatile RefreshTokenService _instance;
		/// <summary>
		/// With one slot, a second caller waits until the first has finished, then sees the updated
		/// expiration and skips its own refresh if the new token is far from expiry.
		/// </summary>
		private SemaphoreSlim _semaphore;
		public event Action OnTokenRefreshed;

		private RefreshTokenService()
		{
			_semaphore = new SemaphoreSlim(1, 1);
		}

		public static RefreshTokenService Instance
		{
			get
			{
				if (_instance == null)
				{
					lock (SyncRoot)
					{
						// This is checked again inside the lock because another thread may have
						// created the instance between the first check and taking the lock;
						// volatile makes that write visible to the unlocked check.
						if (_instance == null)
						{
							_instance = new RefreshTokenService();
						}
					}
				}

				return _instance;
			}
		}

		/// <summary>
		/// Verifies the token expires in the correct time and refreshes otherwise
		/// </summary>
		public async Task RefreshTokenIfNeeded()
		{
			await _semaphore.WaitAsync();

			try
			{
				if (!string.IsNullOrEmpty(ServiceConfiguration.BearerAuthToken) &&
					 !string.IsNullOrEmpty(ServiceConfiguration.RefreshToken))
				{
					if (ServiceConfiguration.BearerAuthTokenExpiration.HasValue)
					{
						var minutesLeft = ServiceConfiguration.BearerAuthTokenExpiration.Value.ToUniversalTime() -
						                  DateTime.UtcNow;

						// Refreshes when one minute or less remains, including an expiry already
						// passed. Expiry 12:00:30 UTC checked at 12:00:00 gives 0.5 minutes and
						// refreshes; checked at 11:58:00 it gives 2.5 and does nothing.
						if (minutesLeft.TotalMinutes <= 1)
						{
							await RefreshTokenAsync();
						}
					}
				}
			}
			finally
			{
				// The release is in finally so that an exception from the refresh does not leave
				// later callers blocked.
				_semaphore.Release();
			}
		}

		/// <summary>
		/// Refreshes the token under the cover
		/// </summary>
		private async Task RefreshTokenAsync()
		{
			using var restClient = new RestClient(ServiceConfiguration.GetRefreshTokenRequest);
			var request = new RestRequest { Method = RestSharp.Method.Post };

			try
			{
				var refreshTokenRequest = new RefreshTokenRequest
				{
					GrantType = "refresh_token",
					RefreshToken = ServiceConfiguration.RefreshToken
				};

				string requestString = JsonConvert.SerializeObject(refreshTokenRequest);

				request.AddParameter(new BodyParameter(string.Empty, requestString, "application/json"));

				var response = await restClient.ExecuteAsync(request);

				if (response.StatusCode != System.Net.HttpStatusCode.OK)
				{
					Logger.Instance.Warn("Refresh token failed with {0} status code.", (int) response.StatusCode);
					// On a non-200 reply the stored tokens are left as they were, so the next
					// check will try again.
					return;
				}

				var serviceResponse = this.ValidateResponse<BearerTokenResponse>(response.Content);

				if (serviceResponse.Successful)
				{
					ServiceConfiguration.BearerAuthToken = serviceResponse.AccessToken;
					ServiceConfiguration.RefreshToken = serviceResponse.RefreshToken;
					ServiceConfiguration.BearerAuthTokenExpiration = serviceResponse.Expires;

					Logger.Instance.Debug("Token refreshed secessfully.");

					// Handlers run while RefreshTokenIfNeeded still holds the semaphore.
					OnTokenRefreshed?.Invoke();
				}
			}
			catch (Exception exc)
			{
				// Failures are only logged, so callers carry on with the old token.
				Logger.Instance.Error(exc, "Failed to refresh token.");
			}
		}
	}
}
