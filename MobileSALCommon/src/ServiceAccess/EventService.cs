/*
 * Reports video-session events and general client events to the backend logging endpoints. Each
 * method serializes a request DTO with Json.NET and posts it as JSON through a new RESTProvider
 * with the inherited AuthToken, then passes the raw reply to ValidateLogResponse. The four session
 * methods share the LogEvent endpoint and the LogEventRequest shape. Each fills only the section
 * for its event type (Initialize, SessionStart, SessionEnd or TraceMessage), next to the visit id
 * and the conference logging token.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Mobile.Util.Common;
using Mobile.Util.Common.Hardware;
using Mobile.Util.Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Mobile.SAL.Common.ServiceAccess
{
    public class EventService : AAuthenticateService
    {
        public EventService(string userName, string password) : base(userName, password)
        {
        }

        /// <summary>
        /// Sends a batch of video events in one request. The list is copied into an array for the
        /// DTO, and a null list throws before any request is made.
        /// </summary>
        public async Task<ServiceResponse> LogVideoEvents(List<VideoEventMessage> messages)
        {
            string request = JsonConvert.SerializeObject(new LogVideoEventRequest()
            {
                Messages = messages.ToArray()
            });

            RESTProvider rest = new RESTProvider();
            string response = await rest.PostAsync(ServiceConfiguration.LogVideoEventUser, request, AuthToken, true, "application/json");

            return ValidateLogResponse(response);
        }

        /// <summary>
        /// Logs session initialization with the provider name fixed in the Initialize section.
        /// </summary>
        public async Task<ServiceResponse> LogVideoSessionInit(string patientVisitIdEncrypted, string message, string loggingToken)
        {
            string request = JsonConvert.SerializeObject(new LogEventRequest()
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                Initialize = new Initialize()
                {
                    Provider = "Tokbox",
                    Message = message
                },
                ConferenceLoggingToken = loggingToken
            });

            RESTProvider rest = new RESTProvider();
            string response = await rest.PostAsync(ServiceConfiguration.LogEvent, request, AuthToken, true, "application/json");

            return ValidateLogResponse(response);
        }

        /// <summary>
        /// Session start and session stop send identical fields and differ only in whether they
        /// fill SessionStart or SessionEnd.
        /// </summary>
        public async Task<ServiceResponse> LogVideoSessionStart(string patientVisitIdEncrypted, string sessionId, long userId, string message, string loggingToken)
        {
            string request = JsonConvert.SerializeObject(new LogEventRequest()
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                SessionStart = new SessionStart
                {
                    SessionId = sessionId,
                    UserId = userId,
                    Message = message
                },
                ConferenceLoggingToken = loggingToken
            });

            RESTProvider rest = new RESTProvider();
            string response = await rest.PostAsync(ServiceConfiguration.LogEvent, request, AuthToken, true, "application/json");

            return ValidateLogResponse(response);
        }

        public async Task<ServiceResponse> LogVideoSessionStop(string patientVisitIdEncrypted, string sessionId, long userId, string message, string loggingToken)
        {
            string request = JsonConvert.SerializeObject(new LogEventRequest()
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                SessionEnd = new SessionEnd
                {
                    SessionId = sessionId,
                    UserId = userId,
                    Message = message
                },
                ConferenceLoggingToken = loggingToken
            });

            RESTProvider rest = new RESTProvider();
            string response = await rest.PostAsync(ServiceConfiguration.LogEvent, request, AuthToken, true, "application/json");

            return ValidateLogResponse(response);
        }

        public async Task<ServiceResponse> LogVideoSessionTraceMessage(string patientVisitIdEncrypted, string message, string loggingToken)
        {
            string request = JsonConvert.SerializeObject(new LogEventRequest()
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                TraceMessage = new TraceMessage
                {
                    Message = message
                },
                ConferenceLoggingToken = loggingToken
            });

            RESTProvider rest = new RESTProvider();
            string response = await rest.PostAsync(ServiceConfiguration.LogEvent, request, AuthToken, true, "application/json");

            return ValidateLogResponse(response);
        }

        /// <summary>
        /// Sends a free-form event with a severity, a message and a key/value map flattened into
        /// one string. The Application field reads "Client Version: DocApp &lt;version&gt;" when
        /// Device.IsDocApp is set; otherwise Device.Platform takes the place of DocApp.
        /// </summary>
        public async Task<ServiceResponse> LogGenericEvent(string severity, string message, Dictionary<string, string> content)
        {
            var appVersion = AppInfo.GetAppVersion();
            string deviceModel = string.Format("{0} {1}", global::Android.OS.Build.Manufacturer, global::Android.OS.Build.Model);
            string osVersion = global::Android.OS.Build.VERSION.Release;
            // These entries are added to the caller's own dictionary. Dictionary.Add throws
            // ArgumentException if either key is already present, and in that case no request is
            // sent.
            content.Add("Client OS Version", osVersion);
            content.Add("Cient Model", deviceModel);
            // string.Join over a dictionary uses KeyValuePair.ToString, so Content looks like
            // "[Client OS Version, <release>], [key, value]".
            string request = JsonConvert.SerializeObject(new LogGenericEventRequest
            {
                Application = string.Format("Client Version: {0} {1}", Device.IsDocApp ? "DocApp" : Device.Platform, appVersion),
                Severity = severity,
                Message = message,
                Content = string.Join(", ", content)
            }); ;

            RESTProvider rest = new RESTProvider();
            string response = await rest.PostAsync(ServiceConfiguration.LogGenericEvent, request, AuthToken, true, "application/json");

            return ValidateLogResponse(response);
        }

        /// <summary>
        /// For log calls only the error messages matter: the body is parsed, ParseErrorMessages
        /// fills the response, and Successful is true when none were found. A UserAccountResponse
        /// instance is built but returned as a plain ServiceResponse.
        /// </summary>
        private ServiceResponse ValidateLogResponse(string response)
        {
            UserAccountResponse result = new UserAccountResponse();

            try
            {
                Logger.Instance.Debug("Log event response: {0}", response);
                JObject jObj = JObject.Parse(response);

                //get any error messages
                ParseErrorMessages(result, jObj);

                result.Successful = result.Messages.Count <= 0;

                return result;
            }
            catch (Exception ex)
            {
                //log error
                Logger.Instance.Error(ex, "Failed to parse log event response");

                // A parse failure, such as an empty or non-JSON body, yields a new unsuccessful
                // response that holds only ParseResponseException.
                ServiceResponse apiResponse = new ServiceResponse()
                {
                    Successful = false,
                };
                apiResponse.AddMessage(ParseResponseException);

                return apiResponse;
            }
        }
    }
}
