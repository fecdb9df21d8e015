/*
 * Covers pharmacy search, a patient's pharmacy links, prescriptions, stored cards and visit
 * payment through PharmacyService and BillingService, both signed in with the fixture's
 * credentials against the shared server. Some tests also read and write the server's state
 * directly. AddVisit appends a "Started" visit for Jane to the "visits"/"list" area, and Status
 * reads a visit's "Status" back. Both hold a lock on State.Data while doing so. State a test
 * changes, such as the BillingApproves switch, is reset in finally so the other tests of the
 * "server" collection see the default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.ServiceAccess;
using Newtonsoft.Json.Linq;
using Xunit;
using static Mobile.SAL.Common.ServiceAccess.PharmacyService;

namespace Mobile.Tests
{
    /// <summary>
    /// Through the collection, xUnit passes the one shared ServerFixture into the constructor and
    /// never runs this class in parallel with the other classes of the collection.
    /// </summary>
    [Collection("server")]
    public class PharmacyBillingTests
    {
        /// <summary>
        /// Jane owns every visit AddVisit creates and is the patient in the pharmacy-link calls.
        /// The assertions expect her to start linked to pharmacy 1001 only.
        /// </summary>
        private const string Jane = "P5b81c0e2a7f4";
        private readonly ServerFixture _server;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own pair of
        /// service objects with the fixture's fixed credentials.
        /// </summary>
        private readonly PharmacyService _pharmacies = new PharmacyService(ServerFixture.UserName, ServerFixture.Password);
        private readonly BillingService _billing = new BillingService(ServerFixture.UserName, ServerFixture.Password);

        public PharmacyBillingTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task SearchFiltersByPlaceTypeRadiusAndVisitState()
        {
            // The helper builds the selection with an empty second value and always passes "100"
            // as the radius. It asserts success and returns the ids in the order given, and
            // Assert.Equal on arrays checks that order.
            async Task<long[]> Search(PHARMACY_SEARCH_SELECTION by, PHARMACY_FILTER_BY_TYPE type, string visitState, params string[] terms)
            {
                var found = await _pharmacies.Search(new PharmacySearchSelection(by, ""), type, "100", terms.ToList(), visitState);
                Assert.True(found.Successful);
                return found.Pharmacies.Select(p => p.PharmacyId).ToArray();
            }

            // ZIP 62701 with ALL finds 1001 and 1002. RETAIL on the next line keeps only 1001, so
            // 1002 must be of another type.
            Assert.Equal(new long[] { 1001, 1002 }, await Search(PHARMACY_SEARCH_SELECTION.ZIP, PHARMACY_FILTER_BY_TYPE.ALL, null, "62701"));
            Assert.Equal(new long[] { 1001 }, await Search(PHARMACY_SEARCH_SELECTION.ZIP, PHARMACY_FILTER_BY_TYPE.RETAIL, null, "62701"));
            Assert.Equal(new long[] { 1003 }, await Search(PHARMACY_SEARCH_SELECTION.CITY_STATE, PHARMACY_FILTER_BY_TYPE.ALL, null, "IL", "Chicago"));
            // Springfield, IL: St. Louis lies within 100 miles, Chicago does not; the visit's state leaves out Missouri.
            Assert.Equal(new long[] { 1001, 1002, 1004 }, await Search(PHARMACY_SEARCH_SELECTION.LOCATION, PHARMACY_FILTER_BY_TYPE.ALL, null, "39.7817", "-89.6501"));
            // This is the same point and radius as above, but the visit state "IL" drops 1004, so
            // 1004 is the out-of-state result.
            Assert.Equal(new long[] { 1001, 1002 }, await Search(PHARMACY_SEARCH_SELECTION.LOCATION, PHARMACY_FILTER_BY_TYPE.ALL, "IL", "39.7817", "-89.6501"));
            // With selection NONE and no terms at all, the MAIL_ORDER filter alone still returns
            // 1005.
            Assert.Equal(new long[] { 1005 }, await Search(PHARMACY_SEARCH_SELECTION.NONE, PHARMACY_FILTER_BY_TYPE.MAIL_ORDER, null));

            // A list holding one empty string counts as no terms for a ZIP search. The visit state
            // is left to the method's default.
            var noTerms = await _pharmacies.Search(new PharmacySearchSelection(PHARMACY_SEARCH_SELECTION.ZIP, ""), PHARMACY_FILTER_BY_TYPE.ALL, "100", new List<string> { "" });
            Assert.Equal("pharmacy_search_terms_required", noTerms.Messages.Single().Code);

            // PharmacyStateInfo looks up by state code and here yields exactly one pharmacy.
            Assert.Equal("Riverfront Pharmacy", (await _pharmacies.PharmacyStateInfo("MO")).Pharmacies.Single().Name);
        }

        [Fact]
        public async Task GeoCodeAnswersThePlaceOrFails()
        {
            // LocationService takes no credentials. The geocode request leaves through the
            // https_proxy the fixture set. The precision argument 3 compares after rounding to
            // three decimals, so 39.7992 would match 39.799.
            var found = await new LocationService().GetGeoCode("100 Main St", "Springfield", "IL", "");
            Assert.True(found.Successful);
            Assert.Equal(39.799f, found.GeoLocation.Latitude, 3);
            Assert.Equal(-89.644f, found.GeoLocation.Longitude, 3);

            // An unknown place fails, and its first message carries the lookup-failure code.
            var unknown = await new LocationService().GetGeoCode("1 Nowhere Rd", "Atlantis", "ZZ", "00000");
            Assert.False(unknown.Successful);
            Assert.Equal("geo_code_lookup_failed", unknown.Messages.First().Code);
        }

        [Fact]
        public async Task PatientPharmaciesAreAddedAndDeleted()
        {
            // The deletion at the end removes 1003 again, which restores the single-link start for
            // any later run against this server.
            Assert.Equal(new long[] { 1001 }, (await _pharmacies.GetPatientPharmacies(Jane)).Pharmacies.Select(p => p.PharmacyId));
            // The answer is Jane's whole list, with the new pharmacy after the existing one.
            var added = await _pharmacies.AssociatePatientToPharmacy(Jane, new Pharmacy { PharmacyId = 1003 });
            Assert.Equal(new long[] { 1001, 1003 }, added.Pharmacies.Select(p => p.PharmacyId));
            // An unknown pharmacy id (999) and a patient the signed-in user doesn't own both give
            // an unsuccessful answer.
            Assert.False((await _pharmacies.AssociatePatientToPharmacy(Jane, new Pharmacy { PharmacyId = 999 })).Successful);
            Assert.False((await _pharmacies.GetPatientPharmacies("P-not-mine")).Successful);

            // added.Pharmacies[1] is 1003, the one just linked. Deleting it a second time yields
            // pharmacy_not_found.
            var deleted = await _pharmacies.DeletePatientPharmacy(Jane, added.Pharmacies[1].PharmacyId);
            Assert.Equal(new long[] { 1001 }, deleted.Pharmacies.Select(p => p.PharmacyId));
            Assert.Equal("pharmacy_not_found", (await _pharmacies.DeletePatientPharmacy(Jane, 1003)).Messages.Single().Code);
        }

        [Fact]
        public async Task PrescriptionsAreRecordedAgainstTheVisit()
        {
            // A fresh visit keeps this test's prescription records apart from any others in the
            // shared list.
            var visit = AddVisit();
            var pending = new List<PrescriptionPending> { new PrescriptionPending { MedicationName = "Amoxicillin", Dosage = "500 mg", Quantity = 30, Directions = "Twice a day" } };
            var forCheck = new List<PrescriptionPendingForDdi> { new PrescriptionPendingForDdi { MedicationName = "Amoxicillin", Ndc = "0093-3109", Dosage = "500 mg" } };

            // The recorded statuses below must come out in call order: this call leaves an
            // "Unsubmitted" record and the submit adds a "Submitted" one.
            Assert.True((await _pharmacies.PrescriptionPassUnsubmittedPrescriptions(visit, forCheck)).Successful);
            Assert.True((await _pharmacies.PrescriptionSubmit("1434021", "erx-pat-5", "erx-prov-77", "erx-token", visit, pending)).Successful);
            // A visit id the server doesn't know is refused with visit_not_found.
            Assert.Equal("visit_not_found", (await _pharmacies.PrescriptionSubmit("1434021", "erx-pat-5", "erx-prov-77", "erx-token", "V-unknown", pending)).Messages.Single().Code);
            // This is the same object AddVisit and Status lock before they touch server state.
            lock (_server.Server.State.Data)
            {
                var recorded = _server.Server.State.List("pharmacies", "prescriptions").Where(p => (string)p["PatientVisitIdEncrypted"] == visit);
                Assert.Equal(new[] { "Unsubmitted", "Submitted" }, recorded.Select(p => (string)p["Status"]));
            }

            // SP3001 can be removed only once. The repeat call reports it as not found, so this
            // holds only for the first run after the server starts.
            Assert.True((await _pharmacies.SavedPrescriptionRemove("erx-prov-77", "SP3001")).Successful);
            Assert.Equal("saved_prescription_not_found", (await _pharmacies.SavedPrescriptionRemove("erx-prov-77", "SP3001")).Messages.Single().Code);
        }

        [Fact]
        public async Task PaymentOptionsAreKeptMaskedAndAnExpiredCardIsRefused()
        {
            // Card gives month 8 of the year passed in, so this card expires two years ahead and
            // the next one expired last year.
            var added = await _billing.AddPaymentOption(Card(DateTime.Now.Year + 2));
            Assert.True(added.Successful);
            Assert.Contains(added.PaymentOptionsTypes, t => t.Name == "Visa");
            // The new option is taken as the last in the returned list. Its number is masked to
            // twelve asterisks followed by the last four digits, 1111.
            var card = added.PaymentOptions.Last();
            Assert.Equal("************1111", card.CardNumber);
            Assert.Equal("billing_card_expired", (await _billing.AddPaymentOption(Card(DateTime.Now.Year - 1))).Messages.Single().Code);

            // The masked option is sent back with a later year and a new type. Its
            // UserPaymentOptionId is what ties the update to the stored card.
            card.ExpirationDateYear = DateTime.Now.Year + 3;
            card.PaymentOptionTypeId = added.PaymentOptionsTypes.Single(t => t.Name == "MasterCard").PaymentOptionTypeId;
            var updated = (await _billing.UpdatePaymentOption(card)).PaymentOptions.Single(o => o.UserPaymentOptionId == card.UserPaymentOptionId);
            Assert.Equal((card.ExpirationDateYear, card.PaymentOptionTypeId), (updated.ExpirationDateYear, updated.PaymentOptionTypeId));
            // Setting IsActive to false drops the card from the list GetPaymentOptions returns.
            card.IsActive = false;
            Assert.True((await _billing.UpdatePaymentOption(card)).Successful);
            Assert.DoesNotContain((await _billing.GetPaymentOptions()).PaymentOptions, o => o.UserPaymentOptionId == card.UserPaymentOptionId);
        }

        [Fact]
        public async Task PaymentIsDeclinedUnlessBillingApprovesThenTheVisitMovesOn()
        {
            // The visit starts as "Started" with a copay of 25, matching the amounts authorized
            // below.
            var visit = AddVisit();
            var option = (await _billing.AddPaymentOption(Card(DateTime.Now.Year + 2))).PaymentOptions.Last();
            var billing = new Billing
            {
                PatientVisitIdEncrypted = visit, FirstName = "Jane Smith", Address1 = "100 Main St", City = "Springfield", StateAbbreviation = "IL",
                PostalCode = "62701", CardNumber = "4111111111111111", CVV2 = "123", ExpirationDateMonth = 8, ExpirationDateYear = DateTime.Now.Year + 2, Amount = 25m
            };

            // While BillingApproves is false, card, Apple Pay and stored-option payments are all
            // declined.
            Assert.Equal("billing_payment_declined", (await _billing.Authorize(billing, "Android", "push-1", true)).Messages.Single().Code);
            Assert.Equal("billing_payment_declined", (await _billing.AuthorizeVisitPaymentWithApplePay(visit, "Jane Smith", "apple-token", 25m, "Android", "push-1", "2.1", true)).Messages.Single().Code);
            Assert.Equal("billing_payment_declined", (await _billing.AuthorizeVisitPayment(option.UserPaymentOptionId, visit, 25f, true, "Android", "push-1", "2.1")).Messages.Single().Code);
            // With an unknown visit the code is visit_not_found rather than a decline, so the
            // visit is checked before billing answers.
            Assert.Equal("visit_not_found", (await _billing.AuthorizeVisitPayment(option.UserPaymentOptionId, "V-unknown", 25f, true, "Android", "push-1", "2.1")).Messages.Single().Code);
            // The declines left the visit's status unchanged.
            Assert.Equal("Started", Status(visit));

            // This switch lives in the server's shared state and is read on each authorization.
            // The finally block puts it back for the other tests.
            _server.Server.State.BillingApproves = true;
            try
            {
                // The amount goes in as the float 25f and comes back as the decimal 25m.
                var paid = await _billing.AuthorizeVisitPayment(option.UserPaymentOptionId, visit, 25f, true, "Android", "push-1", "2.1");
                Assert.True(paid.PaymentAuthorization.IsAuthorized);
                Assert.Equal(25m, paid.PaymentAuthorization.Amount);
                Assert.Equal("WaitingRoom", Status(visit));

                // A second fresh visit is used so its status starts at "Started" again.
                billing.PatientVisitIdEncrypted = AddVisit();
                // With the last argument false, the paid visit stays "Started". The
                // AuthorizeVisitPayment call above passed true and moved its visit to
                // "WaitingRoom".
                var byCard = await _billing.Authorize(billing, "Android", "push-1", false);
                Assert.Equal("************1111", byCard.Billing.CardNumber);
                Assert.Equal("Started", Status(billing.PatientVisitIdEncrypted));
            }
            finally
            {
                _server.Server.State.BillingApproves = false;
            }
        }

        /// <summary>
        /// The card uses the number 4111111111111111, month 8 and type id 1, and is marked default.
        /// Only the expiration year varies.
        /// </summary>
        private static PaymentOption Card(int expirationYear)
        {
            return new PaymentOption
            {
                CardNumber = "4111111111111111", CVV2 = "123", ExpirationDateMonth = 8, ExpirationDateYear = expirationYear,
                FullName = "Jane Smith", PaymentOptionTypeId = 1, PostalCode = "62701", IsDefault = true
            };
        }

        /// <summary>Adds a visit of Jane's where the visits area keeps them.</summary>
        private string AddVisit()
        {
            // The id comes from ClinicServer.State.NewId with prefix "V", taken before the lock.
            var id = ClinicServer.State.NewId("V");
            lock (_server.Server.State.Data)
            {
                _server.Server.State.List("visits", "list").Add(new JObject
                {
                    ["PatientVisitIdEncrypted"] = id, ["PatientIdEncrypted"] = Jane, ["Status"] = "Started", ["Copay"] = 25m
                });
            }
            return id;
        }

        private string Status(string visitId)
        {
            lock (_server.Server.State.Data)
            {
                // Find picks the record whose PatientVisitIdEncrypted equals visitId, and its
                // "Status" is cast to string.
                return (string)ClinicServer.State.Find(_server.Server.State.List("visits", "list"), "PatientVisitIdEncrypted", visitId)["Status"];
            }
        }
    }
}
