/*
 * Drives account creation and patient registration against endpoints that are called without an
 * auth token, since the class derives from AService rather than the authenticated base. Each
 * public method issues one GET or POST through a new RESTProvider, optionally serializing a
 * request object first. It hands the raw reply to a private Validate method. Those methods parse
 * the JSON with JObject, deserialize either the whole body or one key, and let ParseErrorMessages
 * fill Messages. They then mark the response successful only when no message was added. Parse
 * failures are logged and returned as a failed response with ParseResponseException, not thrown.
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
	public class RegistrationService : AService
	{
		#region REGISTRATION
		/// <summary>
		/// Takes no input and only fetches the account-creation options, so it can be the first
		/// call in the sign-up flow.
		/// </summary>
		public async Task<GetAccountCreationOptionsResponse> StartCreateAccount()
		{
			var restRequest = new RESTProvider();
			var request = await restRequest.GetAsync(
				ServiceConfiguration.CreateAccountOptions);

			var responseObj = ValidateRegistrationCreateAccountOptionsResponse(request);
			return responseObj;
		}

		/// <summary>
		/// The user name is sent in a POST body rather than the URL.
		/// </summary>
		public async Task<GetUserNameValidationResponse> ValidateUserName(string userName)
		{
			var validateUserNameRequest = new UserNameExistsRequest() { UserName = userName };
			var jsonRequest = JsonConvert.SerializeObject(validateUserNameRequest);

			var restRequest = new RESTProvider();
			var request = await restRequest.PostAsync(
				ServiceConfiguration.CreateAccountUserNameExists, jsonRequest);

			var responseObj = ValidateUserNameResponse(request);
			return responseObj;
		}

		/// <summary>
		/// middleName is the only optional field handled specially. branchInviteToken is sent as
		/// InvitationToken, and the scheduled-visit fields are passed through unchanged, null
		/// included.
		/// </summary>
		public async Task<CreateAccountResponse> CreateAccount(
			string firstName,
			string lastName,
			string middleName,
			DateTime dateOfBirth,
			string emailAddress,
			string userName,
			string password,
			List<CreateAccountSecurityQuestion> securityQuestionAnswers,
			string branchInviteToken,
			string scheduledVisitToken,
			string scheduledVisitId
            )
		{
			
			CreateAccountRequest accountRequest = new CreateAccountRequest
			{
				FirstName = firstName,
				InvitationToken = branchInviteToken,
				LastName = lastName,
				DateOfBirth = dateOfBirth,
				EmailAddress = emailAddress,
				UserName = userName,
				Password = password,
				SecurityQuestionAnswers = securityQuestionAnswers,
				ScheduledVisitToken = scheduledVisitToken,
				ScheduledVisitId = scheduledVisitId
            };

			// An empty or null middle name is not copied, so MiddleName keeps the request type's
			// default instead of carrying "".
			if (!string.IsNullOrEmpty(middleName))
			{
				accountRequest.MiddleName = middleName;
			}
	
			var json = JsonConvert.SerializeObject(accountRequest);
			var restRequest = new RESTProvider();
			var request = await restRequest.PostAsync(
				ServiceConfiguration.CreateAccount, json);
			var responseObj = ValidateCreateAccountResponse(request);
			return responseObj;
		}

		/// <summary>
		/// contactId is embedded in the GET URL by RegistrationStart.
		/// </summary>
		public async Task<RegistrationStartResponse> StartRegistration(string contactId)
		{
			var restRequest = new RESTProvider();
			var request = await restRequest.GetAsync(
				ServiceConfiguration.RegistrationStart(contactId)
			);

			var response = ValidateRegistrationStartResponse(request);
			return response;
		}

		/// <summary>
		/// Posts with no body. The reply is read only for its RelationshipTypes list.
		/// </summary>
		public async Task<PatientRelationshipsResponse> GetPatientRelationships()
		{
			var restRequest = new RESTProvider();
			var request = await restRequest.PostAsync(
				ServiceConfiguration.LookupPatientRelationships);

			var response = ValidatePatientRelationshipsResponse(request);
			return response;
		}

		/// <summary>
		/// Sends the email together with both identifiers in one body. The server decides which of
		/// them it uses.
		/// </summary>
		public async Task<EmailAddressExistsResponse> CheckEmailAdressExists(string email, string patientIdEncrypted, string crmContactId)
		{
			var validateEmailAddressExistsRequest = new EmailAddressExistsRequest
			{
				Email = email,
				PatientIdEncrypted = patientIdEncrypted,
				CrmContactId = crmContactId
			};
			var jsonRequest = JsonConvert.SerializeObject(validateEmailAddressExistsRequest);

			var restRequest = new RESTProvider();
			var request = await restRequest.PostAsync(ServiceConfiguration.RegistrationEmailAddressExists, jsonRequest);

			var response = ValidateEmailAddressExistsResponse(request);

			return response;
		}

		/// <summary>
		/// Names of the person registering are trimmed, but the primary subscriber's names are sent
		/// as given.
		/// </summary>
		public async Task<VerifyEligibilityResponse> CheckEligibility(
			DateTime dob,
			string first,
			string middle,
			string last,
			Guid? employerAccountId,
			string subscriberId,
			string registrationCode,
			long relationshipTypeId,
			string primaryFirst,
			string primaryMiddle,
			string primaryLast,
			DateTime? primaryDob)
		{
			// middle may be null and is trimmed only when present. first and last are trimmed
			// without a check, so a null there throws NullReferenceException before any request is
			// sent.
			if (middle != null)
			{
				middle = middle.Trim();
			}

			var addRequest = new EligibilityInformation
			{
				DateOfBirth = dob,
				FirstName = first.Trim(),
				MiddleName = middle,
				LastName = last.Trim(),
				EmployerAccountId = employerAccountId,
				SubscriberId = subscriberId,
				RegistrationCode = registrationCode,
				RelationshipType = relationshipTypeId,
				PrimaryFirstName = primaryFirst,
				PrimaryLastName = primaryLast,
				PrimaryMiddleName = primaryMiddle,
				PrimaryDateOfBirth = primaryDob
			};
			var jsonRequest = JsonConvert.SerializeObject(addRequest);

			var restRequest = new RESTProvider();
			var request = await restRequest.PostAsync(
				ServiceConfiguration.RegistrationCheckEligibility, jsonRequest);

			var response = ValidatePatientRegistrationResponse(request);
			return response;
		}

		/// <summary>
		/// Mutates the caller's userEligibility before sending it. After the call the same object
		/// carries both agreement flags set to true and the device fields.
		/// </summary>
		public async Task<UserAccountResponse> AddUser(NewUserEligibility userEligibility, string appVersion)
		{
			userEligibility.AgreeToHipaa = true;
			userEligibility.AgreeToTermsOfUse = true;
			// Reads Android build properties, so this method only runs on Android. The result has
			// the form "Android: <manufacturer> <model>".
			userEligibility.DeviceType = $"Android: {(global::Android.OS.Build.Manufacturer)} {(global::Android.OS.Build.Model)}";
			userEligibility.OsVersion = global::Android.OS.Build.VERSION.Release;
			userEligibility.ApplicationVersion = appVersion;
			var addRequestUrl = ServiceConfiguration.RegistrationAddUser;

			var addRequest = JsonConvert.SerializeObject(userEligibility);
			var restRequest = new RESTProvider();
			var request = await restRequest.PostAsync(
				addRequestUrl, addRequest);

			// The reply is handled as a login response, and the user name is passed along with it.
			var response = ValidateLoginResponse(request, userEligibility.UserName);

			return response;
		}

		/// <summary>
		/// On a parsed body the whole object becomes the options response. With 0 messages
		/// Successful is true; with 1 or more it is false.
		/// </summary>
		private GetAccountCreationOptionsResponse ValidateRegistrationCreateAccountOptionsResponse(string input)
		{
			var optionsResponse = new GetAccountCreationOptionsResponse();

			try
			{
				Logger.Instance.Debug("CreateAccountOptions response: {0}", input);
				var wholeJObject = JObject.Parse(input);
				if (wholeJObject != null)
				{
					optionsResponse = wholeJObject.ToObject<GetAccountCreationOptionsResponse>();
				}
				ParseErrorMessages(optionsResponse, wholeJObject);
				optionsResponse.Successful = (optionsResponse.Messages.Count < 1);

				return optionsResponse;
			}
			catch (Exception ex)
			{
				// The catch reuses optionsResponse. If deserialization succeeded before a later
				// step threw, the deserialized data is returned with Successful false.
				Logger.Instance.Error(ex, "Failed to parse RegistrationCreateAccountOptions response");
				optionsResponse.Successful = false;
				optionsResponse.AddMessage(ParseResponseException);
				return optionsResponse;
			}
		}

		/// <summary>
		/// Follows the same path as the options validator, typed as GetUserNameValidationResponse.
		/// </summary>
		private GetUserNameValidationResponse ValidateUserNameResponse(string input)
		{
			var userNameResponse = new GetUserNameValidationResponse();

			try
			{
				Logger.Instance.Debug("ValidateUserNameResponse response: {0}", input);
				var wholeJObject = JObject.Parse(input);
				if (wholeJObject != null)
				{
					userNameResponse = wholeJObject.ToObject<GetUserNameValidationResponse>();
				}
				ParseErrorMessages(userNameResponse, wholeJObject);
				userNameResponse.Successful = (userNameResponse.Messages.Count < 1);

				return userNameResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse ValidateUserNameResponse response");
				userNameResponse.Successful = false;
				userNameResponse.AddMessage(ParseResponseException);
				return userNameResponse;
			}
		}

		/// <summary>
		/// Same pattern as the options validator. A failure after deserialization keeps the
		/// deserialized fields on the failed response.
		/// </summary>
		private CreateAccountResponse ValidateCreateAccountResponse(string input)
		{
			var createAccountResponse = new CreateAccountResponse();

			try
			{
				Logger.Instance.Debug("CreateAccountResponse response: {0}", input);
				var wholeJObject = JObject.Parse(input);
				if (wholeJObject != null)
				{
					createAccountResponse = wholeJObject.ToObject<CreateAccountResponse>();
				}
				ParseErrorMessages(createAccountResponse, wholeJObject);
				createAccountResponse.Successful = (createAccountResponse.Messages.Count < 1);

				return createAccountResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse CreateAccountResponse response");
				createAccountResponse.Successful = false;
				createAccountResponse.AddMessage(ParseResponseException);
				return createAccountResponse;
			}
		}

		/// <summary>
		/// The JSON body becomes the nested RegistrationStart property rather than the response
		/// itself. ParseErrorMessages still reads the same JObject.
		/// </summary>
		private RegistrationStartResponse ValidateRegistrationStartResponse(string response)
		{
			var registrationStartResponse = new RegistrationStartResponse();

			try
			{
				Logger.Instance.Debug("Registration start response: {0}", response);
				var wholeJObject = JObject.Parse(response);
				if (wholeJObject != null)
				{
					registrationStartResponse.RegistrationStart = wholeJObject.ToObject<RegistrationStart>();
				}
				ParseErrorMessages(registrationStartResponse, wholeJObject);
				registrationStartResponse.Successful = (registrationStartResponse.Messages.Count < 1);

				return registrationStartResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse registration start response");
				registrationStartResponse.Successful = false;
				registrationStartResponse.AddMessage(ParseResponseException);
			}
			return registrationStartResponse;
		}

		/// <summary>
		/// Only the "RelationshipTypes" key is deserialized. A missing key leaves the list at the
		/// type's default.
		/// </summary>
		private PatientRelationshipsResponse ValidatePatientRelationshipsResponse(string response)
		{
			var relationshipsResponse = new PatientRelationshipsResponse();

			try
			{
				Logger.Instance.Debug("Patient relationship response: {0}", response);
				var wholeJObject = JObject.Parse(response);
				var relationshipTypesToken = wholeJObject["RelationshipTypes"];
				// A JSON null value is a JToken rather than a C# null, so it passes this check and
				// ToObject produces a null list.
				if (relationshipTypesToken != null)
				{
					relationshipsResponse.RelationshipTypes = relationshipTypesToken.ToObject<List<Relationship>>();
				}
				ParseErrorMessages(relationshipsResponse, wholeJObject);
				relationshipsResponse.Successful = (relationshipsResponse.Messages.Count < 1);

				return relationshipsResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse patient relationship response");
				var failedResponse = new PatientRelationshipsResponse
				{
					Successful = false
				};
				failedResponse.AddMessage(ParseResponseException);
				return failedResponse;
			}
		}

		/// <summary>
		/// The whole body is deserialized as NewUserEligibility. That object can later be passed to
		/// AddUser.
		/// </summary>
		private VerifyEligibilityResponse ValidatePatientRegistrationResponse(string response)
		{
			var eligibilityResponse = new VerifyEligibilityResponse();

			try
			{
				Logger.Instance.Debug("Patient registration: {0}", response);
				var wholeJObject = JObject.Parse(response);
				eligibilityResponse.NewUserEligibility = wholeJObject.ToObject<NewUserEligibility>();
				ParseErrorMessages(eligibilityResponse, wholeJObject);
				eligibilityResponse.Successful = (eligibilityResponse.Messages.Count < 1);

				return eligibilityResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to parse patient registration response");
				var failedResponse = new VerifyEligibilityResponse
				{
					Successful = false
				};
				failedResponse.AddMessage(ParseResponseException);
				return failedResponse;
			}
		}

		/// <summary>
		/// The whole body becomes the response. A failure returns a fresh object, dropping any
		/// fields already read.
		/// </summary>
		private EmailAddressExistsResponse ValidateEmailAddressExistsResponse(string response)
		{
			var emailResponse = new EmailAddressExistsResponse();

			try
			{
				Logger.Instance.Debug("Validate email address response: {0}", response);
				var wholeJObject = JObject.Parse(response);
				emailResponse = wholeJObject.ToObject<EmailAddressExistsResponse>();
				ParseErrorMessages(emailResponse, wholeJObject);
				emailResponse.Successful = (emailResponse.Messages.Count < 1);

				return emailResponse;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to validate email address response");
				var failedResponse = new EmailAddressExistsResponse
				{
					Successful = false
				};
				failedResponse.AddMessage(ParseResponseException);
				return failedResponse;
			}
		}
		#endregion
	}
}
