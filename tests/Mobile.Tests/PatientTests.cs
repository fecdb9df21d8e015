/*
 * Calls the patient-facing service clients (patient details, user admin, visits and lookup)
 * against the shared test server and checks each write by reading it back, either through a
 * service or straight from the server's state. Most steps check one successful call and one
 * refused input, and Code reads the refused call's single error code. Changes to the signed-in
 * account's email and security questions are undone in finally blocks, because the other tests in
 * the collection use the same account. Kept reads stored patient profiles directly from the
 * state's Data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.ServiceAccess;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Mobile.Tests
{
    [Collection("server")]
    public class PatientTests
    {
        /// <summary>
        /// Jane and Tom are encrypted patient ids the server knows; Nobody matches no patient and
        /// is used to get not-found codes.
        /// </summary>
        private const string Jane = "P5b81c0e2a7f4";
        private const string Tom = "P2c94d7a13e06";
        private const string Nobody = "P000000000000";

        private readonly ServerFixture _server;
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// clients, all signed in as the fixture's user.
        /// </summary>
        private readonly PatientDetailService _details = new PatientDetailService(ServerFixture.UserName, ServerFixture.Password);
        private readonly UserAdminService _admin = new UserAdminService(ServerFixture.UserName, ServerFixture.Password);

        public PatientTests(ServerFixture server)
        {
            _server = server;
        }

        private JToken Kept(string key, string patientId)
        {
            // This reads the state without taking the lock on Data.
            return _server.Server.State.Data[key]["patients"][patientId];
        }

        private static async Task<string> Code<T>(Task<T> call) where T : ServiceResponse
        {
            // Single throws unless there is exactly one message, so a response with no code or
            // with several codes fails the test.
            return (await call).Messages.Single().Code;
        }

        [Fact]
        public async Task ContactInfoAndEmailUpdatesAreReadBack()
        {
            var info = await _details.ContactInfo(Jane);
            Assert.Contains(info.States, s => s.Abbreviation == "MN");
            var contact = info.PatientContact;
            Assert.Equal("Springfield", contact.City);
            Assert.Equal("jane.smith@example.com", contact.EmailAddress);
            Assert.Equal("patient_not_found", await Code(_details.ContactInfo(Nobody)));

            contact.Address1 = "40 Oak Ave";
            contact.StatedHeight = 168;
            Assert.True((await _details.UpdateContactInfo(contact, false)).Successful);
            // A blank zip code makes the contact invalid, so the read below still sees the zip
            // code from the earlier successful update.
            contact.ZipCode = "";
            Assert.Equal("contact_required", await Code(_details.UpdateContactInfo(contact, false)));

            Assert.Equal("email_invalid", await Code(_admin.UpdateEmail("jane.example.org")));
            // The new email applies to the signed-in account; finally puts the old address back so
            // later tests still read it.
            Assert.True((await _admin.UpdateEmail("jane@example.org")).Successful);
            try
            {
                var read = (await _details.ContactInfo(Jane)).PatientContact;
                // The zip code read back is not blank, which shows the refused update stored
                // nothing.
                Assert.Equal(("40 Oak Ave", 168, "62701", "jane@example.org"), (read.Address1, read.StatedHeight, read.ZipCode, read.EmailAddress));
            }
            finally
            {
                await _admin.UpdateEmail("jane.smith@example.com");
            }
            Assert.True((await _details.LastProfileUpdate(Jane)).Successful);
            // LastProfileUpdate only stamps the stored profile, so the check is that the field now
            // exists.
            Assert.NotNull(Kept("profiles", Jane)["LastProfileUpdate"]);
        }

        [Fact]
        public async Task MedicalDetailsDemographicsAndSettingsAreSavedAndReadBack()
        {
            var meds = new List<Medication> { new Medication { Name = "Albuterol", Dosage = "90 mcg" } };
            var allergies = new List<Allergy> { new Allergy { AllergyId = 1 } };
            var social = new List<SocialHistoryQuestion> { new SocialHistoryQuestion { SocialHistoryId = "TobaccoUse", AnswerValue = "No" } };
            Assert.True((await _details.Update(Tom, true, true, false, meds, allergies, null, social)).Successful);
            Assert.Equal("meddet_name_required", await Code(_details.Update(Tom, true, false, false, new List<Medication> { new Medication() }, null, null)));

            var read = await _details.Details(Tom);
            Assert.Equal("Albuterol", read.PatientMedications.Single().Name);
            // The allergy was sent by id alone, and the name comes back filled in by the server.
            Assert.Equal("Penicillin", read.PatientAllergies.Single().Name);
            Assert.False(read.HasPatientMedicalConditions);
            Assert.Equal("No", read.SocialHistory.Questions.Single(q => q.SocialHistoryId == "TobaccoUse").AnswerValue);

            // The first required question is used, and Options[1] below needs it to have at least
            // two options.
            var ethnicity = (await _details.GetCustomDemographics(Tom)).Questions.First(q => q.IsRequired);
            var answer = new DemographicAnswer { DemographicQuestionId = ethnicity.DemographicQuestionId, Answer = "Martian" };
            // An answer that is not one of the question's options is refused.
            Assert.Equal("demographics_answer_invalid", await Code(_details.UpdateCustomDemographics(Tom, new List<DemographicAnswer> { answer })));
            answer.Answer = ethnicity.Options[1];
            Assert.True((await _details.UpdateCustomDemographics(Tom, new List<DemographicAnswer> { answer })).Successful);
            // Answers holds a single entry after the update.
            Assert.Equal(ethnicity.Options[1], (await _details.GetCustomDemographics(Tom)).Answers.Single().Answer);

            Assert.True((await _details.GetPatientSettings()).PatientSettings.IsCustomDemographicsEnabled);
        }

        [Fact]
        public async Task PictureServiceCodeAndSecurityQuestionsAreKept()
        {
            // The picture is any Base64 text; the stored path joins the patient id and the file
            // name.
            var saved = await _details.SaveProfilePicture(Jane, Convert.ToBase64String(new byte[] { 1, 2, 3 }), "me.jpg");
            Assert.Equal(("me.jpg", $"profilepictures/{Jane}/me.jpg"), (saved.FileName, saved.Path));
            // Text that is not valid Base64 gives picture_unreadable.
            Assert.Equal("picture_unreadable", await Code(_details.SaveProfilePicture(Jane, "not a picture", "me.jpg")));
            Assert.True((await _details.ClearProfilePicture(Jane)).Successful);
            Assert.Null(Kept("profiles", Jane)["Picture"]);

            Assert.True((await _details.AddServiceCode(Tom, "HOME-TYTO")).Successful);
            Assert.Equal("servicecode_invalid", await Code(_details.AddServiceCode(Tom, "NO-SUCH")));
            // The profile stores the service's description, not the code that was sent.
            Assert.Equal("Tyto home exam kit", (string)Kept("profiles", Tom)["Services"].Single());

            // The current questions are saved first so that finally can put them back.
            var before = (await _admin.GetUserSecurityQuestions()).UserSecurityQuestions;
            try
            {
                var questions = new List<UserSecurityQuestion> { new UserSecurityQuestion { SecurityQuestionId = 1, Answer = "Springfield" }, new UserSecurityQuestion { SecurityQuestionId = 3, Answer = "Jones" } };
                Assert.True((await _details.UpdateSecurityQuestions(questions)).Successful);
                var listed = (await _admin.GetUserSecurityQuestions()).UserSecurityQuestions;
                Assert.Equal(new[] { "What city were you born in?", "What is your mother's maiden name?" }, listed.Select(q => q.Question));
                // Giving two answers for the same question id is refused.
                questions[1].SecurityQuestionId = 1;
                Assert.Equal("secq_invalid", await Code(_details.UpdateSecurityQuestions(questions)));
            }
            finally
            {
                await _details.UpdateSecurityQuestions(before);
            }
        }

        [Fact]
        public async Task DependentsAreAddedInvitedAndDeleted()
        {
            // AddDependent returns the whole dependent list, so the new patient is found by first
            // name.
            var ann = (await _details.AddDependent("Ann", "Smith", 2, "F", new DateTime(1984, 6, 1), Guid.Empty, null, 1, false)).Patients.Single(p => p.FirstName == "Ann");
            Assert.Contains((await _details.GetDependentInfo(Jane)).Patients, p => p.PatientIdEncrypted == ann.PatientIdEncrypted);
            // A blank first name gives dependent_required.
            Assert.Equal("dependent_required", await Code(_details.AddDependent("", "Smith", 3, "M", DateTime.Today.AddYears(-2), Guid.Empty, null, 1, false)));
            Assert.Equal("patient_not_found", await Code(_details.GetDependentInfo(Nobody)));

            // Inviting a patient the server does not hold as an adult dependent is refused.
            Assert.Equal("invite_not_adult_dependent", await Code(_details.InviteAdultDependent("tom@example.com", Tom)));
            var mail = new StringWriter();
            var console = Console.Out;
            // The invitation mail is written to the console, so Console.Out is redirected to
            // capture it and restored in finally, since it is shared by the whole process.
            Console.SetOut(mail);
            try
            {
                Assert.True((await _details.InviteAdultDependent("ann@example.com", ann.PatientIdEncrypted)).Successful);
            }
            finally
            {
                Console.SetOut(console);
            }
            // Group 1 is the word characters after inviteToken= on the line addressed to ann; if
            // that line is missing the value is empty, and the next check fails.
            var token = Regex.Match(mail.ToString(), @"to ann@example\.com: .*inviteToken=(\w+)").Groups[1].Value;
            var invitations = (JArray)_server.Server.State.Data["registration"]["invitations"];
            Assert.Contains(invitations, i => (string)i["Token"] == token && (string)i["PatientIdEncrypted"] == ann.PatientIdEncrypted);

            // The account holder cannot be deleted as a dependent.
            Assert.Equal("dependent_is_account_holder", await Code(_details.DeleteDependent(Jane)));
            // DeleteDependent returns the dependents that remain.
            Assert.DoesNotContain((await _details.DeleteDependent(ann.PatientIdEncrypted)).Patients, p => p.FirstName == "Ann");
        }

        [Fact]
        public async Task ListedDependentsAreRegisteredThenUnassociated()
        {
            // Single needs exactly one unregistered dependent to be listed.
            var lily = (await _details.GetUnRegisteredDependents()).Patients.Single();
            Assert.Equal("dependent_care_authorization_required", await Code(_details.AddUnRegisteredDependents(new List<Patient> { lily })));
            lily.CareAuthorizationAccepted = true;
            // A corrected birth date, sent from a phone set to day-first dates.
            lily.DateOfBirth = new DateTime(2019, 2, 3);
            var culture = CultureInfo.CurrentCulture;
            // Under en-GB the date 3 February 2019 prints as 03/02/2019, which read month-first
            // would mean 2 March, so the equality check below shows that the date survives the
            // round trip.
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            GetDependentInfoResponse added;
            try
            {
                added = await _details.AddUnRegisteredDependents(new List<Patient> { lily });
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            var registered = added.Patients.Single(p => p.ContactId == lily.ContactId);
            Assert.Equal(lily.DateOfBirth, registered.DateOfBirth);
            // A registered dependent no longer appears in the unregistered list.
            Assert.Empty((await _details.GetUnRegisteredDependents()).Patients);

            Assert.True((await _details.RemoveAssociation(registered.PatientIdEncrypted)).Successful);
            // A null patient id is accepted, and two patients are listed once the association is
            // removed.
            Assert.Equal(2, (await _details.GetDependentInfo(null)).Patients.Count);
        }

        [Fact]
        public async Task InsurancesAreAddedUpdatedAndDeleted()
        {
            var plans = await _details.GetInsuranceInfo();
            var plan = plans.RetailInsuranceInfo.First();
            Assert.Equal("Member ID", plans.SubscriberIdLabel);
            Assert.Contains((await _details.GetPatientRelationships()).Relationships, r => r.Code == "CHILD" && r.Id == "3");

            var born = new DateTime(1985, 4, 12);
            // Without a subscriber name and birth date the call is refused; relationship "3" is
            // the CHILD relationship checked above.
            Assert.Equal("ins_subscriber_required", await Code(_details.AddPatientInsuranceInfo(Tom, plan.InsuranceId, "M-1", null, null, null, "G-7", null, "3", null, null)));
            Assert.True((await _details.AddPatientInsuranceInfo(Tom, plan.InsuranceId, "M-1", "Jane", "Smith", born, "G-7", null, "3", null, null)).Successful);
            var saved = (await _details.GetPatientInsuranceInfo(Tom, false)).PatientRetailInsuranceInfo.Single();
            Assert.Equal((plan.InsuranceName, "M-1", born), (saved.InsuranceName, saved.SubscriberId, saved.SubscriberDateOfBirth));
            // No card images were given, so there is no card to send.
            Assert.Equal("ins_card_missing", await Code(_details.SendInsuranceCardToEhr(saved.PatientInsuranceId)));

            var updated = await _details.UpdatePatientInsuranceInfo(Tom, saved.PatientInsuranceId, plan.InsuranceId, "M-2", "Jane", "Smith", born, "G-7", null, true, "3", false, null, null);
            Assert.Equal("M-2", updated.SubscriberId);
            // After the update the insurance is listed only when GetPatientInsuranceInfo is called
            // with true, so the two reads differ only by that flag.
            Assert.Empty((await _details.GetPatientInsuranceInfo(Tom, false)).PatientRetailInsuranceInfo);
            Assert.Single((await _details.GetPatientInsuranceInfo(Tom, true)).PatientRetailInsuranceInfo);

            Assert.True((await _details.DeletePatientInsuranceInfo(Tom, saved.PatientInsuranceId)).Successful);
            // A second delete finds nothing and gives ins_unknown.
            Assert.Equal("ins_unknown", await Code(_details.DeletePatientInsuranceInfo(Tom, saved.PatientInsuranceId)));
        }

        /// <summary>
        /// Ties a saved insurance to a visit request and leaves every field for a new insurance
        /// null.
        /// </summary>
        private Task<UseSavedOrNewInsuranceInfoResponse> UseSaved(string visitRequestId, string patientInsuranceId)
        {
            return _details.UseSavedOrNewInsurance(visitRequestId, patientInsuranceId, null, null, null, null, null, null, null, null, null, null, null);
        }

        [Fact]
        public async Task InsuranceIsTiedToAVisitRequestAndItsCardSentToTheEhr()
        {
            var card = Convert.ToBase64String(new byte[] { 9, 8, 7 });
            // Relationship "1" is given with no subscriber names, and the saved record takes the
            // patient's first name, as checked next; front and back card images are both given.
            Assert.True((await _details.AddPatientInsuranceInfo(Jane, "I100", "M-9", null, null, null, null, null, "1", card, card)).Successful);
            var saved = (await _details.GetPatientInsuranceInfo(Jane, true)).PatientRetailInsuranceInfo.Single();
            Assert.Equal("Jane", saved.SubscriberFirstName);

            var visits = new PatientVisitService(ServerFixture.UserName, ServerFixture.Password);
            var request = (await visits.VisitRequests(Jane, 1, "OnDemand")).VisitId;
            var tied = await UseSaved(request, saved.PatientInsuranceId);
            // The copay comes back with the insurance: 25 for this saved plan and 15 for plan I200
            // below.
            Assert.Equal((saved.PatientInsuranceId, 25m), (tied.PatientRetailInsuranceInfo.PatientInsuranceId, tied.Copay));
            // With its save flag false, the new insurance is tied to the request but not added to
            // the patient's list, which still holds one entry.
            var fresh = await _details.UseSavedOrNewInsurance(request, null, "I200", "S-5", false, "Ann", "Smith", new DateTime(1984, 6, 1), null, null, "2", null, null);
            Assert.Equal(("Summit Health HMO", 15m), (fresh.PatientRetailInsuranceInfo.InsuranceName, fresh.Copay));
            Assert.Single((await _details.GetPatientInsuranceInfo(Jane, true)).PatientRetailInsuranceInfo);
            // Relationship Self: the request's patient is the subscriber, and a saved insurance joins the patient's list.
            var kept = await _details.UseSavedOrNewInsurance(request, null, "I200", "S-6", true, null, null, null, null, null, "1", null, null);
            Assert.Equal("Jane", kept.PatientRetailInsuranceInfo.SubscriberFirstName);
            // The list now holds two: the first insurance and the one saved with flag true.
            Assert.Equal(2, (await _details.GetPatientInsuranceInfo(Jane, true)).PatientRetailInsuranceInfo.Count);
            var tomsRequest = (await visits.VisitRequests(Tom, 1, "OnDemand")).VisitId;
            // An insurance saved for another patient is refused on Tom's request.
            Assert.Equal("ins_unknown", await Code(UseSaved(tomsRequest, saved.PatientInsuranceId)));
            Assert.Equal("visit_not_found", await Code(UseSaved("VR-none", saved.PatientInsuranceId)));
            Assert.Equal("visitrequest_required", await Code(UseSaved("", saved.PatientInsuranceId)));

            // This insurance was saved with card images, so sending it succeeds, while the call
            // without images in the previous test was refused.
            Assert.True((await _details.SendInsuranceCardToEhr(saved.PatientInsuranceId)).Successful);
            Assert.Equal("ins_unknown", await Code(_details.SendInsuranceCardToEhr("PI-none")));
            // Both saved insurances are deleted so that they do not stay in Jane's list.
            await _details.DeletePatientInsuranceInfo(Jane, saved.PatientInsuranceId);
            await _details.DeletePatientInsuranceInfo(Jane, kept.PatientRetailInsuranceInfo.PatientInsuranceId);
        }

        [Fact]
        public async Task PrimaryCarePhysicianIsSavedFromSearchOrTypedIn()
        {
            var lookup = new LookupService(ServerFixture.UserName, ServerFixture.Password);
            var found = (await lookup.PcpSearch("springfield")).PcpList;
            // A one-word search returns two doctors in this order, and adding a second word
            // narrows the result to one.
            Assert.Equal(new[] { "Reyes", "Lee" }, found.Select(d => d.LastName));
            Assert.Equal("Lee", (await lookup.PcpSearch("grace springfield")).PcpList.Single().LastName);
            Assert.Equal("pcp_search_term_required", await Code(lookup.PcpSearch("")));

            // The value is null, not false, while no physician has been recorded.
            Assert.Null((await _details.GetPcp(Tom)).HasPrimaryCarePhysician);
            // found[1] is the doctor named Lee, given the order checked above.
            Assert.True((await _details.SavePcpFromSearch(found[1], Tom)).Successful);
            Assert.Equal("Prairie Pediatrics", (await _details.GetPcp(Tom)).Pcp.PracticeName);
            // An id that the search does not know is refused.
            Assert.Equal("pcp_unknown", await Code(_details.SavePcpFromSearch(new PrimaryCarePhysician { PrimaryPhysicianId = "D999" }, Tom)));

            var typed = new PrimaryCarePhysician { FirstName = "Rita", PhoneNumber = "555-0123" };
            Assert.Equal("pcp_name_required", await Code(_details.SavePcpFromManual(true, typed, Tom)));
            typed.LastName = "Moreno";
            Assert.True((await _details.SavePcpFromManual(true, typed, Tom)).Successful);
            var pcp = await _details.GetPcp(Tom);
            Assert.True(pcp.HasPrimaryCarePhysician);
            Assert.Equal("Moreno", pcp.Pcp.LastName);
            // Passing false with a null physician clears the saved one, so the flag becomes false
            // and Pcp is null.
            Assert.True((await _details.SavePcpFromManual(false, null, Tom)).Successful);
            pcp = await _details.GetPcp(Tom);
            Assert.False(pcp.HasPrimaryCarePhysician);
            Assert.Null(pcp.Pcp);
        }

        [Fact]
        public async Task TytoPairingIsWorkedOutFromWhatItIsGiven()
        {
            // QR codes come back as Base64 of UTF-8 text and are decoded here to compare the
            // payload.
            string Decode(string qrCode) => Encoding.UTF8.GetString(Convert.FromBase64String(qrCode));

            var pairing = await _details.GetTytoPairingInfo(Jane, "HomeNet", "s3cret");
            // A password gives type WPA, and the payload ends with the patient id.
            Assert.Equal($"WIFI:S:HomeNet;T:WPA;P:s3cret;patient:{Jane};", Decode(pairing.qrCode));
            Assert.Equal("tyto_ssid_required", await Code(_details.GetTytoPairingInfo(Jane, "", "s3cret")));

            // A null password gives type nopass with an empty P, and the station id takes the
            // place of the patient field.
            Assert.Equal("WIFI:S:Lobby;T:nopass;P:;station:TS-0042;", Decode((await _details.GetTytoStationPairingInfo("TS-0042", "Lobby", null)).qrCode));
            Assert.Equal("tyto_station_unknown", await Code(_details.GetTytoStationPairingInfo("TS-9", "Lobby", null)));

            var terms = await _details.GetTytoTermsInfo();
            Assert.StartsWith("The exam kit", terms.termsAndConditions);
            // Only the presence of the privacy policy is checked, not its text.
            Assert.False(string.IsNullOrEmpty(terms.privacyPolicy));
        }
    }
}
