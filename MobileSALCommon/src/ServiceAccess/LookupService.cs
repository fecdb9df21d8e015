/*
 * Wraps authenticated lookup and registration calls. Each public method builds a new RESTProvider
 * and sends a GET or POST to a URL from ServiceConfiguration, using the AuthToken held by the base
 * class. It then hands the raw response string to a private validator. The validators turn that
 * string into a typed response whose Successful flag reflects whether Messages is empty. Any
 * exception while parsing is logged and returned as an unsuccessful response carrying
 * ParseResponseException instead of being thrown to the caller. The calls are independent, and
 * they share no state beyond the token.
 */
using Mobile.DOL.Common;
using Mobile.DOL.Common.Constants;
using Mobile.Util.Common.Logging;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Mobile.SAL.Common.ServiceAccess
{
	/// <summary>
	/// Service access for lookups and patient registration
	/// </summary>
	public class LookupService: AAuthenticateService
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="userName">User name</param>
		/// <param name="password">User password</param>
		public LookupService(string userName, string password)
			: base(userName, password)
		{
		}

		/// <summary>
		/// Query to get medications based on drug name or common name
		/// </summary>
		/// <param name="searchString">Drug or common name to search</param>
		/// <returns>Medications</returns>
		public async Task<LookupMedicationResponse> MedicationSearch(string searchString)
		{
			var rest = new RESTProvider();
			var response = await rest.GetAsync(ServiceConfiguration.LookupMedicationSearch(searchString), this.AuthToken);

			return ValidateLookupMedicationSearchResponse(response);
		}

		/// <summary>
		/// Validates the response from the service
		/// </summary>
		/// <param name="response">Service response</param>
		/// <returns>Service response</returns>
		private LookupMedicationResponse ValidateLookupMedicationSearchResponse(string response)
		{
			var serviceResponse = new LookupMedicationResponse();

			try
			{
				// The body must be a top-level JSON array of medications; an object body or
				// malformed text throws here and lands in the catch block.
				serviceResponse.Medications = JsonConvert.DeserializeObject<List<Medication>>(response);
				// No error-message parsing is done on this path, so Successful depends only on
				// what Messages holds after construction.
				serviceResponse.Successful = serviceResponse.Messages.Count < 1;

				return serviceResponse;
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, "Failed to get medications");

				// A fresh response is returned, so anything partly built before the failure is
				// discarded.
				var serviceResult = new LookupMedicationResponse
				{
					Successful = false
				};
				serviceResult.AddMessage(ParseResponseException);

				return serviceResult;
			}
		}

		/// <summary>
		/// Service call to get pre-visit registration options.
		/// </summary>
		/// <returns>RegistrationOptionsResponse</returns>
		public async Task<RegistrationOptionsResponse> GetRegistrationOptions()
		{
			var rest = new RESTProvider();
			var response = await rest.GetAsync(ServiceConfiguration.GetRegistrationOptions, this.AuthToken);

			return ValidateRegistrationOptionsResponse(response);
		}

		/// <summary>
		/// Service call to Add Patient
		/// </summary>
		/// <returns>AddPatientResponse</returns>
		public async Task<AddPatientResponse> AddPatient(CreateRegistration registrationInfo)
		{
			var rest = new RESTProvider();
			// The registration object is sent as its JSON form in the POST body.
			var requestString = JsonConvert.SerializeObject(registrationInfo);
			var response = await rest.PostAsync(ServiceConfiguration.CreateRegistration, requestString, AuthToken);

			return ValidateCreateRegistrationResponse(response);
		}

		private RegistrationOptionsResponse ValidateRegistrationOptionsResponse(string response)
		{
			var serviceResponse = new RegistrationOptionsResponse();

			try
			{
				// If the body is the JSON literal null, deserialization yields null and the ??
				// keeps the empty instance, so the catch block below always has an object to mark
				// as failed.
				serviceResponse = JsonConvert.DeserializeObject<RegistrationOptionsResponse>(response) ?? serviceResponse;
				// The same text is parsed a second time as a JSON object for ParseErrorMessages,
				// and Successful below is true only when Messages is still empty after it runs.
				ParseErrorMessages(serviceResponse, JObject.Parse(response));
				serviceResponse.Successful = serviceResponse.Messages.Count < 1;
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, "Failed to get registration options");
				// Unlike the medication path, the same instance is returned here. Fields already
				// deserialized before a failure in JObject.Parse or ParseErrorMessages stay on it
				// next to the failure message.
				serviceResponse.Successful = false;
				serviceResponse.AddMessage(ParseResponseException);
			}

			return serviceResponse;
		}

		private AddPatientResponse ValidateCreateRegistrationResponse(string response)
		{
			var serviceResponse = new AddPatientResponse();

			try
			{
				// This uses the same null fallback and double parse as the registration options
				// validator; a body that is not a JSON object fails in JObject.Parse and is
				// reported as unsuccessful.
				serviceResponse = JsonConvert.DeserializeObject<AddPatientResponse>(response) ?? serviceResponse;
				ParseErrorMessages(serviceResponse, JObject.Parse(response));
				serviceResponse.Successful = serviceResponse.Messages.Count < 1;
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, "Failed to get register patient");
				serviceResponse.Successful = false;
				serviceResponse.AddMessage(ParseResponseException);
			}

			return serviceResponse;
		}

		public async Task<PrimaryCarePhysicianSearchResponse> PcpSearch(string searchString)
		{
			var rest = new RESTProvider();
			var response = await rest.GetAsync(ServiceConfiguration.PrimaryCarePhysicianSearch(searchString), this.AuthToken);

			// Parsing and the success rule for this search are left to the generic
			// ValidateResponse in the base class.
			return this.ValidateResponse<PrimaryCarePhysicianSearchResponse>(response);
		}
	}
}
