/*
 * LoginService wraps the account-entry calls: password and single-sign-on login, three token
 * exchanges for external identity providers, Epic endpoint discovery, the password-reset steps,
 * invitation lookup and app-version checks. Most methods follow the same path: build a request
 * object, serialize it with JsonConvert, send it through a new RESTProvider to a URL taken from
 * ServiceConfiguration, then parse the reply into a JObject. That JObject is mapped onto the typed
 * response, passed with it to the inherited ParseErrorMessages, and Successful is set only when
 * Messages ends up empty. No state is kept between calls, so the methods can be called in any
 * order.
 */
namespace Mobile.SAL.Common.ServiceAccess
{
    using Mobile.DOL.Common;
    using Mobile.SAL.Common.DataTransferObjects.Request;
    using Mobile.SAL.Common.DataTransferObjects.Response;
    using Mobile.SAL.Common.REST;
    using Mobile.Util.Common.Logging;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Login service.
    /// </summary>
    public class LoginService : AService
    {
        /// <summary>
        /// Logs the in.
        /// </summary>
        /// <returns>The in.</returns>
        /// <param name="userName">User name.</param>
        /// <param name="password">Password.</param>
        /// <param name="appVer">App ver.</param>
        /// <param name="ssoLogin"></param>
        public async Task<UserAccountResponse> LogIn(string userName, string password, string appVer, bool ssoLogin, string branchLinkJoinScheduledVisitToken)
        {
            // Builds a label such as "Android: <manufacturer> <model>" from the running device, so
            // the server gets the handset identity without the caller passing it.
            var deviceType = string.Format("Android: {0} {1}", global::Android.OS.Build.Manufacturer, global::Android.OS.Build.Model);
            var osVersion = global::Android.OS.Build.VERSION.Release;

            // RememberMe is always sent as true. The visit token is passed through unchanged and
            // may be null when no scheduled visit is being joined.
            string postData = JsonConvert.SerializeObject(new LoginRequest
            {
                UserName = userName,
                Password = password,
                RememberMe = true,
                DeviceType = deviceType,
                OsVersion = osVersion,
                AppVersion = appVer,
                SsoLogin = ssoLogin,
                VisitToken = branchLinkJoinScheduledVisitToken
            });
            RESTProvider provider = new RESTProvider();
            string url = ServiceConfiguration.GetPatientAccount;

            // Any transport failure is raised from PostAsync and reaches the caller; the reply is
            // checked only by the inherited ValidateLoginResponse, which is given the user name as
            // well.
            string response = await provider.PostAsync(url, postData);

            return this.ValidateLoginResponse(response, userName);
        }

        /// <summary>
        /// Opens the id connect log in.
        /// </summary>
        /// <returns>The id connect log in.</returns>
        /// <param name="idp"></param>
        /// <param name="accessToken">Access token.</param>
        public async Task<BearerTokenResponse> OpenIdConnectLogIn(IdentityProvider idp, string accessToken)
        {
            string postData = JsonConvert.SerializeObject(new OpenIdConnectLoginRequest
            {
                OpenIdConnectAccessToken = accessToken
            });

            RESTProvider provider = new RESTProvider();
            // The token endpoint is derived from the provider's own TokenApiUrl rather than a
            // fixed address, so a null idp throws here before any request is sent.
            string url = ServiceConfiguration.GetOpenIdConnectRequest(idp.TokenApiUrl);
            string response = await provider.PostAsync(url, postData);
            BearerTokenResponse bearerTokenResponse = new BearerTokenResponse();
            // JObject.Parse throws on a body that is empty, not valid JSON, or a JSON array.
            // Because this call is not wrapped, that exception propagates to the caller instead of
            // producing an unsuccessful response.
            JObject o = JObject.Parse(response);
            if (o != null)
            {
                // ToObject replaces the default instance, so the object created above is kept only
                // on the branch where o is null.
                bearerTokenResponse = o.ToObject<BearerTokenResponse>();
            }

            this.ParseErrorMessages(bearerTokenResponse, o);
            // Success is defined purely by the message list. A reply that maps to empty token
            // fields but yields no messages still counts as successful.
            bearerTokenResponse.Successful = bearerTokenResponse.Messages.Count < 1;
            return bearerTokenResponse;
        }

        /// <summary>
        /// Logs the in for the Third Party Epic launch.
        /// </summary>
        /// <returns>The id connect log in.</returns>
        /// <param name="iss"></param>
        /// <param name="launchToken">Launch token.</param>
        public async Task<BearerTokenResponse> EpicThirdPartyLogIn(string iss, string launchToken)
        {
            // Sends the issuer and launch token exactly as received, with no encoding or
            // validation here.
            string postData = JsonConvert.SerializeObject(new EpicThirdPartyLogInRequest
            {
                Iss = iss,
                LaunchToken = launchToken
            });

            RESTProvider provider = new RESTProvider();
            // Unlike the other two token exchanges, this URL is fixed and does not depend on an
            // IdentityProvider.
            string url = ServiceConfiguration.GetEpicThirdPartyLogInRequest;
            string response = await provider.PostAsync(url, postData);
            BearerTokenResponse bearerTokenResponse = new BearerTokenResponse();
            JObject o = JObject.Parse(response);
            if (o != null)
            {
                bearerTokenResponse = o.ToObject<BearerTokenResponse>();
            }

            this.ParseErrorMessages(bearerTokenResponse, o);
            bearerTokenResponse.Successful = bearerTokenResponse.Messages.Count < 1;
            return bearerTokenResponse;
        }

        /// <summary>
        /// Logs in for the direct Epic Login using authorization codes.
        /// </summary>
        /// <param name="idp"></param>
        /// <param name="authorizationCode"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public async Task<BearerTokenResponse> EpicDirectLogIn(IdentityProvider idp, string authorizationCode, string platform)
        {
            // The platform string is sent alongside the authorization code, so the server can tell
            // which client obtained it.
            string postData = JsonConvert.SerializeObject(new EpicDirectLogInRequest
            {
                AuthorizationCode = authorizationCode,
                Platform = platform
            });

            RESTProvider provider = new RESTProvider();
            string url = ServiceConfiguration.GetEpicDirectLogInRequest(idp.TokenApiUrl);
            string response = await provider.PostAsync(url, postData);
            BearerTokenResponse bearerTokenResponse = new BearerTokenResponse();
            JObject o = JObject.Parse(response);
            if (o != null)
            {
                bearerTokenResponse = o.ToObject<BearerTokenResponse>();
            }

            this.ParseErrorMessages(bearerTokenResponse, o);
            bearerTokenResponse.Successful = bearerTokenResponse.Messages.Count < 1;
            return bearerTokenResponse;
        }

        /// <summary>
        /// Discovers the token url and authorization url for the Epic flow.
        /// </summary>
        /// <param name="discoveryUrl"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<IdpDiscoveryServiceConfigurationResponse> DiscoverServiceConfigurationForEpic(
            string discoveryUrl,
            Dictionary<string, string> headers)
        {
            RESTProvider provider = new RESTProvider();
            // This is a GET to the caller-supplied discovery URL with caller-supplied headers. It
            // does not use ServiceConfiguration.
            string response = await provider.GetAsync(discoveryUrl, headers);

            IdpDiscoveryServiceConfigurationResponse discoveryResponse = new IdpDiscoveryServiceConfigurationResponse();
            // A body that is not a JSON object throws here, outside the try block, so a malformed
            // discovery document reaches the caller as an exception rather than as Successful =
            // false.
            JObject o = JObject.Parse(response);
            if (o != null)
            {
                try
                {
                    JToken authorize = o.SelectToken("rest[0].security.extension[0].extension[?(@.url == 'authorize')]");
                    // If no entry matches, SelectToken returns null and indexing it throws. If
                    // several entries match, SelectToken throws. Either case lands in the catch
                    // below.
                    discoveryResponse.AuthorizeUrl = (string)authorize["valueUri"];

                    JToken token = o.SelectToken("rest[0].security.extension[0].extension[?(@.url == 'token')]");
                    // If the token lookup fails after the authorize lookup succeeded, AuthorizeUrl
                    // stays filled while Successful is set to false. Callers should check
                    // Successful before using either URL.
                    discoveryResponse.TokenUrl = (string)token["valueUri"];

                    // Success is set only after both URLs have been read.
                    discoveryResponse.Successful = true;
                }
                catch (System.Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to retrieve Epic authorize URLs from base URL.");
                    discoveryResponse.Successful = false;
                }
            }

            return discoveryResponse;
        }

        /// <summary>
        /// Resets the password.
        /// </summary>
        /// <param name="userNameEmail">Username email.</param>
        public async Task<ServiceResponse> ResetPassword(string userNameEmail)
        {
            // One field carries either an email address or a user name, so the server decides
            // which one was given.
            string postData = JsonConvert.SerializeObject(new ResetPasswordRequest
            {
                EmailAddressOrUserName = userNameEmail
            });

            RESTProvider provider = new RESTProvider();
            string url = ServiceConfiguration.PasswordResetRequest;
            string response = await provider.PostAsync(url, postData);
            // The whole reply body is written to the debug log.
            Logger.Instance.Debug("Reset password response: {0}", response);
            // Only error messages are taken from the reply; no other field of the body is mapped
            // onto the returned object.
            ServiceResponse commandResponse = new ServiceResponse();
            JObject o = JObject.Parse(response);
            this.ParseErrorMessages(commandResponse, o);
            commandResponse.Successful = commandResponse.Messages.Count < 1;
            return commandResponse;
        }

        /// <summary>
        /// Resets the password info.
        /// </summary>
        /// <param name="passwordResetToken">Password reset token.</param>
        /// <param name="encryptedUserId"></param>
        public async Task<ResetPasswordInfoResponse> ResetPasswordInfo(string passwordResetToken, string encryptedUserId)
        {
            RESTProvider provider = new RESTProvider();
            // The URL is built with the encrypted user id first and the reset token second, which
            // is the reverse of this method's parameter order.
            string url = ServiceConfiguration.PasswordResetInfoRequest(encryptedUserId, passwordResetToken);
            string response = await provider.GetAsync(url);
            Logger.Instance.Debug("Reset password info response: {0}", response);
            ResetPasswordInfoResponse resetPasswordInfo = new ResetPasswordInfoResponse();
            JObject o = JObject.Parse(response);
            if (o != null)
            {
                resetPasswordInfo = o.ToObject<ResetPasswordInfoResponse>();
            }

            this.ParseErrorMessages(resetPasswordInfo, o);
            resetPasswordInfo.Successful = resetPasswordInfo.Messages.Count < 1;
            return resetPasswordInfo;
        }

        /// <summary>
        /// Resets the password new password.
        /// </summary>
        /// <param name="encryptedUserId"></param>
        /// <param name="passwordResetToken"></param>
        /// <param name="securityQuestionId"></param>
        /// <param name="securityQuestionAnswer"></param>
        /// <param name="newPassword"></param>
        public async Task<ServiceResponse> ResetPasswordNewPassword(string encryptedUserId, string passwordResetToken, int securityQuestionId, string securityQuestionAnswer, string newPassword)
        {
            // Final reset step. It carries the encrypted id and reset token from the previous step
            // together with the chosen security question id, the answer, and the new password.
            string postData = JsonConvert.SerializeObject(new ResetPasswordNewPasswordRequest
            {
                EncryptedUserId = encryptedUserId,
                PasswordResetToken = passwordResetToken,
                SecurityQuestionId = securityQuestionId,
                SecurityQuestionAnswer = securityQuestionAnswer,
                NewPassword = newPassword
            });

            RESTProvider provider = new RESTProvider();
            string url = ServiceConfiguration.PasswordResetNewPasswordRequest;
            string response = await provider.PostAsync(url, postData);
            Logger.Instance.Debug("Reset password new password response: {0}", response);
            ServiceResponse commandResponse = new ServiceResponse();
            JObject o = JObject.Parse(response);
            // As with ResetPassword, the reply is used only for its error messages.
            this.ParseErrorMessages(commandResponse, o);
            commandResponse.Successful = commandResponse.Messages.Count < 1;
            return commandResponse;
        }

        /// <summary>
        /// Returns information from an invitation provided by a healthcare provider.
        /// </summary>
        /// <param name="inviteToken"></param>
        public async Task<RegisterNewUserResponse> RegisterNewUserInfo(string inviteToken)
        {
            RESTProvider provider = new RESTProvider();
            // The invite token travels in the URL, and the POST below sends no body.
            string url = ServiceConfiguration.RegisterNewUserInfoRequest(inviteToken);
            string response = await provider.PostAsync(url);
            Logger.Instance.Debug("Register new user info response: {0}", response);
            RegisterNewUserResponse registerNewUserInfo = new RegisterNewUserResponse();
            JObject o = JObject.Parse(response);
            if (o != null)
            {
                registerNewUserInfo = o.ToObject<RegisterNewUserResponse>();
            }

            this.ParseErrorMessages(registerNewUserInfo, o);
            registerNewUserInfo.Successful = registerNewUserInfo.Messages.Count < 1;
            return registerNewUserInfo;
        }

        /// <summary>
        /// Gets the server URL status.
        /// </summary>
        public async Task<ServiceResponse> GetServerURLStatus(string platform)
        {
            // Sends the platform name as AppName to the same endpoint that GetCurrentAppVersion
            // uses.
            string postData = JsonConvert.SerializeObject(new AppVersionRequest
            {
                AppName = platform
            });

            RESTProvider provider = new RESTProvider();
            string url = ServiceConfiguration.LookupAppVersion;
            ResponseObject response = await provider.PostAsyncWithResponseObject(url, postData);
            Logger.Instance.Debug("Get server url status response: {0}", response);
            // Only HTTP 200 counts as reachable. Any other status, including other 2xx codes,
            // reports failure, and the body is never parsed.
            return new ServiceResponse { Successful = response.statusCode == System.Net.HttpStatusCode.OK };
        }

        /// <summary>
        /// Gets the current app version.
        /// </summary>
        public async Task<AppVersionResponse> GetCurrentAppVersion(string platform)
        {
            string postData = JsonConvert.SerializeObject(new AppVersionRequest
            {
                AppName = platform
            });

            RESTProvider provider = new RESTProvider();
            string url = ServiceConfiguration.LookupAppVersion;
            // Unlike GetServerURLStatus, this call reads the body and maps it onto
            // AppVersionResponse, so an error status only matters if it produces messages.
            string response = await provider.PostAsync(url, postData);
            Logger.Instance.Debug("App version response: {0}", response);
            AppVersionResponse appVersionResponse = new AppVersionResponse();
            JObject o = JObject.Parse(response);
            if (o != null)
            {
                appVersionResponse = o.ToObject<AppVersionResponse>();
            }

            this.ParseErrorMessages(appVersionResponse, o);
            appVersionResponse.Successful = appVersionResponse.Messages.Count < 1;
            return appVersionResponse;
        }

        /// <summary>
        /// Requests the bearer token.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public async Task<BearerTokenResponse> RequestBearerToken(string username, string password)
        {
            // Form-encoded password grant. EscapeDataString percent-encodes reserved characters,
            // so a password such as "a&b=c" is sent as "a%26b%3Dc" and cannot add extra form
            // fields. Null values are sent as empty strings.
            string postData = string.Format(
                "grant_type=password&username={0}&password={1}",
                System.Uri.EscapeDataString(username ?? string.Empty),
                System.Uri.EscapeDataString(password ?? string.Empty));

            RESTProvider provider = new RESTProvider();
            string url = ServiceConfiguration.GetBearerTokenRequest;
            // The content type is overridden to form encoding, which matches the body built above.
            string response = await provider.PostAsync(url, postData, null, false, "application/x-www-form-urlencoded");
            // Unlike the other methods, the reply body is not written to the log.
            Logger.Instance.Debug("Request Bearer Token response received.");

            var tokenResponse = new BearerTokenResponse();

            // Parsing, mapping and error extraction are all guarded here. A bad body therefore
            // yields Successful = false instead of throwing, in contrast to the other methods in
            // this class.
            try
            {
                JObject o = JObject.Parse(response);
                if (o != null)
                {
                    tokenResponse = o.ToObject<BearerTokenResponse>();
                }

                ParseErrorMessages(tokenResponse, o);

                tokenResponse.Successful = tokenResponse.Messages.Count < 1;


            } catch (System.Exception ex)
            {
                // Whatever had already been mapped is kept. If ToObject succeeded but
                // ParseErrorMessages threw, the token fields may be filled even though Successful
                // is false.
                tokenResponse.Successful = false;
                Logger.Instance.Debug("Could not parse the bearer token", ex);
            }

            return tokenResponse;
        }
    }
}
