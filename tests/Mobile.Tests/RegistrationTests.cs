/*
 * Drives account creation, adding patients to a signed-in account, sign-up from an eligibility
 * record or an invitation, lookups, providers and app-version and server-status checks against the
 * shared server. Each new user name (rpatel, klee, mlopez, scarter) is created once and asserted
 * as taken or used afterwards, so the tests expect the server as the fixture starts it.
 * ServiceConfiguration's test URL and User.Instance are process-wide. Tests that change them put
 * the old values back in finally so the rest of the collection still reaches the server as the
 * fixture's user. CreateAccount fills in fixed personal data and keeps the first questionCount of
 * two security answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Mobile.BLL.Common.BusinessObjects;
using Mobile.DOL.Common;
using Mobile.SAL.Common;
using Mobile.SAL.Common.ServiceAccess;
using Xunit;
using PatientRegistration = Mobile.BLL.Common.BusinessObjects.PatientRegistration;

namespace Mobile.Tests
{
    [Collection("server")]
    public class RegistrationTests
    {
        /// <summary>
        /// This password has a symbol. "Maple2026" below drops only the symbol to trigger that
        /// single requirement.
        /// </summary>
        private const string NewPassword = "Maple#2026";
        private readonly ServerFixture _server;

        public RegistrationTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task CreatedAccountSignsInAndItsUserNameIsThenTaken()
        {
            var registration = new RegistrationService();
            // The options say two security answers are required out of three questions, and they
            // list the symbol rule that the weak password breaks.
            var options = await registration.StartCreateAccount();
            Assert.True(options.Successful);
            Assert.Equal(2, options.Settings.RequiredSecurityQuestionCount);
            Assert.Equal(3, options.SecurityQuestions.Count);
            Assert.Contains(options.PasswordRequirements, r => r.Message == "Use at least one symbol.");

            // ValidateUserName answers a tuple. Its validation says whether the name is still
            // free, and the fixture's own user name is not.
            Assert.True((await registration.ValidateUserName("rpatel")).validation.IsValid);
            Assert.False((await registration.ValidateUserName(ServerFixture.UserName)).validation.IsValid);

            Assert.Equal("acct_username_taken", (await CreateAccount(ServerFixture.UserName, NewPassword, 2)).Messages.Single().Code);
            // A failed password check puts the requirement text inside the message's own Messages
            // list, not in its Code.
            Assert.Equal("Use at least one symbol.", (await CreateAccount("rpatel", "Maple2026", 2)).Messages.Single().Messages.Single());
            // One answer when two are required gives acct_security_questions.
            Assert.Equal("acct_security_questions", (await CreateAccount("rpatel", NewPassword, 1)).Messages.Single().Code);

            var created = await CreateAccount("rpatel", NewPassword, 2);
            Assert.True(created.Successful);
            Assert.False(string.IsNullOrEmpty(created.Token.AccessToken));
            // The new account signs in through LoginService with its patient, whose first name
            // "Ravi" is the helper's default.
            var account = await new LoginService().LogIn("rpatel", NewPassword, "1.0", false, null);
            Assert.True(account.Successful);
            Assert.Equal("Ravi", account.Patients.Single().FirstName);
            Assert.False((await registration.ValidateUserName("rpatel")).validation.IsValid);
        }

        [Fact]
        public async Task PatientIsAddedToTheSignedInAccountAsTheOptionsRequire()
        {
            // klee's own patient is created as Kim, which is why registering "myself" below fails
            // with reg_self_exists.
            Assert.True((await CreateAccount("klee", NewPassword, 2, "Kim")).Successful);
            // The current User.Instance credentials are saved and restored in finally, because the
            // sign-in below runs as klee.
            var (userName, password) = (User.Instance.UserName, User.Instance.Password);
            try
            {
                // klee signs in through UserAccount before PatientRegistration.Instance is used.
                Assert.True((await new UserAccount().LogIn("klee", NewPassword, "1.0", false)).Successful);
                var registration = PatientRegistration.Instance;
                var options = await registration.GetRegistrationOptions();
                Assert.True(options.Successful);
                // Languages come in server order, and Spanish is the second entry.
                Assert.Equal(new[] { "English", "Spanish", "French" }, options.Languages.Select(l => l.Name));
                // A four-digit ZIP gets the error text. An empty optional middle name gives null,
                // meaning no error.
                Assert.Equal("Please enter a 5-digit ZIP code.", registration.ValidateOptionalField("zip", "9394"));
                Assert.Null(registration.ValidateOptionalField("middleName", ""));
                // With _registeringMyself set, relationship index 0 maps to id "1", and the self
                // relationship is left out of GetRelationships.
                registration._registeringMyself = true;
                Assert.Equal("1", registration.GetSelectedRelationshipId(0));
                Assert.DoesNotContain(registration.GetRelationships(), r => r.Code == PatientRegistration.RELATIONSHIP_SELF_CODE);

                var accounts = await new PatientDetailService("klee", NewPassword).GetEligibilityAccounts();
                Assert.Equal("Member ID from your benefits card", accounts.SubscriberIdPrompt);
                // Exactly one eligibility account requires a subscriber id. Its EmployerAccountId
                // is what the eligibility step selects.
                var acme = accounts.EligibilityAccount.Single(a => a.IsSubscriberIdRequired);

                var demographics = new CreateRegistrationDemographics { FirstName = "Ava", LastName = "Lee", DateOfBirth = new DateTime(2019, 5, 1), LanguageId = options.Languages.Single(l => l.Name == "Spanish").Id };
                registration.UpdateDemographicData(demographics, registration.GetSelectedRelationshipId(0));
                // With an eligibility account offered, the flow asks for the eligibility screen.
                Assert.Equal(PatientRegistration.EligibilityScreenOption.SHOW, registration.ShowEligibilityScreen());
                registration.UpdateEligibilityData(new CreateRegistrationEligibility { AccountId = acme.EmployerAccountId.ToString() }, true);
                // Registering self fails because klee already has a self patient.
                Assert.Equal("reg_self_exists", (await registration.AddPatient()).Messages.Single().Code);

                registration._registeringMyself = false;
                // Switching to the Child relationship gets past the self check. Missing contact
                // details give reg_field_required, and after ZIP, phone and email are set the next
                // gap is the subscriber id.
                registration.UpdateDemographicData(demographics, registration.GetRelationships().Single(r => r.Name == "Child").Id);
                registration.UpdateEligibilityData(new CreateRegistrationEligibility { AccountId = acme.EmployerAccountId.ToString() }, true);
                Assert.Equal("reg_field_required", (await registration.AddPatient()).Messages.Single().Code);
                (demographics.ZipCode, demographics.PhoneNumber, demographics.EmailAddress) = ("93940", "5550104477", "ava.lee@example.com");
                Assert.Equal("reg_subscriber_id_required", (await registration.AddPatient()).Messages.Single().Code);
                // The subscriber id is written straight into the pending registration data that
                // AddPatient sends.
                registration._regData.Eligibility.SubscriberId = "ACM-50113";
                var added = await registration.AddPatient();
                Assert.True(added.Successful);

                var patients = (await new LoginService().LogIn("klee", NewPassword, "1.0", false, null)).Patients;
                // The answer's property is spelled PatientIdEncryped as declared. The new patient
                // is found by it in a fresh sign-in.
                var ava = patients.Single(p => p.PatientIdEncrypted == added.PatientIdEncryped);
                // 3 is the Child relationship id, as asserted in a later test, and 2 is Spanish's
                // language id. Care authorization is recorded as accepted.
                Assert.Equal((3L, 2L, true), (ava.RelationshipId, ava.PatientLanguageId.Value, ava.CareAuthorizationAccepted));
                var contact = (await new PatientDetailService("klee", NewPassword).ContactInfo(ava.PatientIdEncrypted)).PatientContact;
                Assert.Equal(("93940", "5550104477", "ava.lee@example.com"), (contact.ZipCode, contact.MobilePhone, contact.EmailAddress));
                // A wrong password makes the lookup answer unsuccessful.
                Assert.False((await new LookupService("klee", "wrong").GetRegistrationOptions()).Successful);

                // A path the backend doesn't have answers an empty body: a parse failure, not a crash.
                ServiceConfiguration.UpdateTestServerUrl(_server.Server.Address + "none/");
                // A new LookupService is built after the URL change so its requests go to the
                // "none/" path.
                var lookup = new LookupService("klee", NewPassword);
                Assert.Equal("error_parse_service_response", (await lookup.GetRegistrationOptions()).Messages.Single().Code);
                // AddPatient with the same pending data hits the same empty body and the same
                // parse error.
                Assert.Equal("error_parse_service_response", (await lookup.AddPatient(registration._regData)).Messages.Single().Code);
            }
            finally
            {
                // The fixture's address comes back even when an assertion above failed.
                ServiceConfiguration.UpdateTestServerUrl(_server.Server.Address);
                (User.Instance.UserName, User.Instance.Password) = (userName, password);
            }
        }

        [Fact]
        public async Task EligiblePersonBecomesAUserWithTheVerifiedToken()
        {
            var registration = new RegistrationService();
            // Registration code C2001 prefills Maria's name and email. The unknown code C9999
            // fails.
            var start = await registration.StartRegistration("C2001");
            Assert.Equal(("Maria", "maria.lopez@example.com"), (start.RegistrationStart.FirstName, start.RegistrationStart.EmailAddress));
            Assert.False((await registration.StartRegistration("C9999")).Successful);
            Assert.True((await registration.CheckEmailAdressExists("Jane.Smith@example.com", null, null)).EmailExists);
            // With C2001 passed, Maria's own address is not reported as existing, while Jane's
            // address is.
            Assert.False((await registration.CheckEmailAdressExists("maria.lopez@example.com", null, "C2001")).EmailExists);

            var acme = Guid.Parse("3f2504e0-4f89-41d3-9a0c-0305e82c3301");
            var dob = start.RegistrationStart.DateOfBirth.Value;
            // The right person with the wrong subscriber id is not eligible.
            var wrongId = await registration.CheckEligibility(dob, "Maria", null, "Lopez", acme, "ACM-00000", null, 1, null, null, null, null);
            Assert.Equal("reg_not_eligible", wrongId.Messages.Single().Code);
            // " maria " and "LOPEZ" still match, so names are compared without surrounding spaces
            // or case.
            var eligible = await registration.CheckEligibility(dob, " maria ", null, "LOPEZ", acme, "ACM-44821", null, 1, null, null, null, null);
            Assert.True(eligible.Successful);

            // The eligibility answer carries the verified token. Only the user name and password
            // are added before AddUser.
            var user = eligible.NewUserEligibility;
            user.UserName = "mlopez";
            user.Password = NewPassword;
            var added = await registration.AddUser(user, "1.0");
            Assert.True(added.Successful);
            // The new user's patient keeps the date of birth from the registration record.
            Assert.Equal(dob, added.Patients.Single().DateOfBirth);
            Assert.True((await new LoginService().LogIn("mlopez", NewPassword, "1.0", false, null)).Successful);

            // Reusing the same verified token for a second user name is refused.
            user.UserName = "mlopez2";
            Assert.Equal("reg_eligibility_not_verified", (await registration.AddUser(user, "1.0")).Messages.Single().Code);
        }

        [Fact]
        public async Task InvitationAnswersTheInviteesDetailsUntilItIsUsed()
        {
            var login = new LoginService();
            // The invitation code resolves to the invitee's details, with no existing user.
            var invited = await login.RegisterNewUserInfo("INV3f8a21c9d0");
            Assert.True(invited.Successful);
            Assert.Equal(("Sam", "sam.carter@example.com", false), (invited.EligibilityInformation.FirstName, invited.EmailAddress, invited.UserExists));
            Assert.Equal("reg_invitation_invalid", (await login.RegisterNewUserInfo("INV000000000")).Messages.Single().Code);

            // The date of birth is filled in before the invitee becomes a user through AddUser.
            invited.EligibilityInformation.DateOfBirth = new DateTime(1979, 3, 14);
            var user = new NewUserEligibility { EligibilityInformation = invited.EligibilityInformation, EligibilityVerifiedToken = invited.EligibilityVerifiedToken,
                EmailAddress = invited.EmailAddress, UserName = "scarter", Password = NewPassword };
            Assert.Equal("Carter", (await new RegistrationService().AddUser(user, "1.0")).Patients.Single().LastName);
            // Once used, the invitation no longer answers.
            Assert.False((await login.RegisterNewUserInfo("INV3f8a21c9d0")).Successful);
        }

        [Fact]
        public async Task SearchesFilterByTheirTermAndListsNeedTheCaller()
        {
            var lookup = new LookupService(ServerFixture.UserName, ServerFixture.Password);
            // "am" matches both medications in this order. An empty term returns an empty list
            // rather than every medication.
            Assert.Equal(new[] { "Amoxicillin", "Amlodipine" }, (await lookup.MedicationSearch("am")).Medications.Select(m => m.Name));
            Assert.Empty((await lookup.MedicationSearch("")).Medications);

            // Relationship types are read without credentials. Id 3 is "Child".
            var relationships = await new RegistrationService().GetPatientRelationships();
            Assert.Equal("Child", relationships.RelationshipTypes.Single(r => r.RelationshipTypeId == 3).Name);
            var questions = await new UserAdminService(ServerFixture.UserName, ServerFixture.Password).GetSecurityQuestions();
            Assert.Equal(3, questions.SecurityQuestions.Count);
            // The same call with a wrong password is unsuccessful.
            Assert.False((await new UserAdminService(ServerFixture.UserName, "wrong").GetSecurityQuestions()).Successful);
            Assert.Equal("es", (await new PatientDetailService(ServerFixture.UserName, ServerFixture.Password).GetLanguages()).Languages[1].Code);
        }

        [Fact]
        public async Task OnDemandProvidersAreThoseOfTheStateAndServiceLine()
        {
            var providers = new ProviderService(ServerFixture.UserName, ServerFixture.Password);
            Assert.Equal(new[] { "Family Medicine", "Pediatrics", "Behavioral Health" }, (await providers.GetMedicalSpecialties()).MedicalSpecialties.Select(s => s.Name));
            // The lowercase "mn" still finds the one behavioral-health provider. Texas urgent care
            // returns an empty provider list.
            Assert.Equal("Berg", (await providers.GetOnDemandProviders("mn", "SL-BH")).Providers.Single().LastName);
            Assert.Empty((await providers.GetOnDemandProviders("TX", "SL-URG")).Providers);
        }

        [Fact]
        public async Task AppVersionIsPerPlatformAndServerStatusFollowsTheServer()
        {
            var login = new LoginService();
            // Each platform has its own current and minimum versions. An unknown platform such as
            // "Windows" is unsuccessful.
            var android = await login.GetCurrentAppVersion("Android");
            Assert.Equal(("3.2.0", "3.0.0"), (android.Version, android.MinimumSupportedVersion));
            Assert.Equal("3.1.4", (await login.GetCurrentAppVersion("iOS")).Version);
            Assert.False((await login.GetCurrentAppVersion("Windows")).Successful);
            // The identity provider comes from the version answer and is used for an OpenID
            // Connect sign-in with an access token.
            var idp = android.IdentityProviders.Single(p => p.Name == "Clinic ID");
            Assert.True((await login.OpenIdConnectLogIn(idp, "oidc-at-51f0")).Successful);

            Assert.True((await login.GetServerURLStatus("Android")).Successful);
            // Port 0 lets the OS pick a free port. Stopping the listener leaves nothing listening
            // there, so requests to it cannot connect.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            try
            {
                ServiceConfiguration.UpdateTestServerUrl($"http://127.0.0.1:{closedPort}/");
                // An unreachable server gives an unsuccessful status instead of an exception.
                Assert.False((await login.GetServerURLStatus("Android")).Successful);
            }
            finally
            {
                ServiceConfiguration.UpdateTestServerUrl(_server.Server.Address);
            }
        }

        private static Task<Mobile.SAL.Common.DataTransferObjects.Response.CreateAccountResponse> CreateAccount(
            string userName, string password, int questionCount, string firstName = "Ravi")
        {
            var answers = new List<CreateAccountSecurityQuestion>
            {
                new CreateAccountSecurityQuestion { SecurityQuestionId = 1, Answer = "Fresno" },
                new CreateAccountSecurityQuestion { SecurityQuestionId = 3, Answer = "Ortiz" }
            };
            return new RegistrationService().CreateAccount(firstName, "Lee", null, new DateTime(1988, 7, 9), userName + "@example.com",
                userName, password, answers.Take(questionCount).ToList(), null, null, null);
        }
    }
}
