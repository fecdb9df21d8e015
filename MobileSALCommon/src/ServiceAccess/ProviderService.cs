/*
 * Fetches medical specialties and on-demand providers for the authenticated user. Each public
 * method issues a GET through a new RESTProvider with the base-class AuthToken and passes the raw
 * body to a private validator. Both validators log the raw body at debug level, expect a top-level
 * JSON array and convert it to a typed list. Anything that fails to parse is logged and returned
 * as an unsuccessful response holding ParseResponseException.
 */
using Mobile.DOL.Common;
using Mobile.DOL.Common.Constants;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Mobile.Util.Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Mobile.SAL.Common.ServiceAccess
{
	/// <summary>
	/// Service access for provider APIs
	/// </summary>
	public class ProviderService : AAuthenticateService
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="userName">User name</param>
		/// <param name="password">User password</param>
		public ProviderService(string userName, string password)
			: base(userName, password)
		{
		}

		/// <summary>
		/// Service call to get medical specialties.
		/// </summary>
		/// <returns>GetMedicalSpecialtiesResponse</returns>
		public async Task<GetMedicalSpecialtiesResponse> GetMedicalSpecialties()
		{
			var rest = new RESTProvider();
			var response = await rest.GetAsync(ServiceConfiguration.GetMedicalSpecialties, this.AuthToken);

			return ValidateGetMedicalSpecialtiesResponse(response);
		}

		/// <summary>
		/// Service call to get on demand providers.
		/// </summary>
		/// <param name="stateAbbreviation">State abbreviation.</param>
		/// <param name="serviceLineId">Service line identifier.</param>
		/// <returns>GetProvidersResponse</returns>
		public async Task<GetProvidersResponse> GetOnDemandProviders(string stateAbbreviation, string serviceLineId)
		{
			var rest = new RESTProvider();
			// ServiceConfiguration turns the state abbreviation and service line id into the
			// request address.
			var response = await rest.GetAsync(ServiceConfiguration.GetOnDemandProviders(stateAbbreviation, serviceLineId), this.AuthToken);

			return ValidateGetProvidersResponse(response);
		}

		private GetMedicalSpecialtiesResponse ValidateGetMedicalSpecialtiesResponse(string response)
		{
			var serviceResponse = new GetMedicalSpecialtiesResponse();

			try
			{
				Logger.Instance.Debug("Medical specialties response: {0}", response);

				// A JSON object body, such as an error payload, throws here rather than being read
				// for messages, so it reaches the catch block.
				var medicalListResult = JArray.Parse(response);

				if (medicalListResult != null)
				{
					serviceResponse.MedicalSpecialties = medicalListResult.ToObject<System.Collections.Generic.List<MedicalSpecialty>>();
					// No message parsing happens on this path, so an empty array "[]" still yields
					// Successful true with an empty list.
					serviceResponse.Successful = true;
				}
				else
				{
					serviceResponse.Successful = false;
				}
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, "Failed to parse medical specialties.");
				serviceResponse.Successful = false;
				serviceResponse.AddMessage(ParseResponseException);
			}

			return serviceResponse;
		}

		private GetProvidersResponse ValidateGetProvidersResponse(string response)
		{
			var serviceResponse = new GetProvidersResponse();

			try
			{
				Logger.Instance.Debug("Get providers response: {0}", response);

				// The same array-only rule as the specialties validator applies: an object body is
				// treated as a parse failure.
				var providerListResult = JArray.Parse(response);

				if (providerListResult != null)
				{
					serviceResponse.Providers = providerListResult.ToObject<System.Collections.Generic.List<Provider>>();
					// Successful is true for any array, including an empty one.
					serviceResponse.Successful = true;
				}
				else
				{
					serviceResponse.Successful = false;
				}
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, "Failed to parse get providers response.");
				serviceResponse.Successful = false;
				serviceResponse.AddMessage(ParseResponseException);
			}

			return serviceResponse;
		}
	}
}
