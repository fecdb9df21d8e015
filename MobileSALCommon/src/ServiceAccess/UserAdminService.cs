/*
 * Sends account-management requests for the authenticated user: a password change, two security
 * question lists and an email change. Each request goes through a new RESTProvider carrying the
 * base-class AuthToken, and the raw body is mapped to a typed response. The list endpoints are
 * validated as top-level JSON arrays with no message parsing. The password change is read as a
 * JSON object whose error messages decide Successful. Each private validator logs the raw body at
 * debug level and converts any parse exception into an unsuccessful response holding
 * ParseResponseException rather than throwing.
 */
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.REST;
using Mobile.Util.Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.ServiceAccess
{
	/// <summary>
	/// Service access for user administration updates
	/// </summary>
	public class UserAdminService: AAuthenticateService
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="userName">User name</param>
		/// <param name="password">User password</param>
		public UserAdminService(string userName, string password)
			: base(userName, password)
		{
		}

		/// <summary>
		/// Service call to change user's password.
		/// </summary>
		/// <param name="oldPassword">Old password</param>
		/// <param name="newPassword">New password</param>
		/// <param name="confirmPassword">Confirmation of new password</param>
		/// <returns></returns>
		public async Task<UpdatePasswordResponse> UpdatePassword(string oldPassword, string newPassword, string confirmPassword)
		{
			// The three password values are wrapped in a PasswordUpdate nested inside the request,
			// and that nested shape is what gets serialized as the POST body.
			var request = new UpdatePasswordRequest()
			{
				PasswordUpdate = new PasswordUpdate()
				{
					OldPassword = oldPassword,
					NewPassword = newPassword,
					ConfirmPassword = confirmPassword
				}
			};

			var rest = new RESTProvider();
			var requestString = JsonConvert.SerializeObject(request);
			var response = await rest.PostAsync(ServiceConfiguration.UpdatePassword, requestString, this.AuthToken);

			return ValidateUpdatePasswordResponse(response);
		}

		/// <summary>
		/// Posts a request for the security question list
		/// </summary>
		/// <returns>
		/// Return patient security questions
		/// </returns>
		public async Task<PatientSecurityQuestionsResponse> GetSecurityQuestions()
		{
			var rest = new RESTProvider();
			// This lookup is sent as a POST with a null body rather than as a GET.
			var response = await rest.PostAsync(ServiceConfiguration.LookupSecurityQuestionList, null, this.AuthToken);

			return ValidatePatientSecurityQuestionsResponse(response);
		}

		/// <summary>
		/// Gets all the user security questions
		/// </summary>
		/// <returns>
		/// Return you all the user security questions
		/// </returns>
		public async Task<GetUserSecurityQuestionsResponse> GetUserSecurityQuestions()
		{
			var rest = new RESTProvider();
			// Unlike the question list above, the user's own questions are fetched with a GET.
			var response = await rest.GetAsync(ServiceConfiguration.GetUserSecurityQuestions, this.AuthToken);

			return ValidateUserSecurityQuestionsResponse(response);
		}

		/// <summary>
		/// Update User Email
		/// </summary>
		/// <param name="email">New email address</param>
		/// <returns>Response of update email</returns>
		public async Task<ServiceResponse> UpdateEmail(string email)
		{
			var request = new UpdateEmailRequest()
			{
				UpdateEmail = new UpdateEmail()
				{
					EmailAddress = email
				}
			};

			var rest = new RESTProvider();
			var requestString = JsonConvert.SerializeObject(request);
			var response = await rest.PostAsync(ServiceConfiguration.UpdateEmail, requestString, this.AuthToken);

			// Result handling is left to the base class's generic validator, so no email-specific
			// fields are read.
			return ValidateGenericResponse(response);
		}


		private PatientSecurityQuestionsResponse ValidatePatientSecurityQuestionsResponse(string response)
		{
			PatientSecurityQuestionsResponse securityQuestionsResponse = new PatientSecurityQuestionsResponse();
			try
			{
				Logger.Instance.Debug("Patient security questions response: {0}", response);

				// The body must be a top-level JSON array; an object such as an error payload
				// throws and goes to the catch block.
				var questionResult = JArray.Parse(response);

				if (questionResult != null)
				{
					securityQuestionsResponse.SecurityQuestions = questionResult.ToObject<List<SecurityQuestion>>();
					// Any array, even an empty one, gives Successful true.
					securityQuestionsResponse.Successful = true;
				}
				else
				{
					securityQuestionsResponse.Successful = false;
				}

				return securityQuestionsResponse;
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, "Failed to parse patient security questions response");
				// A new instance is returned, so nothing from the failed parse is kept.
				var serviceResult = new PatientSecurityQuestionsResponse
				{
					Successful = false
				};
				serviceResult.AddMessage(ParseResponseException);

				return serviceResult;
			}
		}

		private GetUserSecurityQuestionsResponse ValidateUserSecurityQuestionsResponse(string response)
		{
			GetUserSecurityQuestionsResponse getUserSecurityQuestionsResponse = new GetUserSecurityQuestionsResponse();
			try
			{
				Logger.Instance.Debug("GetUserSecurityQuestions response: {0}", response);

				// The same array-only rule as the patient question list applies here.
				var questionResult = JArray.Parse(response);

				if (questionResult != null)
				{
					getUserSecurityQuestionsResponse.UserSecurityQuestions = questionResult.ToObject<List<UserSecurityQuestion>>();
					getUserSecurityQuestionsResponse.Successful = true;
				}
				else
				{
					getUserSecurityQuestionsResponse.Successful = false;
				}

				return getUserSecurityQuestionsResponse;
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, "Failed to parse GetUserSecurityQuestions response");
				var serviceResult = new GetUserSecurityQuestionsResponse
				{
					Successful = false
				};
				serviceResult.AddMessage(ParseResponseException);

				return serviceResult;
			}
		}

		private UpdatePasswordResponse ValidateUpdatePasswordResponse(string response)
		{
			UpdatePasswordResponse updatePasswordResponse = new UpdatePasswordResponse();
			try
			{
				Logger.Instance.Debug("UpdatePassword response: {0}", response);

				// Here the body must be a JSON object; an array or malformed text throws and is
				// reported as a parse failure.
				var jObject = JObject.Parse(response);

				// false is passed as the fallback value for this flag.
				updatePasswordResponse.PasswordWasUpdate = GetBoolFromJToken(jObject["PasswordWasUpdate"], false);

				ParseErrorMessages(updatePasswordResponse, jObject);

				// Successful and PasswordWasUpdate are set independently. A body with no error
				// messages but PasswordWasUpdate false still comes back Successful, so callers
				// need to check both.
				updatePasswordResponse.Successful = updatePasswordResponse.Messages.Count < 1;

				return updatePasswordResponse;
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, "Failed to parse UpdatePassword response");

				// The flag read earlier is dropped along with the rest of the partial result.
				var serviceResult = new UpdatePasswordResponse
				{
					Successful = false
				};
				serviceResult.AddMessage(ParseResponseException);

				return serviceResult;
			}
		}
	}
}
