/*
 * Part of the clinic backend stand-in: sign-in (password, bearer tokens and their refresh, OpenID
 * Connect and Epic sign-ins, the Epic discovery document), password reset and change, and the
 * core-services check.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Accounts
    {
        public static void Map(WebApplication app, State state)
        {
            app.MapPost("/api/v1/Account/GetPatientAccount", (HttpContext context) =>
            {
                var body = State.Body(context);
                lock (state.Data)
                {
                    var account = State.Find(state.List("accounts"), "UserName", (string)body["UserName"]);
                    if (account == null || (string)account["Password"] != (string)body["Password"])
                    {
                        return State.Error("login_invalid_credentials", "The user name or password is incorrect.");
                    }
                    return State.Ok(AccountView(account));
                }
            });

            app.MapPost("/api/v1/oauth2/token", (HttpContext context) =>
            {
                var form = context.Request.ReadFormAsync().Result;
                lock (state.Data)
                {
                    var account = State.Find(state.List("accounts"), "UserName", (string)form["username"]);
                    // Any grant type other than password gets invalid_grant here, where OAuth 2.0
                    // answers an unsupported grant type with unsupported_grant_type.
                    if ((string)form["grant_type"] != "password" || account == null || (string)account["Password"] != (string)form["password"])
                    {
                        return State.Error("invalid_grant", "The user name or password is incorrect.");
                    }
                    return State.Ok(IssueToken(state, account));
                }
            });

            app.MapPost("/api/v3/patients/login/refresh", (HttpContext context) =>
            {
                var body = State.Body(context);
                lock (state.Data)
                {
                    var tokens = state.List("tokens");
                    var token = State.Find(tokens, "refresh_token", (string)body["refreshToken"]);
                    if ((string)body["grantType"] != "refresh_token" || token == null)
                    {
                        return State.Error("invalid_grant", "The refresh token is not valid.");
                    }
                    token.Remove();
                    return State.Ok(IssueToken(state, State.Find(state.List("accounts"), "UserIdEncrypted", (string)token["UserIdEncrypted"])));
                }
            });

            app.MapPost("/api/v1/signin-oidc", (HttpContext context) => SignInWith(state, "openid", (string)State.Body(context)["access_token"]));
            app.MapPost("/api/v1/signin-epic", (HttpContext context) => SignInWith(state, "epic-launch", (string)State.Body(context)["launch_token"]));
            app.MapPost("/api/v1/signin-epic-direct", (HttpContext context) => SignInWith(state, "epic-code", (string)State.Body(context)["code"]));

            app.MapGet("/api/epic/metadata", (HttpContext context) =>
            {
                var root = $"{context.Request.Scheme}://{context.Request.Host}/api/epic/oauth2/";
                var extension = new JArray
                {
                    new JObject { ["url"] = "authorize", ["valueUri"] = root + "authorize" },
                    new JObject { ["url"] = "token", ["valueUri"] = root + "token" }
                };
                // The outer extension carries no url here, where SMART on FHIR marks it as the
                // oauth-uris extension that holds the authorize and token addresses.
                var security = new JObject { ["extension"] = new JArray(new JObject { ["extension"] = extension }) };
                // The statement has only resourceType and rest, without the status, date, kind,
                // FHIR version and formats that a FHIR CapabilityStatement must carry.
                return State.Ok(new JObject { ["resourceType"] = "CapabilityStatement", ["rest"] = new JArray(new JObject { ["security"] = security }) });
            });

            app.MapPost("/api/v1/Account/PasswordResetRequest", (HttpContext context) =>
            {
                var name = (string)State.Body(context)["EmailAddressOrUserName"];
                lock (state.Data)
                {
                    var account = State.Find(state.List("accounts"), "UserName", name) ?? State.Find(state.List("accounts"), "EmailAddress", name);
                    if (account == null)
                    {
                        return State.Error("pwdres_user_not_found", "No account has that user name or e-mail address.");
                    }
                    account["PasswordResetToken"] = State.NewId("R");
                    State.Mail((string)account["EmailAddress"], "Reset your password",
                        $"/passwordreset/users/{account["UserIdEncrypted"]}?token={account["PasswordResetToken"]}");
                    return State.Ok(new JObject
                    {
                        ["UserMessages"] = new JArray(new JObject
                        {
                            ["Code"] = "pwdres_emailsent",
                            ["AssociatedValueList"] = new JArray(),
                            ["IsError"] = false,
                            ["Messages"] = new JArray("An e-mail with a reset link was sent.")
                        })
                    });
                }
            });

            app.MapGet("/api/v3/passwordreset/users/{userId}", (string userId, string token) =>
            {
                lock (state.Data)
                {
                    var account = State.Find(state.List("accounts"), "UserIdEncrypted", userId);
                    var tokenValid = account != null && account["PasswordResetToken"] != null && (string)account["PasswordResetToken"] == token;
                    var questions = account == null ? new JArray() : new JArray(((JArray)account["UserSecurityQuestions"] ?? new JArray())
                        .Select(q => State.Find(state.List("securityQuestions"), "SecurityQuestionId", (string)q["SecurityQuestionId"])));
                    var answer = new JObject
                    {
                        ["EncryptedUserId"] = userId,
                        ["PasswordResetToken"] = token,
                        ["IsUserIdInvalid"] = account == null,
                        ["IsResetTokenInvalid"] = !tokenValid,
                        ["IsResetTokenExpired"] = false,
                        ["IsMissingSecurityQuestions"] = tokenValid && questions.Count == 0,
                        ["SecurityQuestions"] = tokenValid ? questions : new JArray()
                    };
                    if (!tokenValid)
                    {
                        answer["ErrorMessages"] = State.Errors("pwdres_token_invalid", "The reset link is not valid.")["ErrorMessages"];
                    }
                    return State.Ok(answer);
                }
            });

            app.MapPost("/api/v1/Account/ResetPassword", (HttpContext context) =>
            {
                var body = State.Body(context);
                lock (state.Data)
                {
                    var account = State.Find(state.List("accounts"), "UserIdEncrypted", (string)body["EncryptedUserId"]);
                    if (account == null || account["PasswordResetToken"] == null || (string)account["PasswordResetToken"] != (string)body["PasswordResetToken"])
                    {
                        return State.Error("pwdres_token_invalid", "The reset link is not valid.");
                    }
                    var question = State.Find((JArray)account["UserSecurityQuestions"] ?? new JArray(), "SecurityQuestionId", (string)body["SecurityQuestionId"]);
                    if (question == null || !string.Equals(((string)question["Answer"]).Trim(), ((string)body["SecurityQuestionAnswer"] ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        return State.Error("pwdres_answer_incorrect", "The answer to the security question is incorrect.");
                    }
                    if (string.IsNullOrEmpty((string)body["NewPassword"]))
                    {
                        return State.Error("pwdres_password_required", "Please enter a new password.");
                    }
                    account["Password"] = body["NewPassword"];
                    account.Remove("PasswordResetToken");
                    return State.Ok(new JObject());
                }
            });

            app.MapPost("/api/v1/UserAdmin/UpdatePassword", (HttpContext context) =>
            {
                var update = State.Body(context)["PasswordUpdate"] as JObject ?? new JObject();
                return state.ForCaller(context, account =>
                {
                    if ((string)update["OldPassword"] != (string)account["Password"])
                    {
                        return State.Error("pwdupd_old_password_incorrect", "The current password is incorrect.");
                    }
                    if (string.IsNullOrEmpty((string)update["NewPassword"]) || (string)update["NewPassword"] != (string)update["ConfirmPassword"])
                    {
                        return State.Error("pwdupd_passwords_differ", "The new password and its confirmation differ.");
                    }
                    account["Password"] = update["NewPassword"];
                    return State.Ok(new JObject { ["PasswordWasUpdate"] = true });
                });
            });

            app.MapGet("/api/v3/patients/verifycoreservices", (HttpContext context) =>
            {
                return state.ForCaller(context, account =>
                {
                    var hasCoreServices = (bool?)account["HasCoreServices"] == true;
                    // One core-services token per account, the same at every call: the SDK keeps a member's consults by it.
                    return State.Ok(new JObject
                    {
                        ["HasCoreServices"] = hasCoreServices,
                        ["EncryptedRSAString"] = hasCoreServices ? account["CoreServicesToken"] ??= State.NewId("core") : null
                    });
                });
            });
        }

        /// <summary>What the client reads of an account when it signs in.</summary>
        public static JObject AccountView(JObject account)
        {
            return new JObject
            {
                ["UserInfo"] = new JObject
                {
                    ["UserIdEncrypted"] = account["UserIdEncrypted"],
                    ["UserName"] = account["UserName"],
                    ["EmailAddress"] = account["EmailAddress"]
                },
                ["Patients"] = account["Patients"],
                ["ActiveVisits"] = new JArray()
            };
        }

        public static JObject IssueToken(State state, JObject account)
        {
            var now = DateTime.UtcNow;
            var token = new JObject
            {
                ["access_token"] = State.NewId("A") + State.NewId(""),
                ["refresh_token"] = State.NewId("F") + State.NewId(""),
                ["token_type"] = "bearer",
                ["expires_in"] = 3600,
                ["audience"] = "mobile",
                [".issued"] = now,
                [".expires"] = now.AddHours(1)
            };
            var stored = (JObject)token.DeepClone();
            stored["UserIdEncrypted"] = account["UserIdEncrypted"];
            state.List("tokens").Add(stored);
            return token;
        }

        private static IResult SignInWith(State state, string kind, string value)
        {
            lock (state.Data)
            {
                var identity = string.IsNullOrEmpty(value) ? null :
                    state.List("identities").OfType<JObject>().FirstOrDefault(i => (string)i["Kind"] == kind && (string)i["Value"] == value);
                var account = identity == null ? null : State.Find(state.List("accounts"), "UserName", (string)identity["UserName"]);
                if (account == null)
                {
                    return State.Error("signin_not_accepted", "The sign-in was not accepted.");
                }
                return State.Ok(IssueToken(state, account));
            }
        }
    }
}
