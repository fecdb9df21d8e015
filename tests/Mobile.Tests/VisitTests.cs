/*
 * Drives patient visit flows end to end against the server held by ServerFixture, using
 * PatientVisitService, plus ProviderService and BillingService where a flow needs them. The flows
 * covered are visit start and updates, coupons and closing, visit requests and payment, the
 * waiting room with invited participants, a seeded scheduled visit, and visit images. Each test
 * chains calls on one visit id and checks both accepted calls and refusals, which are matched by
 * message code through Refused. Tokens the API keeps hidden are read straight from the server's
 * stored JSON in State.Data. One test flips the shared BillingApproves flag and restores it
 * afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.ServiceAccess;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// Every test in the "server" collection gets the same ServerFixture, and xUnit runs them one
    /// at a time. That matters because they change one shared server state, such as BillingApproves
    /// and the seeded scheduled visit.
    /// </summary>
    [Collection("server")]
    public class VisitTests
    {
        /// <summary>
        /// Encrypted ids of patients the server is seeded with. StartVisit and most requests use
        /// Jane, and Tom serves as the second, valid patient to switch to.
        /// </summary>
        private const string Jane = "P5b81c0e2a7f4";
        private const string Tom = "P2c94d7a13e06";
        private readonly ServerFixture _server;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own service
        /// client that signs in with the fixture's credentials.
        /// </summary>
        private readonly PatientVisitService _visits = new PatientVisitService(ServerFixture.UserName, ServerFixture.Password);

        public VisitTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Fills every other Start argument with fixed values, asking for video communication with
        /// device audio. Callers change only the patient, state or reason to reach a refusal.
        /// </summary>
        private Task<StartPatientVisitResponse> StartVisit(string patient = Jane, int stateId = 1, string reason = "Rash")
        {
            return _visits.Start(patient, null, stateId, reason, "555-0101", true, true, true, "fcm-1", "Android", 60, 165, null, "2.1",
                PatientVisit.COMMUNICATION_METHOD_VIDEO, PatientVisit.AUDIO_METHOD_DEVICE);
        }

        /// <summary>
        /// Asserts success here so a failed start stops the test at its cause, and returns the
        /// encrypted id that every later call uses.
        /// </summary>
        private async Task<string> Start()
        {
            var started = await StartVisit();
            Assert.True(started.Successful);
            return started.PatientVisit.PatientVisitIdEncrypted;
        }

        /// <summary>
        /// Reads the full visit list and uses Single, so it throws if the id is listed zero times
        /// or more than once.
        /// </summary>
        private async Task<PatientVisit> Listed(string visitId)
        {
            return (await _visits.GetVisits()).PatientVisits.Single(v => v.PatientVisitIdEncrypted == visitId);
        }

        /// <summary>
        /// Requires only that one of the messages carries the code. Any other messages returned
        /// alongside it are ignored.
        /// </summary>
        private static void Refused(ServiceResponse response, string code)
        {
            Assert.False(response.Successful);
            Assert.Contains(response.Messages, m => m.Code == code);
        }

        [Fact]
        public async Task InitiateAnswersTheChoicesAndStartCreatesTheVisitWithTheStatesDoctor()
        {
            // With no visit id, Initiate returns the choices a new visit is built from: the
            // account's patients in order, three reasons, the states and the consent text.
            var initiated = await _visits.Initiate(null);
            Assert.True(initiated.Successful);
            Assert.Equal(new[] { "Jane", "Tom" }, initiated.Patients.Select(p => p.FirstName));
            Assert.Equal(3, initiated.VisitReasons.Count);
            var iowa = initiated.States.Single(s => s.Abbreviation == "IA");
            Assert.StartsWith("I consent", initiated.ConsentString);
            // Passing an id that matches no visit is refused, while the real id at the Initiate
            // call below is accepted.
            Refused(await _visits.Initiate("Vnope"), "visit_not_found");

            // The state is picked by its abbreviation from the Initiate result rather than by a
            // fixed id. The doctor and the 49 copay checked next belong to Iowa.
            var started = await StartVisit(Tom, iowa.StateId);
            Assert.True(started.Successful);
            Assert.Equal("Okafor", started.Doctor.LastName);
            Assert.False(string.IsNullOrEmpty(started.VideoProvider.SessionId));
            Assert.Equal(49m, started.PatientVisit.Copay);
            Assert.Equal("Started", started.PatientVisit.Status);
            Assert.True((await _visits.Initiate(started.PatientVisit.PatientVisitIdEncrypted)).Successful);
            Refused(await StartVisit("P000"), "visit_patient_unknown");
            // A reason made only of whitespace counts as missing.
            Refused(await StartVisit(reason: " "), "visit_reason_required");

            Assert.Equal("Reyes", (await _visits.GetDoctorOnCall(initiated.States.Single(s => s.Name == "Wisconsin").StateId)).DoctorOnCall.LastName);
            // State id 9 has no doctor on call, so the lookup is refused instead of returning an
            // empty doctor.
            Refused(await _visits.GetDoctorOnCall(9), "visit_doctor_unavailable");
        }

        [Fact]
        public async Task UpdatesShowInTheListedVisitUntilItIsCancelled()
        {
            var visitId = await Start();
            // A date-only value so the stored date can be compared exactly on read-back.
            var lastVisit = new DateTime(2025, 11, 3);
            // The array initializer awaits each call in turn, so the updates reach the server in
            // this order. UpdateProvider first looks up the doctor on call for state 3.
            var updates = new[]
            {
                await _visits.UpdateHardwareCapabilities(visitId, "2.2", false, true, false),
                await _visits.UpdatePatient(visitId, Tom, 140, 35),
                await _visits.UpdatePharmacy(visitId, 3001),
                await _visits.UpdateReason(visitId, "Sinus pain"),
                await _visits.UpdateState(visitId, 2),
                await _visits.UpdateCommunicationMethod(visitId, "Phone"),
                await _visits.UpdateProvider(visitId, (await _visits.GetDoctorOnCall(3)).DoctorOnCall.DoctorIdEncrypted),
                await _visits.UpdateLastDoctorVisitDate(visitId, lastVisit),
                await _visits.UpdatePhoneNumber(visitId, "555-0199"),
                await _visits.VideoStarted(visitId),
                await _visits.SurveyIssued(visitId)
            };
            Assert.All(updates, u => Assert.True(u.Successful));
            // Out-of-range values are refused after the valid updates. The read-back below still
            // shows the earlier values.
            Refused(await _visits.UpdateState(visitId, 42), "visit_state_unknown");
            Refused(await _visits.UpdatePatient(visitId, "P000", 1, 1), "visit_patient_unknown");
            Refused(await _visits.UpdateReason("Vnope", "Rash"), "visit_not_found");

            var visit = await Listed(visitId);
            Assert.Equal((false, true, false, "2.2"), (visit.IsMicrophoneCapable, visit.IsSpeakerCapable, visit.IsVideoCapable, visit.VideoPlatformVersion));
            Assert.Equal((Tom, 140, 35), (visit.PatientIdEncrypted, visit.VisitHeight, visit.VisitWeight));
            Assert.Equal((3001L, "Sinus pain", 2), (visit.PharmacyId, visit.VisitReason, visit.VisitStateId));
            // Switching communication to Phone also makes AudioMethod "Phone", although the visit
            // began with device audio.
            Assert.Equal(("Phone", "Phone"), (visit.CommunicationMethod, visit.AudioMethod));
            // The provider id is the one GetDoctorOnCall(3) returned during the updates.
            Assert.Equal(("D8b03f6a1c572", lastVisit, "555-0199"), (visit.ProviderIdEncrypted, visit.LastDoctorVisitDate, visit.CallBackPhoneNumber));
            Assert.True(visit.VideoStartedDate.HasValue && visit.SurveyIssued);
            // Even after all these updates, the visit still counts as active until it is
            // cancelled.
            Assert.Contains((await _visits.GetActiveVisits()).PatientVisits, v => v.PatientVisitIdEncrypted == visitId);

            // For this on-demand visit the true flag is refused as not scheduled. The seeded
            // scheduled visit accepts true, and false works here.
            Refused(await _visits.CancelVisit(visitId, true), "visit_not_scheduled");
            Assert.True((await _visits.CancelVisit(visitId, false)).Successful);
            Assert.Equal("Cancelled", (await Listed(visitId)).Status);
            // Once cancelled, the visit is ended and any further update is refused.
            Refused(await _visits.UpdateReason(visitId, "Rash"), "visit_ended");
        }

        [Fact]
        public async Task CouponLowersTheCopayAndTheClosedVisitHasItsReceiptAndDischarge()
        {
            var visitId = await Start();
            Refused(await _visits.ApplyCoupon(visitId, "BOGUS"), "coupon_invalid");
            // welcome10 takes 10 off the 49 Iowa-style copay: 49 - 10 = 39. This response reports
            // Copay as a float, hence 39f.
            Assert.Equal(39f, (await _visits.ApplyCoupon(visitId, "welcome10")).Copay);
            Assert.True((await _visits.UpdatePharmacy(visitId, 3001)).Successful);
            // A receipt exists only after the visit is closed, and closing needs a disposition.
            Refused(await _visits.GetReceipt(visitId), "visit_not_finished");
            Refused(await _visits.CloseVisit(visitId, null), "visit_disposition_required");
            Assert.True((await _visits.CloseVisit(visitId, "Completed")).Successful);
            // Closing an already closed visit is refused as ended.
            Refused(await _visits.CloseVisit(visitId, "Completed"), "visit_ended");

            var receipt = (await _visits.GetReceipt(visitId)).Receipt;
            // The receipt keeps the fee and the discount apart, 49 and 10, instead of the 39 net.
            // Nothing has been paid yet.
            Assert.Equal((49m, 10m, 0m), (receipt.Fee, receipt.Discount, receipt.AmountPaid));
            var discharge = await _visits.GetDischarge(visitId);
            Assert.Equal("Ana Reyes, MD", discharge.Discharge.DoctorName);
            Assert.NotNull(discharge.Discharge.DischargeDate);
            // The discharge carries the pharmacy set before closing.
            Assert.Equal(3001, discharge.Pharmacy.PharmacyId);

            // An empty email is refused, and a filled one is accepted for the closed visit.
            Refused(await _visits.RequestMedicalReleaseForm(visitId, ""), "medicalrelease_email_required");
            Assert.True((await _visits.RequestMedicalReleaseForm(visitId, "jane.smith@example.com")).Successful);
        }

        [Fact]
        public async Task VisitRequestIsChangedAndConfirmedWhenFreeOrPaid()
        {
            // A request type the server doesn't know is refused before any request is created.
            Refused(await _visits.VisitRequests(Jane, 1, "Housecall"), "visitrequest_type_unknown");
            var created = await _visits.VisitRequests(Jane, 1, "OnDemand");
            Assert.True(created.Successful);
            var visitId = created.VisitId;
            Assert.Equal(2, (await _visits.GetServiceLines(visitId)).ServiceLines.Count);
            // The service line id comes from the create response, while the count above comes from
            // a separate GetServiceLines call on the same id.
            var urgent = created.ServiceLines.Single(l => l.Name == "Urgent care").ServiceLineId;
            var states = (await _visits.Initiate(null)).States;
            var providers = new ProviderService(ServerFixture.UserName, ServerFixture.Password);
            // For urgent care, state 1 lists Patel then Haddad in that order, and state 2 lists
            // only Patel.
            Assert.Equal(new[] { "Patel", "Haddad" }, (await providers.GetOnDemandProviders(states.Single(s => s.StateId == 1).Abbreviation, urgent)).Providers.Select(p => p.LastName));
            Assert.Equal("Patel", (await providers.GetOnDemandProviders(states.Single(s => s.StateId == 2).Abbreviation, urgent)).Providers.Single().LastName);

            var billing = new BillingService(ServerFixture.UserName, ServerFixture.Password);
            // Reused for every paid confirmation below, so the result depends only on the server's
            // billing flag and the request's state.
            var card = new ConfirmVisitRequestRequest { CardNumber = "4111111111111111", CVV2 = "123", ExpirationMonth = 4, ExpirationYear = 2030, Copay = 49 };
            // Confirming needs a service line first. An unknown line id is refused, and the urgent
            // care line sets the copay to 49.
            Refused(await billing.ConfirmVisitRequest(visitId, card), "visitrequest_serviceline_required");
            Refused(await _visits.UpdateServiceLineWithRTE(visitId, "SL-BH"), "visitrequest_serviceline_unknown");
            Assert.Equal(49m, (await _visits.UpdateServiceLineWithRTE(visitId, urgent)).Copay);

            var updated = await _visits.UpdateVisitRequest(visitId, new UpdateVisitRequest { Reason = "Cough", PhoneNumber = "555-0123", PatientId = Tom });
            Assert.Equal("Cough", updated.GetUpdateVisitRequestResponse.Reason);
            var read = (await _visits.GetVisitRequest(visitId)).GetUpdateVisitRequestResponse;
            // Fields left unset in the update keep their values: the service line and state 1
            // survive a change of reason, phone and patient.
            Assert.Equal(("Cough", "555-0123", Tom, urgent, 1), (read.Reason, read.PhoneNumber, read.PatientId, read.ServiceLineId, read.StateId));
            // Only PatientId is set, and an unknown patient is refused.
            Refused(await _visits.UpdateVisitRequest(visitId, new UpdateVisitRequest { PatientId = "P000" }), "visit_patient_unknown");

            // An empty payment is refused for a paid request. The card is declined while
            // BillingApproves is false.
            Refused(await billing.ConfirmVisitRequest(visitId, new ConfirmVisitRequestRequest()), "billing_payment_required");
            Refused(await billing.ConfirmVisitRequest(visitId, card), "billing_payment_declined");
            // The flag lives in the fixture's shared state. The finally block resets it so later
            // tests see declines again even if the confirmation fails.
            _server.Server.State.BillingApproves = true;
            try
            {
                Assert.True((await billing.ConfirmVisitRequest(visitId, card)).Successful);
            }
            finally
            {
                _server.Server.State.BillingApproves = false;
            }
            // A confirmed request is no longer open, so confirming it again is refused.
            Refused(await billing.ConfirmVisitRequest(visitId, card), "visitrequest_not_open");
            Assert.Equal("Confirmed", (await Listed(visitId)).Status);
            // A confirmed, paid request enters the waiting room directly, unlike a plain started
            // visit, which first needs payment.
            Assert.Equal("Reyes", (await _visits.EnterWaitingRoom(visitId, "Android", "fcm-1", "2.1", true, true, true, null)).Doctor.LastName);

            var freeRequest = await _visits.VisitRequests(Jane, 2, "OnDemand");
            var free = freeRequest.VisitId;
            // The zero-copay line is picked from the state 2 request's own lines, which brings its
            // copay to 0.
            Assert.Equal(0m, (await _visits.UpdateServiceLineWithRTE(free, freeRequest.ServiceLines.Single(l => l.Copay == 0).ServiceLineId)).Copay);
            // With a copay of 0, an empty payment is accepted, whereas the same empty payment was
            // refused for the paid request.
            Assert.True((await billing.ConfirmVisitRequest(free, new ConfirmVisitRequestRequest())).Successful);

            // Scheduled through the request: its link token is issued, and its doctor is the on-call one of its new state.
            var start = DateTime.UtcNow.AddMinutes(5);
            Assert.True((await _visits.UpdateVisitRequest(free, new UpdateVisitRequest { StateId = 3, ScheduledStart = start, ScheduledEnd = start.AddMinutes(30) })).Successful);
            // The token sits only in the server's stored visit list, found here under visits.list
            // by visit id.
            var token = (string)((JArray)_server.Server.State.Data["visits"]["list"]).Single(v => (string)v["PatientVisitIdEncrypted"] == free)["ScheduledVisitToken"];
            Assert.True((await _visits.ValidateScheduledVisitToken(free, token)).Successful);
            // Only IA is listed, matching the state 3 set in the update above.
            Assert.Equal("IA", (await _visits.ConnectToScheduledVisit(free)).ProviderLicensedStates.Single().Abbreviation);
        }

        [Fact]
        public async Task WaitingRoomAnswersTheDoctorAndItsInvitedParticipantsJoin()
        {
            var visitId = await Start();
            // A started visit with an unpaid copay cannot enter the waiting room. The FREEVISIT
            // coupon below covers it, and its result is not checked.
            Refused(await _visits.EnterWaitingRoom(visitId, "Android", "fcm-1", "2.1", true, true, true, null), "visit_payment_required");
            await _visits.ApplyCoupon(visitId, "FREEVISIT");
            var entered = await _visits.EnterWaitingRoom(visitId, "Android", "fcm-1", "2.1", true, true, true, null);
            Assert.True(entered.Successful);
            Assert.Equal(("Reyes", "OpenTok"), (entered.Doctor.LastName, entered.VideoProvider.Name));
            // Entering the room moves the listed status from Started to WaitingRoom.
            Assert.Equal("WaitingRoom", (await Listed(visitId)).Status);

            // The visit that just entered is last in line; a visit not yet waiting would come after it.
            var mine = (await _visits.GetAverageWaitTime(visitId)).AverageWaitTime.Minutes;
            Assert.Equal(mine + 8, (await _visits.GetAverageWaitTime()).AverageWaitTime.Minutes);
            var ads = await _visits.GetWaitingRoomAdvertisements(visitId);
            Assert.Single(ads.BannerAdvertisements);
            Assert.False(string.IsNullOrEmpty(ads.Video.VideoUrl));

            // An empty email is refused even when a name is given.
            Refused(await _visits.InviteVisitParticipant(visitId, "Sam Smith", ""), "participant_name_email_required");
            var participantId = (await _visits.InviteVisitParticipant(visitId, "Sam Smith", "sam@example.com")).Participant.ParticipantIdEncrypted;
            var updated = await _visits.UpdateVisitParticipant(visitId, participantId, "Sam Smith", "sam.smith@example.com", true, true);
            Assert.Equal("sam.smith@example.com", updated.Participant.ParticipantEmail);
            var listed = (await _visits.GetVisitParticipants(visitId)).AllParticipants.Single();
            // The listing hides the invitation token, which is why the token is read from the
            // server data next.
            Assert.Equal(("sam.smith@example.com", (string)null), (listed.ParticipantEmail, listed.InvitationToken));

            var token = (string)((JArray)_server.Server.State.Data["visits"]["participants"])
                .Single(p => (string)p["ParticipantIdEncrypted"] == participantId)["InvitationToken"];
            var validated = await _visits.ValidateVisitParticipantToken(token);
            Assert.Equal("Sam Smith", validated.Participant.ParticipantName);
            // A validated participant gets the same video session the patient received on entering
            // the waiting room.
            Assert.Equal(entered.VideoProvider.SessionId, validated.VideoProvider.SessionId);
            Refused(await _visits.ValidateVisitParticipantToken("PTnope"), "participant_token_invalid");
            Assert.True((await _visits.ParticipantEnterExamRoom(participantId, visitId, "Android", "fcm-2")).Successful);
            // An unknown participant id fails. Only failure is checked, not a message code.
            Assert.False((await _visits.ParticipantEnterExamRoom("VPnope", visitId, "Android", "fcm-2")).Successful);

            Assert.True((await _visits.DeleteVisitParticipant(participantId)).Successful);
            Assert.Empty((await _visits.GetVisitParticipants(visitId)).AllParticipants);
            // After deletion the participant no longer exists, so a second delete is refused.
            Refused(await _visits.DeleteVisitParticipant(participantId), "participant_unknown");
        }

        [Fact]
        public async Task SeededScheduledVisitIsJoinedRescheduledAndCancelled()
        {
            // A visit and token seeded on the server. This test leaves the visit cancelled in the
            // shared state.
            const string visitId = "V9e24b7c5d1a8";
            var validated = await _visits.ValidateScheduledVisitToken(visitId, "svt-5c3e9a71");
            Assert.True(validated.Successful && validated.UserExists && validated.HasRequestingPersonId);
            Assert.Equal(visitId, validated.ScheduledVisitId);
            Refused(await _visits.ValidateScheduledVisitToken(visitId, "svt-wrong"), "visittoken_invalid");
            Assert.Equal("Ready", (await _visits.VerifyScheduledVisitConnectionStatus(visitId)).ReasonCode);

            // A scheduled visit must be connected before it can be confirmed.
            // ConnectToScheduledVisit reports a 35 copay that still needs payment.
            Refused(await _visits.ConfirmVisit(visitId, "Android", "fcm-1", "2.1", true, true, true), "visit_not_connected");
            var connected = await _visits.ConnectToScheduledVisit(visitId);
            Assert.Equal((35m, true), (connected.ConnectToScheduleVisit.Copay, connected.ConnectToScheduleVisit.IsPaymentRequired));
            Assert.Equal(new[] { "MN", "WI" }, connected.ProviderLicensedStates.Select(s => s.Abbreviation));
            Assert.True((await _visits.ConfirmVisit(visitId, "Android", "fcm-1", "2.1", true, true, true)).Successful);
            Assert.True((await _visits.SendReminder(visitId)).Successful);

            // With false the reschedule is refused as late, and true is accepted. The status then
            // reads RescheduleRequested, and after cancelling it reads Cancelled.
            Refused(await _visits.RescheduleVisit(visitId, false), "visit_reschedule_late");
            Assert.True((await _visits.RescheduleVisit(visitId, true)).Successful);
            Assert.Equal("RescheduleRequested", (await _visits.VerifyScheduledVisitConnectionStatus(visitId)).ReasonCode);
            Assert.True((await _visits.CancelVisit(visitId, true)).Successful);
            Assert.Equal("Cancelled", (await _visits.VerifyScheduledVisitConnectionStatus(visitId)).ReasonCode);
            // A cancelled scheduled visit is ended, so connecting again is refused.
            Refused(await _visits.ConnectToScheduledVisit(visitId), "visit_ended");
        }

        [Fact]
        public async Task VisitImagesAreAddedListedAndRemoved()
        {
            var visitId = await Start();
            // Any non-empty bytes will do. Only an empty array is refused below.
            var image = new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 };
            // Each AddImage returns the visit's full image list, so the count grows from 1 to 2.
            Assert.Single((await _visits.AddImage(visitId, "rash.jpg", image)).PatientVisitImages);
            Assert.Equal(2, (await _visits.AddImage(visitId, "arm.jpg", image)).PatientVisitImages.Count);
            Refused(await _visits.AddImage(visitId, "empty.jpg", new byte[0]), "image_required");
            // Images are listed in the order they were added.
            Assert.Equal(new[] { "rash.jpg", "arm.jpg" }, (await _visits.ImageList(visitId)).PatientVisitImages.Select(i => i.FileName));

            // Removal needs the patient id and the file name, and returns the remaining images.
            Assert.Equal("arm.jpg", (await _visits.RemoveImage(visitId, Jane, "rash.jpg")).PatientVisitImages.Single().FileName);
            // The same name cannot be removed twice, and images of an unknown visit are refused.
            Refused(await _visits.RemoveImage(visitId, Jane, "rash.jpg"), "image_not_found");
            Refused(await _visits.ImageList("Vnope"), "visit_not_found");
        }
    }
}
