using Mobile.DOL.Common;
using Mobile.DOL.Common.Constants;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Mobile.Util.Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Mobile.SAL.Common.ServiceAccess
{
	/// <summary>
	/// Service access for logging video session events without user authentication.
	/// </summary>
	public class UnsecureEventService : AService
	{
		/// <summary>
		/// Web service end point for sending a video log message
		/// </summary>
		/// <param name="participantToken">Unique identifier for this session</param>
		/// <param name="messages">Messages for logging</param>
		/// <returns>The web service response</returns>
		public async Task<ServiceResponse> LogVideoEvents(string participantToken, List<VideoEventMessage> messages)
		{
			string requestString = JsonConvert.SerializeObject(new LogVideoEventRequest()
			{
				InvitationToken = participantToken,
				Messages = messages.ToArray()
			});

			var rest = new RESTProvider();
			var response = await rest.PostAsync(ServiceConfiguration.LogVideoEventParticipant, requestString);

			return ValidateLogVideoEventResponse(response);
		}

		/// <summary>
		/// Log a video session init message
		/// </summary>
		/// <param name="patientVisitIdEncrypted">Current visit identifier</param>
		/// <param name="message">Session message</param>
		/// <param name="loggingToken">Encrypted server token string</param>
		/// <param name="participantToken">Encrypted server token string</param>
		/// <returns>Web service response object</returns>
		public async Task<ServiceResponse> LogVideoSessionInit(string patientVisitIdEncrypted, string message, string loggingToken, string participantToken)
		{
			string requestString = JsonConvert.SerializeObject(new LogEventRequest()
			{
				PatientVisitIdEncrypted = patientVisitIdEncrypted,
				Initialize = new Initialize()
				{
					Provider = "Tokbox",
					Message = message
				},
				ConferenceLoggingToken = loggingToken,
				InvitationToken = participantToken,
			});

			var rest = new RESTProvider();
			var response = await rest.PostAsync(ServiceConfiguration.LogEventParticipant, requestString);

			return ValidateLogVideoEventResponse(response);
		}

		/// <summary>
		/// Log a video session start message
		/// </summary>
		/// <param name="patientVisitIdEncrypted">Current visit identifier</param>
		/// <param name="sessionId">Session identifier</param>
		/// <param name="userId">User identifier</param>
		/// <param name="message">Session message</param>
		/// <param name="loggingToken">Encrypted server token string</param>
		/// <param name="participantToken">Encrypted server token string</param>
		/// <returns>Web service response object</returns>
		public async Task<ServiceResponse> LogVideoSessionStart(string patientVisitIdEncrypted, string sessionId, long userId, string message, string loggingToken, string participantToken)
		{
			string requestString = JsonConvert.SerializeObject(new LogEventRequest()
			{
				PatientVisitIdEncrypted = patientVisitIdEncrypted,
				SessionStart = new SessionStart()
				{
					SessionId = sessionId,
					UserId = userId,
					Message = message
				},
				ConferenceLoggingToken = loggingToken,
				InvitationToken = participantToken,
			});

			var rest = new RESTProvider();
			var response = await rest.PostAsync(ServiceConfiguration.LogEventParticipant, requestString);

			return ValidateLogVideoEventResponse(response);
		}

		/// <summary>
		/// Log a video session stop message
		/// </summary>
		/// <param name="patientVisitIdEncrypted">Current visit identifier</param>
		/// <param name="sessionId">Session identifier</param>
		/// <param name="userId">User identifier</param>
		/// <param name="message">Session message</param>
		/// <param name="loggingToken">Encrypted server token string</param>
		/// <param name="participantToken">Encrypted server token string</param>
		/// <returns>Web service response object</returns>
		public async Task<ServiceResponse> LogVideoSessionStop(string patientVisitIdEncrypted, string sessionId, long userId, string message, string loggingToken, string participantToken)
		{
			string requestString = JsonConvert.SerializeObject(new LogEventRequest()
			{
				PatientVisitIdEncrypted = patientVisitIdEncrypted,
				SessionEnd = new SessionEnd()
				{
					SessionId = sessionId,
					UserId = userId,
					Message = message
				},
				ConferenceLoggingToken = loggingToken,
				InvitationToken = participantToken,
			});

			var rest = new RESTProvider();
			var response = await rest.PostAsync(ServiceConfiguration.LogEventParticipant, requestString);

			return ValidateLogVideoEventResponse(response);
		}

		/// <summary>
		/// Log a video session trace message
		/// </summary>
		/// <param name="patientVisitIdEncrypted">Current visit identifier</param>
		/// <param name="message">Session message</param>
		/// <param name="loggingToken">Encrypted server token string</param>
		/// <param name="participantToken">Encrypted server token string</param>
		/// <returns>Web service response object</returns>
		public async Task<ServiceResponse> LogVideoSessionTraceMessage(string patientVisitIdEncrypted, string message, string loggingToken, string participantToken)
		{
			string requestString = JsonConvert.SerializeObject(new LogEventRequest()
			{
				PatientVisitIdEncrypted = patientVisitIdEncrypted,
				TraceMessage = new TraceMessage()
				{
					Message = message
				},
				ConferenceLoggingToken = loggingToken,
				InvitationToken = participantToken,
			});

			var rest = new RESTProvider();
			var response = await rest.PostAsync(ServiceConfiguration.LogEventParticipant, requestString);

			return ValidateLogVideoEventResponse(response);
		}


		/// <summary>
		/// Validate a log video event response from the web service
		/// </summary>
		/// <param name="response">The web service response string</param>
		/// <returns>The validated and formatted service response</returns>
		private ServiceResponse ValidateLogVideoEventResponse(string response)
		{
			var serviceResponse = new ServiceResponse();

			try
			{
				Logger.Instance.Debug("Log video event response: {0}", response);

				var jObject = JObject.Parse(response);

				ParseErrorMessages(serviceResponse, jObject);

				serviceResponse.Successful = serviceResponse.Messages.Count <= 0;

				return serviceResponse;
			}
			catch (Exception exc)
			{
				Logger.Instance.Error(exc, "Failed to parse log video event response");

				var serviceResult = new ServiceResponse
				{
					Successful = false
				};
				serviceResult.AddMessage(ParseResponseException);

				return serviceResult;
			}
		}
	}
}
