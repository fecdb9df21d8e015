/*
 * Gives raw response bodies straight to LoginService's parsing methods, without a request, and
 * checks how error entries, success codes, login data and non-JSON text become Successful and
 * Messages. A last test sets the test server URL and checks that each read-only path in
 * ServiceConfiguration begins with it plus "api/". The class is in the "server" collection because
 * that URL is process-wide, and it restores the previous value in finally.
 */
using System;
using System.Reflection;
using Mobile.DOL.Common;
using Mobile.SAL.Common;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.ServiceAccess;
using Xunit;

namespace Mobile.Tests
{
    [Collection("server")]
    public class SalParsingTests
    {
        private readonly LoginService _service = new LoginService();

        [Fact]
        public void ErrorEntriesFailTheAnswerAndSuccessCodesAreSkipped()
        {
            // An access_token is present, but an entry with IsError true still fails the answer
            // and keeps its code and inner messages.
            var failed = _service.ValidateResponse<BearerTokenResponse>(
                "{\"access_token\":\"a\",\"ErrorMessages\":[{\"Code\":\"invalid_grant\",\"AssociatedValueList\":[\"x\"],\"IsError\":true,\"Messages\":[\"no\"]}]}");
            Assert.False(failed.Successful);
            Assert.Equal("invalid_grant", Assert.Single(failed.Messages).Code);
            Assert.Equal("no", Assert.Single(failed.Messages[0].Messages));

            // Entries with IsError false, here GEN_SUCCESS and pwdres_emailsent, are dropped,
            // leaving a successful answer with no messages.
            var skipped = _service.ValidateGenericResponse(
                "{\"ErrorMessages\":[{\"Code\":\"GEN_SUCCESS\",\"AssociatedValueList\":[],\"IsError\":false},{\"Code\":\"pwdres_emailsent\",\"AssociatedValueList\":[],\"IsError\":false}]}");
            Assert.True(skipped.Successful);
            Assert.Empty(skipped.Messages);

            // A UserMessages array is read the same way as ErrorMessages.
            var userMessages = _service.ValidateGenericResponse("{\"UserMessages\":[{\"Code\":\"visit_closed\",\"AssociatedValueList\":[],\"IsError\":true}]}");
            Assert.Equal("visit_closed", Assert.Single(userMessages.Messages).Code);

            // A body with only a Message field becomes a single http_error message.
            var plain = _service.ValidateGenericResponse("{\"Message\":\"Authorization has been denied\"}");
            Assert.Equal("http_error", Assert.Single(plain.Messages).Code);
        }

        [Fact]
        public void LoginAnswerGivesItsUserInfo()
        {
            // Success needs UserInfo with a UserIdEncrypted. An empty UserInfo or none at all
            // fails.
            var account = _service.ValidateLoginResponse("{\"UserInfo\":{\"UserIdEncrypted\":\"U42\"},\"Patients\":[]}", "jsmith");
            Assert.True(account.Successful);
            Assert.Equal("U42", account.UserInfo.UserIdEncrypted);
            Assert.False(_service.ValidateLoginResponse("{\"UserInfo\":{},\"Patients\":[]}", "jsmith").Successful);
            Assert.False(_service.ValidateLoginResponse("{\"Patients\":[]}", "jsmith").Successful);

            var doctor = _service.ValidateDoctorLoginResponse("{\"ErrorMessages\":[{\"Code\":\"login_failed\",\"AssociatedValueList\":[],\"IsError\":true}]}", "drwho");
            Assert.False(doctor.Successful);
            // Times without an offset come back with DateTimeKind.Utc.
            var schedule = _service.ValidateDoctorLoginResponse("{\"CurrentSchedule\":{\"StartTime\":\"2026-12-18T09:00:00\",\"EndTime\":\"2026-12-18T17:00:00\"}}", "drwho").CurrentSchedule;
            Assert.Equal((DateTimeKind.Utc, DateTimeKind.Utc), (schedule.StartTime.Kind, schedule.EndTime.Kind));
        }

        [Fact]
        public void BodyThatIsNotJsonIsAParseError()
        {
            // HTML, an empty string and plain text each end as the single parse-error message.
            Assert.Equal("error_parse_service_response", Assert.Single(_service.ValidateGenericResponse("<html>502</html>").Messages).Code);
            Assert.Equal("error_parse_service_response", Assert.Single(_service.ValidateResponse<BearerTokenResponse>("").Messages).Code);
            var login = _service.ValidateLoginResponse("not json", "jsmith");
            Assert.False(login.Successful);
            Assert.Equal("error_parse_service_response", Assert.Single(login.Messages).Code);
        }

        [Fact]
        public void TestServerAddressStartsEveryPath()
        {
            var previous = ServiceConfiguration.GetTestServerUrl();
            try
            {
                ServiceConfiguration.UpdateTestServerUrl("http://127.0.0.1:5080/");
                Assert.Equal("http://127.0.0.1:5080/", ServiceConfiguration.GetBaseEnvironmentUrl());
                Assert.Equal("http://127.0.0.1:5080/api/v1/Account/GetPatientAccount", ServiceConfiguration.GetPatientAccount);
                // Every public static string property without a setter is treated as a service
                // path and must start with the new base plus "api/".
                foreach (var path in typeof(ServiceConfiguration).GetProperties(BindingFlags.Public | BindingFlags.Static))
                {
                    if (path.PropertyType == typeof(string) && path.SetMethod == null)
                    {
                        Assert.StartsWith("http://127.0.0.1:5080/api/", (string)path.GetValue(null));
                    }
                }
            }
            finally
            {
                ServiceConfiguration.UpdateTestServerUrl(previous);
            }
        }
    }
}
