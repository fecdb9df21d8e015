/*
 * Tests the business layer: PatientRegistration validation and eligibility rules, and the
 * CoreSDKManager consult flow, run against the shared server fixture. Both are reached through
 * singleton Instance properties, so tests reset the _registeringMyself flag and sign in again
 * rather than relying on fresh objects. SDK methods report through callbacks. The Call and Refresh
 * helpers turn those callbacks into TaskCompletionSource results and block for up to CallbackWait,
 * failing if no callback arrives. The eligibility test rewrites the server's registration options
 * under a lock on State.Data and puts the original arrays back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Mobile.BLL.Common.BusinessObjects;
using Mobile.DOL.Common;
using Newtonsoft.Json.Linq;
using Xunit;
using PatientRegistration = Mobile.BLL.Common.BusinessObjects.PatientRegistration;

namespace Mobile.Tests
{
    [Collection("server")]
    public class BllTests
    {
        /// <summary>
        /// Upper bound on how long each SDK callback is awaited.
        /// </summary>
        private static readonly TimeSpan CallbackWait = TimeSpan.FromSeconds(10);
        private readonly ServerFixture _server;

        public BllTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void ValidationAnswersNullForGoodValueAndLocalizedTextForBadOne()
        {
            var registration = PatientRegistration.Instance;
            // ValidateDOB depends on this flag. With it false, a 30-year-old date with minimum age
            // 18 passes.
            registration._registeringMyself = false;

            Assert.Null(registration.ValidateFirstName("Ann"));
            Assert.Equal("Please enter a first name.", registration.ValidateFirstName(""));
            Assert.Null(registration.ValidateLastName("Lee"));
            Assert.Equal("Please enter a last name.", registration.ValidateLastName(null));
            // Dates go in as short-date strings in the current culture, and 18 is the minimum age.
            Assert.Null(registration.ValidateDOB(DateTime.Today.AddYears(-30).ToShortDateString(), 18));
            Assert.Equal("Please enter a date of birth.", registration.ValidateDOB("", 18));
            Assert.Null(registration.ValidateEmail("ann.lee@example.com"));
            // An empty e-mail passes, so only a malformed address is rejected.
            Assert.Null(registration.ValidateEmail(""));
            Assert.Equal("Please enter a valid e-mail address.", registration.ValidateEmail("ann.lee@"));
            Assert.Null(registration.ValidateAccountCode("ACME"));
            Assert.Equal("Please enter an account code.", registration.ValidateAccountCode(""));
            Assert.Null(registration.ValidateSubscriberId("S123"));
            Assert.Equal("Please enter a member or subscriber ID.", registration.ValidateSubscriberId(""));
            Assert.Null(registration.ValidateGroupNumber("G9"));
            Assert.Equal("Please enter a group number.", registration.ValidateGroupNumber(""));
            Assert.Null(registration.ValidateCareAuthorization(true));
            Assert.Equal("Please authorize care to continue.", registration.ValidateCareAuthorization(false));
            Assert.Null(registration.ValidateInsuranceName("Blue Plan"));
            Assert.Equal("Please enter the name of the insurance.", registration.ValidateInsuranceName(""));
        }

        [Fact]
        public void DateOfBirthRuleDependsOnWhoIsRegistered()
        {
            var registration = PatientRegistration.Instance;
            // With minimum age 18, a ten-year-old is refused when registering oneself but accepted
            // when registering someone else. Only a future date is refused in the second case.
            var tenYearsOld = DateTime.Today.AddYears(-10).ToShortDateString();
            var tomorrow = DateTime.Today.AddDays(1).ToShortDateString();
            try
            {
                registration._registeringMyself = true;
                Assert.Equal("You must be at least 18 years old to register.", registration.ValidateDOB(tenYearsOld, 18));
                Assert.Equal("Please enter a valid date.", registration.ValidateDOB("not a date", 18));

                registration._registeringMyself = false;
                Assert.Null(registration.ValidateDOB(tenYearsOld, 18));
                Assert.Equal("The date of birth cannot be in the future.", registration.ValidateDOB(tomorrow, 18));
            }
            finally
            {
                // Reset because the singleton carries this flag into other tests.
                registration._registeringMyself = false;
            }
        }

        [Fact]
        public void PatientIsAdultFromEighteenthBirthday()
        {
            var registration = PatientRegistration.Instance;

            // Boundary check: today minus exactly 18 years counts as adult, one day later does
            // not, and null demographics also gives false.
            registration.UpdateDemographicData(new CreateRegistrationDemographics { DateOfBirth = DateTime.Today.AddYears(-18) }, "1");
            Assert.True(registration.IsAdult());
            registration.UpdateDemographicData(new CreateRegistrationDemographics { DateOfBirth = DateTime.Today.AddYears(-18).AddDays(1) }, "1");
            Assert.False(registration.IsAdult());
            registration.UpdateDemographicData(null, "1");
            Assert.False(registration.IsAdult());
        }

        [Fact]
        public void DynamicLabelMarksOnlyOptionalField()
        {
            var registration = PatientRegistration.Instance;

            // The suffix is appended after a space only when the field is not required.
            Assert.Equal("Middle name (optional)", registration.GetDynamicLabel(new RegistrationConfigurableField { Label = "Middle name", IsRequired = false }, "(optional)"));
            Assert.Equal("Middle name", registration.GetDynamicLabel(new RegistrationConfigurableField { Label = "Middle name", IsRequired = true }, "(optional)"));
        }

        [Fact]
        public async Task EligibilityScreenFollowsTheEligibilityTypeAndAccounts()
        {
            // Signs in first so that GetRegistrationOptions can reach the server.
            Assert.True((await new UserAccount().LogIn(ServerFixture.UserName, ServerFixture.Password, "1.0", false)).Successful);
            var registration = PatientRegistration.Instance;
            // options is the live JObject in server state. Its original arrays are kept in types
            // and accounts for the restore in finally.
            var options = (JObject)_server.Server.State.Data["registration"];
            var (types, accounts) = (options["eligibilityTypes"], options["accounts"]);
            // Each case gives the eligibility type code, account count, whether accounts require a
            // subscriber ID, self-registration, age and expected screen. For example, "listed"
            // with two accounts shows the screen, but with one account it shows only if a
            // subscriber ID is required. A 6-year-old registered by someone else gets
            // CARE_AUTHORIZATION_ONLY, while "default" for an adult shows nothing.
            var cases = new (string Code, int Accounts, bool SubscriberId, bool Myself, int Age, PatientRegistration.EligibilityScreenOption Expected)[]
            {
                ("listed", 2, false, true, 40, PatientRegistration.EligibilityScreenOption.SHOW),
                ("listed", 1, true, true, 40, PatientRegistration.EligibilityScreenOption.SHOW),
                ("listed", 1, false, true, 40, PatientRegistration.EligibilityScreenOption.DO_NOT_SHOW),
                ("listed", 1, false, false, 6, PatientRegistration.EligibilityScreenOption.CARE_AUTHORIZATION_ONLY),
                ("unlisted", 0, false, true, 40, PatientRegistration.EligibilityScreenOption.SHOW),
                ("default", 0, false, true, 40, PatientRegistration.EligibilityScreenOption.DO_NOT_SHOW),
                ("default", 0, false, false, 6, PatientRegistration.EligibilityScreenOption.CARE_AUTHORIZATION_ONLY),
                ("default", 0, false, false, 30, PatientRegistration.EligibilityScreenOption.DO_NOT_SHOW),
            };
            try
            {
                foreach (var c in cases)
                {
                    // Changes to State.Data take the same lock the tests use when reading it.
                    lock (_server.Server.State.Data)
                    {
                        options["eligibilityTypes"] = new JArray(new JObject { ["Code"] = c.Code });
                        // Each account gets a fresh Id and a name "Employer 0", "Employer 1" and
                        // so on.
                        options["accounts"] = new JArray(Enumerable.Range(0, c.Accounts).Select(i => new JObject
                        {
                            ["Id"] = Guid.NewGuid().ToString(), ["Name"] = "Employer " + i, ["IsSubscriberIdRequired"] = c.SubscriberId
                        }));
                    }
                    // Options are fetched again after each change so the singleton sees the new
                    // server data before the flag and demographics are set and
                    // ShowEligibilityScreen decides.
                    Assert.True((await registration.GetRegistrationOptions()).Successful);
                    registration._registeringMyself = c.Myself;
                    registration.UpdateDemographicData(new CreateRegistrationDemographics { DateOfBirth = DateTime.Today.AddYears(-c.Age) }, "1");
                    Assert.Equal(c.Expected, registration.ShowEligibilityScreen());
                }
            }
            finally
            {
                lock (_server.Server.State.Data)
                {
                    (options["eligibilityTypes"], options["accounts"]) = (types, accounts);
                }
                registration._registeringMyself = false;
            }
        }

        [Fact]
        public void SdkSignInNeedsTokenAndLogoutEndsSession()
        {
            var sdk = CoreSDKManager.Instance;
            var context = Application.Context;
            // Init takes the Android application context and a host name.
            sdk.Init(context, "sdk.example.com");

            // An empty token is refused, while any new GUID is accepted as a token.
            Assert.False(Call(done => sdk.LoginWithToken(context, "", done)).Success);
            Assert.True(Call(done => sdk.LoginWithToken(context, Guid.NewGuid().ToString(), done)).Success);
            Assert.True(Call(done => sdk.RequestConsult(context, done)).Success);
            sdk.Logout(context);
            // After Logout, the same request fails because the session is gone.
            Assert.False(Call(done => sdk.RequestConsult(context, done)).Success);
        }

        [Fact]
        public async Task SdkSignsInWithTheTokenThatCoreServicesAnswer()
        {
            Assert.True((await new UserAccount().LogIn(ServerFixture.UserName, ServerFixture.Password, "1.0", false)).Successful);
            var sdk = CoreSDKManager.Instance;
            // Logging out first means Login starts with no session left from another test.
            sdk.Logout(Application.Context);

            Assert.True(Call(done => sdk.Login(Application.Context, done)).Success);
            Refresh(sdk);
            // The count is taken before the request. After signing in again, it must be one
            // higher, so the consult outlives the session.
            var requested = sdk.RequestedMessageCount();
            Assert.True(Call(done => sdk.RequestConsult(Application.Context, done)).Success);

            // Signed in again, the patient finds the consult of the first session.
            sdk.Logout(Application.Context);
            Assert.True(Call(done => sdk.Login(Application.Context, done)).Success);
            Refresh(sdk);
            Assert.Equal(requested + 1, sdk.RequestedMessageCount());
        }

        [Fact]
        public async Task SdkErrorReportReachesTheEventLog()
        {
            Assert.True((await new UserAccount().LogIn(ServerFixture.UserName, ServerFixture.Password, "1.0", false)).Successful);
            // A unique mark picks this report out from any other entries in the event log.
            var mark = Guid.NewGuid().ToString();
            try
            {
                // Thrown and caught so the exception carries a stack trace.
                throw new InvalidOperationException("camera busy " + mark);
            }
            catch (Exception ex)
            {
                CoreSDKManager.Instance.LogSDKError("Video consult failed", "error", new Dictionary<string, string> { { "Method", "StartVideoConsult" } }, ex);
            }

            string content = null;
            // The report is awaited by polling up to 100 times at 100 ms intervals, about ten
            // seconds in all.
            for (var wait = 0; content == null && wait < 100; wait++)
            {
                await Task.Delay(100);
                lock (_server.Server.State.Data)
                {
                    // If the log is absent, ?. yields null and the loop keeps waiting.
                    content = _server.Server.State.Data["events"]["log"]?.Select(e => (string)e["Content"]).FirstOrDefault(c => c != null && c.Contains(mark));
                }
            }
            Assert.NotNull(content);
            // Details are expected as "[key, value]" pairs, including a StackTrace entry whose
            // text names this test method.
            Assert.Contains("[Method, StartVideoConsult]", content);
            Assert.Contains("[StackTrace, ", content);
            Assert.Contains(nameof(SdkErrorReportReachesTheEventLog), content);
        }

        [Fact]
        public void ConsultCountsReflectWhatWasRequestedViewedAndStarted()
        {
            var sdk = SignedInSdk();
            var context = Application.Context;

            Refresh(sdk);
            // A new session is expected to start with one unviewed message and no requested
            // consults.
            Assert.Equal(1, sdk.UnviewedMessageCount());
            Assert.Equal(0, sdk.RequestedMessageCount());

            Assert.True(Call(done => sdk.RequestConsult(context, done)).Success);
            // Opening the message center is what brings the unviewed count from 1 to 0.
            Assert.True(Call(done => sdk.MessageCenter(context, done)).Success);
            Refresh(sdk);
            Assert.Equal(0, sdk.UnviewedMessageCount());
            Assert.Equal(1, sdk.RequestedMessageCount());
            Assert.Equal(0, sdk.LockedMessageCount());
            var requested = sdk.GetRequestedConsult(0);
            Assert.Equal("Requested", requested.Status);

            // Starting the video consult moves it from requested to locked, keeping the same
            // ConsultId and gaining a provider.
            Assert.True(Call(done => sdk.StartVideoConsult(requested.ConsultId, context, done)).Success);
            Refresh(sdk);
            Assert.Equal(0, sdk.RequestedMessageCount());
            Assert.Equal(1, sdk.LockedMessageCount());
            Assert.Equal(requested.ConsultId, sdk.GetLockedConsult(0).ConsultId);
            Assert.NotNull(sdk.GetLockedConsult(0).Provider);
        }

        [Fact]
        public void VideoConsultStartsOnDemandOrForRequestedConsult()
        {
            var sdk = SignedInSdk();
            var context = Application.Context;

            // The overload without a consult id starts an on-demand consult, which shows up as one
            // locked video consult.
            Assert.True(Call(done => sdk.StartVideoConsult(context, done)).Success);
            Refresh(sdk);
            Assert.Equal(1, sdk.LockedMessageCount());
            Assert.True(sdk.GetLockedConsult(0).IsVideoConsult);

            // An id offset by 1000 from the locked consult is expected not to match any consult,
            // so the call fails.
            Assert.False(Call(done => sdk.StartVideoConsult(sdk.GetLockedConsult(0).ConsultId + 1000, context, done)).Success);
        }

        [Fact]
        public void SdkTaskRunsUntilCompletedOrCancelled()
        {
            // Taken first so that StartTime, in Unix milliseconds, must fall between this value
            // and the current time.
            var before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            var task = new TDTask("upload");
            Assert.Equal("upload", task.Name);
            Assert.True(task.IsExecuting);
            Assert.InRange(task.StartTime, before, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            // An error followed by Complete still ends execution without marking the task
            // cancelled.
            task.SetError(507, "storage full");
            task.Complete();
            Assert.False(task.IsExecuting);
            Assert.False(task.IsCancelled);
            Assert.True(task.EndTime >= task.StartTime);

            var cancelled = new TDTask("download");
            // Cancel alone both marks the task cancelled and stops it executing.
            cancelled.Cancel("user left");
            Assert.True(cancelled.IsCancelled);
            Assert.False(cancelled.IsExecuting);
        }

        /// <summary>
        /// Signs the singleton in with a random token and returns it, ready for the consult tests.
        /// </summary>
        private static CoreSDKManager SignedInSdk()
        {
            var sdk = CoreSDKManager.Instance;
            Assert.True(Call(done => sdk.LoginWithToken(Application.Context, Guid.NewGuid().ToString(), done)).Success);
            return sdk;
        }

        private static void Refresh(CoreSDKManager sdk)
        {
            // TrySetResult ignores any callback after the first, so a repeated callback cannot
            // throw.
            var refreshed = new TaskCompletionSource<bool>();
            sdk.Refresh(Application.Context, () => refreshed.TrySetResult(true));
            Assert.True(refreshed.Task.Wait(CallbackWait), "Refresh did not call back.");
        }

        /// <summary>
        /// Starts an SDK call, handing it a completion callback of (success, code, error), then
        /// waits for that callback and returns its values. The Result is read only after Wait has
        /// confirmed completion.
        /// </summary>
        private static (bool Success, int Code, string Error) Call(Action<Action<bool, int, string>> call)
        {
            var result = new TaskCompletionSource<(bool, int, string)>();
            call((success, code, error) => result.TrySetResult((success, code, error)));
            Assert.True(result.Task.Wait(CallbackWait), "The SDK did not call back.");
            return result.Task.Result;
        }
    }
}
