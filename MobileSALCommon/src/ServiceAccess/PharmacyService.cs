/*
 * Wraps the pharmacy endpoints: pharmacy search, a patient's saved pharmacy list (read, add,
 * delete), pharmacy info for a state, and prescription submit, pass and remove calls. Each public
 * method builds a URL from ServiceConfiguration or serializes a request object, then sends it with
 * the inherited AuthToken through a new RESTProvider. A matching private Validate method (or the
 * inherited ValidateGenericResponse) turns the returned string into a typed response. Every
 * Validate method reports success only when no messages were collected, and catches any exception
 * into a failed response that carries ParseResponseException.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Mobile.Util.Common.Logging;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace Mobile.SAL.Common.ServiceAccess
{
	public class PharmacyService : AAuthenticateService
	{
		#region PHARMACY SEARCH AND FILTER
		/// <summary>
		/// Credentials are handed to the authenticated base class; the AuthToken sent by every call
		/// below comes from there.
		/// </summary>
		public PharmacyService(string userName, string password) : base(userName, password) { }

		public enum PHARMACY_SEARCH_SELECTION {
			NONE,
			LOCATION,
			ZIP,
			CITY_STATE,
		}
		/// <summary>
		/// Pairs a search-selection value with a display text, so a UI list can show the text and
		/// pass the whole object to Search.
		/// </summary>
		public class PharmacySearchSelection
		{
			public PHARMACY_SEARCH_SELECTION _type { get; set; }
			public string _description { get; set; }
			public PharmacySearchSelection(PHARMACY_SEARCH_SELECTION type, string description)
			{
				_type = type;
				_description = description;
			}
		}

		public enum PHARMACY_FILTER_BY_TYPE {
			ALL,
			RETAIL,
			MAIL_ORDER,
		}

		/// <summary>
		/// Pairs a filter value with a display text. Search takes only the enum value, not this
		/// wrapper.
		/// </summary>
		public class PharmacyFilterByType
		{
			public PHARMACY_FILTER_BY_TYPE _type { get; set; }
			public string _description { get; set; }
			public PharmacyFilterByType(PHARMACY_FILTER_BY_TYPE type, string description)
			{
				_type = type;
				_description = description;
			}
		}

		/// <summary>
		/// All search criteria, including the optional visitState, go into the GET URL built by
		/// ServiceConfiguration, so there is no request body. searchParams holds whatever values
		/// the chosen selection needs; their order and meaning are set by PharmacySearchUrl.
		/// </summary>
		public async Task<PharmacySearchResponse> Search(PharmacySearchSelection searchSelection, PHARMACY_FILTER_BY_TYPE filterType, string radius, List<string> searchParams, string visitState = null)
		{
            string searchUrl = ServiceConfiguration.PharmacySearchUrl(searchSelection, filterType, radius, searchParams, visitState);
            
            var restClient = new RESTProvider();
			var request = await restClient.GetAsync(
				searchUrl,
                AuthToken
			);
			var pharmacySearchResponse = ValidatePharmacySearchResponse(request);
			return pharmacySearchResponse;
		}

		/// <summary>
		/// Malformed or non-object JSON makes JObject.Parse throw and lands in the catch. On a
		/// parsed body the whole object is deserialized into the response, and ParseErrorMessages
		/// runs before Successful is set.
		/// </summary>
		private PharmacySearchResponse ValidatePharmacySearchResponse(string response)
		{
			var pharmacySearchResponse = new PharmacySearchResponse
			{
				Pharmacies = new List<Pharmacy>()
			};

			try
			{
				Logger.Instance.Debug("Search Pharmacy response: {0}", response);
				var wholeJObject = JObject.Parse(response);
				if (wholeJObject != null)
				{
					pharmacySearchResponse = wholeJObject.ToObject<PharmacySearchResponse>();
				}
				ParseErrorMessages(pharmacySearchResponse, wholeJObject);
				// Successful is computed from Messages after ParseErrorMessages has had its turn.
				// With 0 messages it is true; with 1 or more it is false. Moving this line above
				// that call would let error messages go uncounted.
				pharmacySearchResponse.Successful = (pharmacySearchResponse.Messages.Count < 1);

				return pharmacySearchResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse pharmacy response");
				// The failed result is a new object, so nothing deserialized before the exception
				// reaches the caller. The message list holds only ParseResponseException.
				var pharmacyResponse = new PharmacySearchResponse
				{
					Successful = false
				};
				pharmacyResponse.AddMessage(ParseResponseException);
				return pharmacyResponse;
			}
		}
		#endregion

		#region PATIENT PHARMACIES
		/// <summary>
		/// The patient id travels in a POST body rather than the URL, and is passed through as
		/// given.
		/// </summary>
		public async Task<PatientPharmacyResponse> GetPatientPharmacies(string patientIdEncrypted)
		{
			var request = new GetPatientPharmaciesRequest { PatientIdEncrypted = patientIdEncrypted };
			var jsonRequest = JsonConvert.SerializeObject(request);

			var restClient = new RESTProvider();
			var response = await restClient.PostAsync(ServiceConfiguration.PatientPharmacyList, jsonRequest, AuthToken);
			var patientPharmacyResponse = ValidatePatientPharmacyResponse(response);
			return patientPharmacyResponse;
		}

		/// <summary>
		/// Works the same way as the search validator: the whole JSON object becomes the response,
		/// then error messages decide Successful.
		/// </summary>
		private PatientPharmacyResponse ValidatePatientPharmacyResponse(string response)
		{
			var patientPharmacyResponse = new PatientPharmacyResponse
			{
				Pharmacies = new List<Pharmacy>()
			};

			try
			{
				Logger.Instance.Debug("Patient pharmacy response: {0}", response);
				var wholeJObject = JObject.Parse(response);
				if (wholeJObject != null)
				{
					patientPharmacyResponse = wholeJObject.ToObject<PatientPharmacyResponse>();
				}
				ParseErrorMessages(patientPharmacyResponse, wholeJObject);
				patientPharmacyResponse.Successful = (patientPharmacyResponse.Messages.Count < 1);

				return patientPharmacyResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse patient pharmacy response");
				var pharmacyResponse = new PatientPharmacyResponse
				{
					Successful = false
				};
				pharmacyResponse.AddMessage(ParseResponseException);
				return pharmacyResponse;
			}
		}

		/// <summary>
		/// The whole Pharmacy object is serialized inside the request, so every field it carries is
		/// sent to PatientPharmacyAdd.
		/// </summary>
		public async Task<AssociatePatientToPharmacyResponse> AssociatePatientToPharmacy(string patientIdEncrypted, Pharmacy pharmacy)
		{
			var request = new AssociatePatientToPharmacyRequest { Pharmacy = pharmacy, PatientIdEncrypted = patientIdEncrypted };
			var jsonRequest = JsonConvert.SerializeObject(request);

			var restClient = new RESTProvider();
			var response = await restClient.PostAsync(ServiceConfiguration.PatientPharmacyAdd, jsonRequest, AuthToken);
			var pharmacyResponse = ValidateAssociatePatientToPharmacy(response);
			return pharmacyResponse;
		}

		/// <summary>
		/// Reads the reply as an AssociatePatientToPharmacyResponse, which has its own Pharmacies
		/// list.
		/// </summary>
		private AssociatePatientToPharmacyResponse ValidateAssociatePatientToPharmacy(string response)
		{
			var pharmacyResponse = new AssociatePatientToPharmacyResponse
			{
				Pharmacies = new List<Pharmacy>()
			};

			try
			{
				Logger.Instance.Debug("Associate patient to pharmacy response: {0}", response);
				var wholeJObject = JObject.Parse(response);
				if (wholeJObject != null)
				{
					pharmacyResponse = wholeJObject.ToObject<AssociatePatientToPharmacyResponse>();
				}
				ParseErrorMessages(pharmacyResponse, wholeJObject);
				pharmacyResponse.Successful = (pharmacyResponse.Messages.Count < 1);

				return pharmacyResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse associate pharmacy to patient response");
				var pharmacyAssociation = new AssociatePatientToPharmacyResponse
				{
					Successful = false
				};
				pharmacyAssociation.AddMessage(ParseResponseException);
				return pharmacyAssociation;
			}
		}

		/// <summary>
		/// The pharmacy is identified only by its numeric id, so the caller needs the id the server
		/// returned in an earlier list or search.
		/// </summary>
		public async Task<DeletePatientPharmacyResponse> DeletePatientPharmacy(string patientIdEncrypted, long pharmacyId)
		{
			var request = new DeletePatientPharmacyRequest { PharmacyId = pharmacyId, PatientIdEncrypted = patientIdEncrypted };
			var jsonRequest = JsonConvert.SerializeObject(request);

			var restClient = new RESTProvider();
			var response = await restClient.PostAsync(ServiceConfiguration.PatientPharmacyDelete, jsonRequest, AuthToken);
			var pharmacyResponse = ValidateDeletePatientPharmacy(response);
			return pharmacyResponse;
		}

		/// <summary>
		/// The catch logs the same text as the associate validator, so log entries for delete
		/// failures read as association failures.
		/// </summary>
		private DeletePatientPharmacyResponse ValidateDeletePatientPharmacy(string response)
		{
			var pharmacyResponse = new DeletePatientPharmacyResponse();

			try
			{
				Logger.Instance.Debug("Delete patient pharmacy: {0}", response);
				var wholeJObject = JObject.Parse(response);
				if (wholeJObject != null)
				{
					pharmacyResponse = wholeJObject.ToObject<DeletePatientPharmacyResponse>();
				}
				ParseErrorMessages(pharmacyResponse, wholeJObject);
				pharmacyResponse.Successful = (pharmacyResponse.Messages.Count < 1);

				return pharmacyResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse associate pharmacy to patient response");
				var deletePatientPharmacy = new DeletePatientPharmacyResponse
				{
					Successful = false
				};
				deletePatientPharmacy.AddMessage(ParseResponseException);
				return deletePatientPharmacy;
			}
		}

		/// <summary>
		/// The state abbreviation is placed in the GET URL by PharmacyStateInfoForState. No body is
		/// sent.
		/// </summary>
		public async Task<PharmacyStateInfoGetResponse> PharmacyStateInfo(string stateAbbreviation)
		{
			var restClient = new RESTProvider();
			var response = await restClient.GetAsync(
				ServiceConfiguration.PharmacyStateInfoForState(stateAbbreviation),
                AuthToken
                );
			var pharmacyResponse = ValidatePharmacyStateInfoResponse(response);
			return pharmacyResponse;
		}

		/// <summary>
		/// Unlike the other validators, this one reads only the "Pharmacies" key into a list of
		/// PharmacyBrief, not the whole object.
		/// </summary>
		private PharmacyStateInfoGetResponse ValidatePharmacyStateInfoResponse(string response)
		{
			var pharmacyResponse = new PharmacyStateInfoGetResponse();

			try
			{
				Logger.Instance.Debug("Pharmacy state info response: {0}", response);
				var wholeJObject = JObject.Parse(response);
				var pharmacyListToken = wholeJObject["Pharmacies"];
				// Pharmacies is assigned only when the key exists and IsJTokenNull rejects it as
				// null. Otherwise the list stays at the type's default.
				if (!IsJTokenNull(pharmacyListToken))
				{
					pharmacyResponse.Pharmacies = pharmacyListToken.ToObject<List<PharmacyBrief>>();
				}
				ParseErrorMessages(pharmacyResponse, wholeJObject);
				pharmacyResponse.Successful = (pharmacyResponse.Messages.Count < 1);

				return pharmacyResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse pharmacy state info response.");
				// The same object is reused here, so a Pharmacies list assigned before a later
				// exception stays on the failed response.
				pharmacyResponse.Successful = false;
				pharmacyResponse.AddMessage(ParseResponseException);
			}
			return pharmacyResponse;
		}
		#endregion

		#region PHARMACY PRESCRIPTIONS
		/// <summary>
		/// The provider's erx token and the encrypted visit id travel in the JSON body alongside
		/// the pending prescriptions. The reply is read as a plain ServiceResponse.
		/// </summary>
		public async Task<Mobile.DOL.Common.ServiceResponse> PrescriptionSubmit(
			string ncpdpID,
			string patientErxId,
			string providerErxId,
			string providerErxToken,
			string encryptedVisitId,
			List<PrescriptionPending> pendingPrescriptions) {

			var request = new PrescriptionSubmissionRequest
			{
				NcpdpId = ncpdpID,
				PatientErxId = patientErxId,
				ProviderErxId = providerErxId,
				ProviderErxToken = providerErxToken,
				VisitId = encryptedVisitId,
				PendingPrescriptions = pendingPrescriptions
			};
			var jsonRequest = JsonConvert.SerializeObject(request);

			var restClient = new RESTProvider();
			var response = await restClient.PostAsync(ServiceConfiguration.PrescriptionSubmit, jsonRequest, AuthToken);
			var prescriptionResponse = ValidateGenericResponse(response);
			return prescriptionResponse;
		}

		/// <summary>
		/// Here the visit id goes into the URL through PrescriptionPendingForDdi, and the body
		/// holds only the pending list.
		/// </summary>
		public async Task<Mobile.DOL.Common.ServiceResponse> PrescriptionPassUnsubmittedPrescriptions(string encryptedVisitId, List<PrescriptionPendingForDdi> pendingPrescriptions)
		{
			var request = new PrescriptionPassUnsubmittedPrescriptionsRequest()
			{
				PendingPrescriptions = pendingPrescriptions
			};
			var jsonRequest = JsonConvert.SerializeObject(request);

			var restClient = new RESTProvider();
			var response = await restClient.PostAsync(ServiceConfiguration.PrescriptionPendingForDdi(encryptedVisitId), jsonRequest, AuthToken);
			var prescriptionResponse = ValidateGenericResponse(response);
			return prescriptionResponse;
		}

		/// <summary>
		/// Sends a DELETE with a null body. Both ids are carried in the URL built by
		/// SavedPrescriptionRemove.
		/// </summary>
		public async Task<Mobile.DOL.Common.ServiceResponse> SavedPrescriptionRemove(
			string providerErxId,
			string savedPrescriptionId) {

			var restClient = new RESTProvider();
			var request = await restClient.DeleteAsync(
				ServiceConfiguration.SavedPrescriptionRemove(providerErxId, savedPrescriptionId), null, AuthToken);
			var response = ValidateGenericResponse(request);
			return response;
		}
		#endregion
	}
}
