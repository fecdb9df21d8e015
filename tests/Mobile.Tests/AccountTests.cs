/*
 * Exercises the account and login services against the shared test server that ServerFixture
 * provides: password sign-in, bearer tokens and their refresh, external sign-ins, password reset
 * and change, and core-services verification. The bearer-token test writes the static
 * ServiceConfiguration and the RefreshTokenService singleton, and it undoes both in a finally
 * block so later tests do not run with its token. The password test changes the fixture user's
 * password and ends by changing it back, so later sign-ins with ServerFixture.Password rely on
 * that last step succeeding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common;
using Mobile.SAL.Common.ServiceAccess;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// Classes in the "server" collection share one ServerFixture, and xUnit does not run them in
    /// parallel with each other, which matters because these tests change server state and static
    /// configuration.
    /// </summary>
    [Collection("server")]
    public class AccountTests
    {
        private readonly ServerFixture _server;

        public AccountTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task LogInAnswersUserInfoAndRefusesAWrongPassword()
        {
            var login = new LoginService();
            var account = await login.LogIn(ServerFixture.UserName, ServerFixture.Password, "1.0", false, null);
            Assert.True(account.Successful);
            Assert.False(string.IsNullOrEmpty(account.UserInfo.UserIdEncrypted));
            // The fixture's account is expected to carry exactly two patients.
            Assert.Equal(2, account.Patients.Count);

            var refused = await login.LogIn(ServerFixture.UserName, "wrong", "1.0", false, null);
            Assert.False(refused.Successful);
            // Single() requires exactly one message on the refused result, and that message must
            // carry the invalid-credentials code.
            Assert.Equal("login_invalid_credentials", refused.Messages.Single().Code);
        }

        [Fact]
        public async Task BearerTokenIsCarriedAndRefreshed()
        {
            var token = await new LoginService().RequestBearerToken(ServerFixture.UserName, ServerFixture.Password);
            Assert.True(token.Successful);
            Assert.False(string.IsNullOrEmpty(token.RefreshToken));
            Assert.True(token.Expires > DateTime.UtcNow);
            Assert.False((await new LoginService().RequestBearerToken(ServerFixture.UserName, "wrong")).Successful);

            // Counts OnTokenRefreshed events. The handler is removed in finally because Instance
            // is a shared singleton.
            var refreshed = 0;
            Action onRefreshed = () => refreshed++;
            RefreshTokenService.Instance.OnTokenRefreshed += onRefreshed;
            try
            {
                // From here on, services authenticate with these three static values rather than
                // with a user name and password.
                ServiceConfiguration.BearerAuthToken = token.AccessToken;
                ServiceConfiguration.RefreshToken = token.RefreshToken;
                ServiceConfiguration.BearerAuthTokenExpiration = token.Expires;

                // No user name or password: the bearer token alone lets the call through.
                Assert.True((await new PatientDetailService(null, null).VerifyCoreServices()).Successful);
                // No refresh yet, because the expiry was still the server's own.
                Assert.Equal(0, refreshed);

                // The test expects an expiry only 30 seconds away to count as due, so
                // RefreshTokenIfNeeded must fetch a new token and raise the event once.
                ServiceConfiguration.BearerAuthTokenExpiration = DateTime.UtcNow.AddSeconds(30);
                await RefreshTokenService.Instance.RefreshTokenIfNeeded();
                Assert.Equal(1, refreshed);
                Assert.NotEqual(token.AccessToken, ServiceConfiguration.BearerAuthToken);
                Assert.True(ServiceConfiguration.BearerAuthTokenExpiration > DateTime.UtcNow.AddMinutes(30));
                Assert.True((await new PatientDetailService(null, null).VerifyCoreServices()).Successful);
            }
            finally
            {
                RefreshTokenService.Instance.OnTokenRefreshed -= onRefreshed;
                // Cleared so other tests do not authenticate with this token.
                ServiceConfiguration.BearerAuthToken = null;
                ServiceConfiguration.RefreshToken = null;
                ServiceConfiguration.BearerAuthTokenExpiration = null;
            }
        }

        [Fact]
        public async Task ExternalSignInsExchangeWhatTheyAreGiven()
        {
            var login = new LoginService();
            // The two providers differ only in TokenApiUrl, the route each sign-in call goes to.
            var openId = new IdentityProvider { TokenApiUrl = "v1/signin-oidc" };
            var epic = new IdentityProvider { TokenApiUrl = "v1/signin-epic-direct" };

            Assert.False(string.IsNullOrEmpty((await login.OpenIdConnectLogIn(openId, "oidc-at-51f0")).AccessToken));
            Assert.False((await login.OpenIdConnectLogIn(openId, "")).Successful);
            Assert.True((await login.EpicThirdPartyLogIn("https://fhir.example/", "epic-launch-7d2e")).Successful);
            Assert.False((await login.EpicThirdPartyLogIn("https://fhir.example/", "")).Successful);
            Assert.True((await login.EpicDirectLogIn(epic, "epic-code-93ab", "Android")).Successful);
            Assert.False((await login.EpicDirectLogIn(epic, null, "Android")).Successful);

            // Discovery reads a metadata document served by the fixture and sends the given Accept
            // header. Both OAuth endpoint URLs must come back from it.
            var discovery = await login.DiscoverServiceConfigurationForEpic(_server.Server.Address + "api/epic/metadata",
                new Dictionary<string, string> { { "Accept", "application/fhir+json" } });
            Assert.True(discovery.Successful);
            Assert.EndsWith("/oauth2/authorize", discovery.AuthorizeUrl);
            Assert.EndsWith("/oauth2/token", discovery.TokenUrl);
        }

        [Fact]
        public async Task PasswordIsResetWithTheMailedTokenAndChangedWhenSignedIn()
        {
            var login = new LoginService();
            // An unknown address is refused. A known one makes the server store a reset token on
            // that account.
            Assert.False((await login.ResetPassword("nobody@example.com")).Successful);
            Assert.True((await login.ResetPassword("jane.smith@example.com")).Successful);

            // Reads the reset token and encrypted user id straight from the server's accounts list
            // instead of from a mail.
            var account = ClinicServer.State.Find(_server.Server.State.List("accounts"), "UserName", ServerFixture.UserName);
            var userId = (string)account["UserIdEncrypted"];
            var token = (string)account["PasswordResetToken"];

            var wrong = await login.ResetPasswordInfo("not-the-token", userId);
            Assert.False(wrong.Successful);
            // Validate embeds the given phone number in its failure text and answers null on
            // success.
            Assert.Equal("We could not verify your account. Please call support at 555-0100.", wrong.Validate("555-0100"));

            var info = await login.ResetPasswordInfo(token, userId);
            Assert.True(info.Successful);
            Assert.Null(info.Validate("555-0100"));
            var question = info.SecurityQuestions.Single();

            // Only the fixture's answer to its single security question sets the new password.
            // After that, the old password fails and the new one works.
            Assert.False((await login.ResetPasswordNewPassword(userId, token, question.SecurityQuestionId, "Spot", "Autumn#2026")).Successful);
            Assert.True((await login.ResetPasswordNewPassword(userId, token, question.SecurityQuestionId, "rex", "Autumn#2026")).Successful);
            Assert.False((await login.LogIn(ServerFixture.UserName, ServerFixture.Password, "1.0", false, null)).Successful);
            Assert.True((await login.LogIn(ServerFixture.UserName, "Autumn#2026", "1.0", false, null)).Successful);

            Assert.False((await new UserAdminService(ServerFixture.UserName, "Autumn#2026").UpdatePassword("wrong", "x1", "x1")).Successful);
            // Changing back to ServerFixture.Password restores the credential that every other
            // test signs in with.
            var changed = await new UserAdminService(ServerFixture.UserName, "Autumn#2026").UpdatePassword("Autumn#2026", ServerFixture.Password, ServerFixture.Password);
            Assert.True(changed.Successful);
            Assert.True((await login.LogIn(ServerFixture.UserName, ServerFixture.Password, "1.0", false, null)).Successful);
        }

        [Fact]
        public async Task CoreServicesAnswerTheSdkToken()
        {
            // Verifying with user name and password must report core services and an encrypted
            // string. A wrong password must fail.
            var verified = await new PatientDetailService(ServerFixture.UserName, ServerFixture.Password).VerifyCoreServices();
            Assert.True(verified.Successful);
            Assert.True(verified.DorvoraCoreServices.HasCoreServices);
            Assert.False(string.IsNullOrEmpty(verified.DorvoraCoreServices.EncryptedRSAString));

            Assert.False((await new PatientDetailService(ServerFixture.UserName, "wrong").VerifyCoreServices()).Successful);
        }
    }
}
