/*
 * Wraps the patient-visit REST endpoints for an Android client. Most public async methods fill a
 * request DTO, or only build a URL, and serialize the DTO with Json.NET. They send it through a
 * new RESTProvider, usually with the AuthToken inherited from AAuthenticateService, and pass the
 * raw response string to a matching private Validate helper. Most helpers parse the JSON into a
 * typed response, let ParseErrorMessages fill its Messages list, and set Successful only when that
 * list is empty; a parse exception is logged and turned into an unsuccessful response carrying
 * ParseResponseException. The keyValuePairs field is shared state: TimeZoneValue must run right
 * before any call that passes it along. Several requests also stamp the app version and Android
 * build details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mobile.Util.Common.Logging;
using ResponseMessage = Mobile.DOL.Common.ResponseMessage;
using Mobile.Util.Common;


namespace Mobile.SAL.Common.ServiceAccess
{
    /// <summary>
    /// Service client for visit operations; the base class receives the credentials, and its
    /// AuthToken is attached to most of the calls below.
    /// </summary>
    public class PatientVisitService : AAuthenticateService
    {
      
        #region Service Calls

        /// <summary>
        /// Holds the extra key/value pairs some calls hand to the provider. It stays null until
        /// TimeZoneValue first runs and only ever contains the single time-zone entry. It is an
        /// instance field, so overlapping calls on one instance share it; each caller rebuilds it
        /// immediately before its own request.
        /// </summary>
        private Dictionary<string, string> keyValuePairs;
        /// <summary>
        /// Only forwards the credentials to the base constructor; no other state is set, so
        /// keyValuePairs is still null after construction.
        /// </summary>
        public PatientVisitService(string userName, string password)
                    : base(userName, password)
        {

        }
        /// <summary>
        /// Refreshes keyValuePairs with the device's current local time-zone id. Callers that pass
        /// keyValuePairs (VisitRequests, Initiate, GetServiceLines) invoke it first, so the value
        /// reflects the zone at the moment of the call, not at construction.
        /// </summary>
        public void TimeZoneValue()
        {

            // A fresh dictionary is needed on every call: Dictionary.Add throws ArgumentException
            // on a duplicate key, so adding to the previous instance would fail on the second
            // call.
            keyValuePairs = new Dictionary<string, string>();
            // The value is TimeZoneInfo.Local.Id, the platform's identifier for the local zone,
            // stored under the header-style key name.
            keyValuePairs.Add("X-Time-Zone", TimeZoneInfo.Local.Id);



        }
        /// <summary>
        /// Aplies a coupon to a specific visit
		/// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="couponCode"></param>
        /// <returns></returns>
        public async Task<ApplyCouponResponse> ApplyCoupon(string patientVisitIdEncrypted, string couponCode)
		{
            // The body carries both the encrypted visit id and the code the user entered; neither
            // is checked here, so empty or null values go to the service as they are.
            var request = new ApplyCouponRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                CouponCode = couponCode
            };
            // Json.NET turns the DTO into the JSON string that PostAsync sends as the request
            // body.
            var serializedRequest = JsonConvert.SerializeObject(request);
            // A new provider is created per call; no provider instance is kept on this class.
            var provider = new RESTProvider();
            // Passes the inherited AuthToken so the service can authenticate the caller; the
            // awaited result is the raw response body as a string.
            string response = await provider.PostAsync(ServiceConfiguration.ApplyCoupon, serializedRequest, base.AuthToken);
            // Any parse failure or server-reported error comes back inside the returned
            // ApplyCouponResponse rather than as an exception.
            return ValidateApplyCouponResponse(response);
        }

        /// <summary>
        /// Records against the service that a survey was issued for the visit; the result only
        /// carries success and messages.
        /// </summary>
        public async Task<ServiceResponse> SurveyIssued(string patientVisitIdEncrypted)
        {
            // GenericVisitRequest carries only the encrypted visit id and is reused by several
            // endpoints below.
            var request = new GenericVisitRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.SurveyIssued, serializedRequest, base.AuthToken);
            // Uses the shared generic validator, so only success and messages are reported back.
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Gets any active visit requests
		/// </summary>
        /// <param name="patientIdEncrypted"></param>
        /// <param name="visitStateId"></param>
        /// <param name="visitType"></param>
        /// <returns></returns>
        public async Task<VisitRequestResponse> VisitRequests(string patientIdEncrypted, int visitStateId, string visitType)
        {
            // Note the mapping: the encrypted patient id goes into PatientId, and the state id
            // into StateId.
            var request = new VisitRequestsRequest
            {
                PatientId = patientIdEncrypted,
                StateId = visitStateId,
                VisitType = visitType
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            // Must come before the PostAsync call; keyValuePairs is read there, and on a new
            // instance it would otherwise still be null.
            TimeZoneValue();
            var provider = new RESTProvider();
            // Uses a longer PostAsync overload; the literal true and the "application/json"
            // content type are passed positionally before the time-zone dictionary, so argument
            // order matters if this call is edited.
            string response = await provider.PostAsync(ServiceConfiguration.VisitRequests, serializedRequest, base.AuthToken, true, "application/json", keyValuePairs);
            // Parses the body into a VisitRequestResponse; see ValidateVisitRequestResponse for
            // the failure shape.
            return ValidateVisitRequestResponse(response);
        }

        /// <summary>
        /// Updates visit requests
        /// </summary>
        /// <param name="visitId">The visit identifier</param>
        /// <param name="update">The update</param>
        /// <returns>UpdateVisitRequestResponse</returns>
        public async Task<UpdateVisitRequestResponse> UpdateVisitRequest(string visitId, UpdateVisitRequest update)
        {
            // The caller builds the whole update DTO; only the visit id is supplied separately
            // because it goes into the URL rather than the body.
            var serializedRequest = JsonConvert.SerializeObject(update);
            var provider = new RESTProvider();
            // UpdateVisitRequests(visitId) builds a per-visit URL, so a null or empty id changes
            // the path that is called.
            string response = await provider.PostAsync(ServiceConfiguration.UpdateVisitRequests(visitId), serializedRequest, base.AuthToken);
            return ValidateUpdateVisitRequestResponse(response);

        }

        /// <summary>
        /// Updates service Line With RTE
        /// </summary>
        /// <param name="visitId">The visit identifier</param>
        /// <param name="serviceLineId">The service line identifier</param>
        /// <returns>ServiceLineWithRteResponse</returns>
        public async Task<ServiceLineWithRteResponse> UpdateServiceLineWithRTE(string visitId, string serviceLineId)
        {
            var provider = new RESTProvider();
            // Issues a GET with no body; both ids are embedded in the URL built by
            // GetServiceLinesWithServiceLineId.
            string response = await provider.GetAsync(ServiceConfiguration.GetServiceLinesWithServiceLineId(visitId, serviceLineId), base.AuthToken);
            return ValidateUpdateServiceLineWithRTEResponse(response);

        }

        /// <summary>
        /// Gets the visit request (if it exists)
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns></returns>
        public async Task<InitiatePatientVisitResponse> Initiate(string patientVisitIdEncrypted)
        {
            // Refreshes the time-zone entry so the GET below carries the current local zone id.
            TimeZoneValue();
            var provider = new RESTProvider();
            // This GetAsync overload takes the dictionary as a third argument; the visit id is
            // part of the URL, not a body.
            string response = await provider.GetAsync(ServiceConfiguration.InitiatePatientVisit(patientVisitIdEncrypted), base.AuthToken, keyValuePairs);
            // The validator unescapes the body before parsing it; see
            // ValidateInitiatePatientVisitResponse.
            return ValidateInitiatePatientVisitResponse(response);
        }

        /// <summary>
        /// Starts a patient visit
		/// </summary>
        /// <returns>StartPatientVisitResponse</returns>
        public async Task<StartPatientVisitResponse> Start(string patientIdEncrypted,
                                                           string doctorIdEncrypted,
                                                           int visitStateId,
                                                           string visitReason,
                                                           string phoneNumber,
                                                           bool videoCapable,
                                                           bool micCapable,
                                                           bool speakerCapable,
                                                           string notifToken,
                                                           string deviceType,
                                                           int weight,
                                                           int height,
                                                           DateTime? lastDrVisit,
                                                           string videoPlatformVersion,
                                                           string communicationMethod,
                                                           string audioMethod)
        {
            // Several parameters are renamed on the way into the DTO: phoneNumber becomes
            // CallBackPhoneNumber, weight and height become VisitWeight and VisitHeight, and
            // lastDrVisit stays nullable as LastDoctorVisitDate. Note that weight precedes height
            // here, the reverse of UpdatePatient.
            var request = new StartPatientVisitRequest
            {
                PatientIdEncrypted = patientIdEncrypted,
                DoctorIdEncrypted = doctorIdEncrypted,
                VisitStateId = visitStateId,
                VisitReason = visitReason,
                CallBackPhoneNumber = phoneNumber,
                IsVideoCapable = videoCapable,
                IsMicrophoneCapable = micCapable,
                IsSpeakerCapable = speakerCapable,
                NotificationToken = notifToken,
                NotificationDeviceType = deviceType,
                VisitWeight = weight,
                VisitHeight = height,
                LastDoctorVisitDate = lastDrVisit,
                VideoPlatformVersion = videoPlatformVersion,
                CommunicationMethod = communicationMethod,
                AudioMethod = audioMethod
            };

            // The nullable date is serialized as-is, so a caller without a prior visit date can
            // pass null.
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            // Posts to the fixed StartPatientVisit URL with the auth token; all visit details
            // travel in the body.
            string response = await provider.PostAsync(ServiceConfiguration.StartPatientVisit, serializedRequest, base.AuthToken);
            // The validator treats a reply without a patient id as a failure even when the service
            // reported no error messages.
            return ValidateStartPatientVisitResponse(response);
        }

        public async Task<EnterWaitingRoomResponse> EnterWaitingRoom(string patientVisitIdEncrypted,
                                                                     string deviceType,
                                                                     string notifToken,
                                                                     string videoPlatformVersion,
                                                                     bool videoCapable,
                                                                     bool micCapable,
                                                                     bool speakerCapable,
	                                                                 string stationId)
        {
            // Besides the caller's capability flags, the request is stamped with the app version
            // and device details read from Android build properties. VisitDeviceModel is formatted
            // as "Android: " followed by manufacturer and model, so manufacturer M and model N
            // give "Android: M N"; VisitDeviceOSVersion is the Android release string.
            var request = new EnterWaitingRoomRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                NotificationDeviceType = deviceType,
                NotificationToken = notifToken,
                VideoPlatformVersion = videoPlatformVersion,
                IsDeviceVideoCapable = videoCapable,
                IsDeviceMicrophoneCapable = micCapable,
                IsDeviceSpeakerCapable = speakerCapable,
                StationId = stationId,
                VisitAppVersion = AppInfo.GetAppVersion(),
                VisitDeviceModel = string.Format("Android: {0} {1}", global::Android.OS.Build.Manufacturer, global::Android.OS.Build.Model),
                VisitDeviceOSVersion = global::Android.OS.Build.VERSION.Release
            };
            // The serialized body includes the device fields gathered above at the time of this
            // call.
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.EnterWaitingRoom, serializedRequest, base.AuthToken);
            // EnterWaitingRoom's validator skips ParseErrorMessages when the parsed object is
            // null; see that helper.
            return ValidateEnterWaitingRoomResponse(response);
        }

        /// <summary>
        /// Reports that a visit participant joined the exam room; both ids go into the URL, and the
        /// body carries only device and notification details.
        /// </summary>
        public async Task<ServiceResponse> ParticipantEnterExamRoom(string participantIdEncrypted,
                                                                    string visitIdEncrypted,
                                                                    string deviceType,
	                                                                string notifToken)
        {
			// Unlike EnterWaitingRoom, this DTO names the app version VisitDeviceAppVersion, and
			// it carries no visit or participant id fields.
			var request = new ParticipantEnterExamRoomRequest
			{
				NotificationDeviceType = deviceType,
				NotificationToken = notifToken,
                VisitDeviceAppVersion = AppInfo.GetAppVersion(),
                VisitDeviceModel = string.Format("Android: {0} {1}", global::Android.OS.Build.Manufacturer, global::Android.OS.Build.Model),
                VisitDeviceOSVersion = global::Android.OS.Build.VERSION.Release
			};
            // The body holds notification token, device type and device details.
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            // This PostAsync call passes no auth token argument, unlike most calls here, so it
            // depends only on the ids in the URL.
            string response = await provider.PostAsync(ServiceConfiguration.VisitPatricipantEnterExamRoom(participantIdEncrypted, visitIdEncrypted), serializedRequest);
            // Success here means the service returned an empty body; no JSON is parsed.
            return ValidateParticipantEnterExamRoomResponse(response);
        }

        /// <summary>
        /// Fetches the advertisements for the waiting room of the given visit by GET, with the
        /// visit id in the URL.
        /// </summary>
        public async Task<GetAdvertisementsResponse> GetWaitingRoomAdvertisements(string patientVisitIdEncrypted)
        {
            var provider = new RESTProvider();
            string response = await provider.GetAsync(ServiceConfiguration.GetAdvertisements(patientVisitIdEncrypted), base.AuthToken);
            // The validator deserializes the whole body into GetAdvertisementsResponse.
            return ValidateGetWaitingRoomAdvertisementsResponse(response);

        }

        /// <summary>
        /// Lists the participants of a visit with a GET; the encrypted visit id is part of the URL.
        /// </summary>
        public async Task<VisitParticipantsGetResponse> GetVisitParticipants(string patientVisitIdEncrypted)
        {
            var provider = new RESTProvider();
            string response = await provider.GetAsync(ServiceConfiguration.VisitParticipantsGet(patientVisitIdEncrypted), base.AuthToken);
            return ValidateVisitParticipantsGetResponse(response);
        }

        /// <summary>
        /// Invites a participant by name and email. sendInviteNow defaults to true, so the
        /// invitation goes out immediately unless the caller passes false.
        /// </summary>
        public async Task<VisitParticipantInviteResponse> InviteVisitParticipant(string patientVisitIdEncrypted, string participantName, string participantEmail, bool sendInviteNow = true)
        {
            // The same DTO type is reused by UpdateVisitParticipant, so changes to its fields
            // affect both calls.
            var request = new VisitParticipantInviteRequest
            {
                VisitIdEncrypted = patientVisitIdEncrypted,
                ParticipantName = participantName,
                ParticipantEmail = participantEmail,
                SendInvitationNow = sendInviteNow
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            // Posts with the auth token; the reply is expected to describe the created
            // participant.
            string response = await provider.PostAsync(ServiceConfiguration.VisitParticipantInvite, serializedRequest, base.AuthToken);
            return ValidateVisitParticipantInviteResponse(response);
        }

        /// <summary>
        /// Updates an existing participant. The participant id and resendOnlyOnUpdate do not appear
        /// in the body; both go into the URL built by VisitParticipantUpdate.
        /// </summary>
        public async Task<VisitParticipantInviteResponse> UpdateVisitParticipant(string patientVisitIdEncrypted, string participantIdEncrypted, string participantName, string participantEmail, bool resendOnlyOnUpdate, bool sendInviteNow)
        {
            // The body has the same shape as an invitation: visit id, name, email and the send-now
            // flag.
            var request = new VisitParticipantInviteRequest
            {
                VisitIdEncrypted = patientVisitIdEncrypted,
                ParticipantName = participantName,
                ParticipantEmail = participantEmail,
                SendInvitationNow = sendInviteNow
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            // Uses PUT rather than POST; the reply is parsed the same way as an invitation reply.
            string response = await provider.PutAsync(ServiceConfiguration.VisitParticipantUpdate(participantIdEncrypted, resendOnlyOnUpdate), serializedRequest, base.AuthToken);
            return ValidateVisitParticipantInviteResponse(response);
        }

        /// <summary>
        /// Removes a participant by encrypted id and reports only success and messages.
        /// </summary>
        public async Task<ServiceResponse> DeleteVisitParticipant(string participantIdEncrypted)
        {
            var provider = new RESTProvider();
            // DeleteAsync gets null as the body argument; the participant id travels only in the
            // URL.
            string response = await provider.DeleteAsync(ServiceConfiguration.VisitParticipantDelete(participantIdEncrypted), null, base.AuthToken);
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Checks a participant invitation token; the token is embedded in the URL.
        /// </summary>
        public async Task<ValidateParticipantTokenResponse> ValidateVisitParticipantToken(string token)
        {
            var provider = new RESTProvider();
            // No auth token is passed, so this call can run before the user has authenticated.
            string response = await provider.GetAsync(ServiceConfiguration.VisitParticipantsToken(token));
            return ValidateVisitParticipantTokenResponse(response);
        }

		/// <summary>
		/// Reads an existing visit request by GET; the result type is UpdateVisitRequestResponse,
		/// with the parsed request placed in its GetUpdateVisitRequestResponse property.
		/// </summary>
		public async Task<UpdateVisitRequestResponse> GetVisitRequest(string visitId)
        {
            var provider = new RESTProvider();
            string response = await provider.GetAsync(ServiceConfiguration.GetVisitRequest(visitId), base.AuthToken);
            // See ValidateGetVisitRequestResponse for how the body is wrapped.
            return ValidateGetVisitRequestResponse(response);

        }

		/// <summary>
		/// Fetches service lines for a visit, sending the local time-zone entry along with the
		/// request.
		/// </summary>
		public async Task<VisitRequestResponse> GetServiceLines(string visitId)
        {
            // Must precede GetAsync so keyValuePairs holds the current zone id instead of null or
            // a stale value.
            TimeZoneValue();
            var provider = new RESTProvider();
            string response = await provider.GetAsync(ServiceConfiguration.GetServiceLines(visitId), base.AuthToken, keyValuePairs);
            // The response is parsed as a VisitRequestResponse, the same type VisitRequests
            // returns.
            return ValidateGetServiceLinesResponse(response);

        }

        /// <summary>
        /// Connects a user to a scheduled visit (if it is their time).
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns></returns>
        public async Task<ConnectToScheduledVisitResponse> ConnectToScheduledVisit(string patientVisitIdEncrypted)
        {
            // The body carries only the visit id; whether the patient may connect now is decided
            // by the service and reported in the response.
            var request = new GenericVisitRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted
            };

            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.ConnectToScheduledVisit, serializedRequest, base.AuthToken);
            // Parses into ConnectToScheduledVisitResponse; parse failures become an unsuccessful
            // response.
            return ValidateConnectToScheduledVisitResponse(response);
        }

        /// <summary>
        /// Confirms the patient wishes to stay connected to the scheduled visit.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns></returns>

        public async Task<ServiceResponse> ConfirmVisit(string patientVisitIdEncrypted, string deviceType, string notifToken, string videoPlatformVersion, bool videoCapable, bool micCapable, bool speakerCapable)
        {
            // Sends the current device capability flags and notification details together with the
            // confirmation. The parameter order here is video, microphone, speaker;
            // UpdateHardwareCapabilities uses microphone, speaker, video.
            var request = new ConfirmVisitRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                NotificationDeviceType = deviceType,
                NotificationToken = notifToken,
                VideoPlatformVersion = videoPlatformVersion,
                IsDeviceVideoCapable = videoCapable,
                IsDeviceMicrophoneCapable = micCapable,
                IsDeviceSpeakerCapable = speakerCapable
            };

            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.PatientVisitConfirm, serializedRequest, base.AuthToken);
            // Only success and messages are reported back.
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Closes the visit with the given disposition
		/// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns>ServiceResponse</returns>
        public async Task<ServiceResponse> CloseVisit(string patientVisitIdEncrypted, string dispositionType, string cancelReasonIdEncrypted = null, string otherCancelReasonDescription = null)
        {
            // The cancel-reason fields default to null, so a plain close sends just the visit id
            // and disposition type.
            var request = new CloseVisitRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                DispositionType = dispositionType,
                VisitCancelReasonIdEncrypted = cancelReasonIdEncrypted,
                VisitCancelReasonOther = otherCancelReasonDescription
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            // Posts with the auth token; the generic validator reports only success and messages.
            string response = await provider.PostAsync(ServiceConfiguration.PatientVisitClose, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// cancels
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="isScheduledVisit"></param>
        /// <returns>ServiceResponse</returns>
        public async Task<ServiceResponse> CancelVisit(string patientVisitIdEncrypted, bool isScheduledVisit)
        {
            // Chooses between two endpoints. For a scheduled visit, the id goes into a JSON body
            // sent to the fixed PatientVisitCancel URL. For an on-demand visit, no body is built
            // (request stays null) and the id is embedded in the URL from
            // PatientVisitOnDemandCancel.
            var provider = new RESTProvider();
            string request = null;
            // Example: isScheduledVisit true gives a body holding the encrypted id; false leaves
            // request null.
            if (isScheduledVisit)
            {
                request = JsonConvert.SerializeObject(new GenericVisitRequest { PatientVisitIdEncrypted = patientVisitIdEncrypted });
            }
            // The same condition picks the URL, so body and endpoint always match: a serialized
            // body only with PatientVisitCancel, null only with the on-demand URL.
            string response = await provider.PostAsync(isScheduledVisit ? ServiceConfiguration.PatientVisitCancel : ServiceConfiguration.PatientVisitOnDemandCancel(patientVisitIdEncrypted), request, base.AuthToken);
            return ValidateGenericResponse(response);
        }


        /// <summary>
        /// Reschedules
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns>ServiceResponse</returns>
        public async Task<ServiceResponse> RescheduleVisit(string patientVisitIdEncrypted, bool forceReschedule)
        {
            // forceReschedule is sent as given; its meaning is decided by the service.
            var request = new RescheduleVisitRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                ForceReschedule = forceReschedule
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.PatientVisitReschedule, serializedRequest, base.AuthToken);
            // Only success and messages are reported back.
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Verifies the connection status for a scheduled visit
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns></returns>
        public async Task<VerifyScheduledVisitConnectionStatusResponse> VerifyScheduledVisitConnectionStatus(string patientVisitIdEncrypted)
        {
            // Checks by GET whether the scheduled visit can connect; the visit id is part of the
            // URL.
            var provider = new RESTProvider();
            string response = await provider.GetAsync(ServiceConfiguration.VerifyScheduledVisitConnectionStatus(patientVisitIdEncrypted), base.AuthToken);
            // The validator reads its data from a nested ViewModel object; see that helper.
            return ValidateVerifyScheduledVisitConnectionStatusResponse(response);
        }

        /// <summary>
        /// Sends a reminder for a patient visit.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns>ServiceResponse</returns>
        public async Task<ServiceResponse> SendReminder(string patientVisitIdEncrypted)
        {
            // Asks the service to send a reminder for the visit; the body carries only the visit
            // id.
            var request = new GenericVisitRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.SendReminder, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);
        }


        /// <summary>
        /// Updates the hardware capabilities for a visit
        /// </summary>
        /// <param name="micCapable"></param>
        /// <param name="speakerCapable"></param>
        /// <param name="videoCapable"></param>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns></returns>
        public async Task<ServiceResponse> UpdateHardwareCapabilities(string patientVisitIdEncrypted,
                                                                      string videoPlatformVersion,
                                                                      bool micCapable,
                                                                      bool speakerCapable,
                                                                      bool videoCapable)
        {
            // Note the parameter order: platform version, then microphone, speaker, video. It
            // differs from ConfirmVisit and EnterWaitingRoom, so callers must match it by name or
            // position carefully.
            var request = new UpdateHardwareCapabilitiesRequest
            {
                IsMicrophoneCapable = micCapable,
                IsSpeakerCapable = speakerCapable,
                IsVideoCapable = videoCapable,
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                VideoPlatformVersion = videoPlatformVersion
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.UpdateHardwareCapabilities, serializedRequest, base.AuthToken);
            // Only success and messages are reported back.
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Updates the patient's height and weight.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="patientIdEncrypted"></param>
        /// <param name="height"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        public async Task<ServiceResponse> UpdatePatient(string patientVisitIdEncrypted, string patientIdEncrypted, int height, int weight)
        {
            // Height is taken before weight in the parameter list, the reverse of Start; both ids
            // are sent so the service can tie the change to the visit and the patient.
            var request = new UpdatePatientRequest
            {
                PatientIdEncrypted = patientIdEncrypted,
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                Height = height,
                Weight = weight
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.UpdatePatient, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);

        }

        /// <summary>
        /// Updates the patient's preferred pharamacy.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="pharmacyId"></param>
        /// <returns></returns>
        public async Task<ServiceResponse> UpdatePharmacy(string patientVisitIdEncrypted, long? pharmacyId)
        {
            // pharmacyId is nullable, so null can be sent in the body.
            var request = new UpdatePharmacyRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                PharmacyId = pharmacyId
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.UpdatePharmacy, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Updates the patient's visit reason.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public async Task<ServiceResponse> UpdateReason(string patientVisitIdEncrypted, string reason)
        {
            // Sends the new free-text visit reason for the visit.
            var request = new UpdateReasonRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                VisitReason = reason
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.UpdateReason, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Updates the state and region.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="stateId"></param>
        /// <returns></returns>
        public async Task<ServiceResponse> UpdateState(string patientVisitIdEncrypted, int stateId)
        {
            // Sends the new state id for the visit as an integer.
            var request = new UpdateStateRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                StateId = stateId
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.UpdateState, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Update the communication method
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="communicationMethod"></param>
        /// <returns></returns>
        public async Task<ServiceResponse> UpdateCommunicationMethod(string patientVisitIdEncrypted, string communicationMethod)
        {
            // AudioMethod is derived rather than passed in: if communicationMethod equals
            // PatientVisit.COMMUNICATION_METHOD_VIDEO, it is AUDIO_METHOD_DEVICE; any other value,
            // including null, yields AUDIO_METHOD_PHONE. For example, passing the video constant
            // sends device audio, and passing anything else sends phone audio.
            var request = new UpdateCommunicationMethodRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                CommunicationMethod = communicationMethod,
                AudioMethod = communicationMethod == PatientVisit.COMMUNICATION_METHOD_VIDEO ? PatientVisit.AUDIO_METHOD_DEVICE : PatientVisit.AUDIO_METHOD_PHONE
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.UpdateCommunicationMethod, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Updates the patient's requested provider.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="providerIdEncrypted"></param>
        /// <returns></returns>
        public async Task<ServiceResponse> UpdateProvider(string patientVisitIdEncrypted, string providerIdEncrypted)
        {
            // Sends the chosen provider's encrypted id for the visit.
            var request = new UpdateProviderRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                ProviderIdEncrypted = providerIdEncrypted
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.UpdateProvider, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Updates the patient's last doctor visit date.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public async Task<ServiceResponse> UpdateLastDoctorVisitDate(string patientVisitIdEncrypted, DateTime date)
        {
            // The date is non-nullable here, unlike Start's lastDrVisit, so a value must always be
            // supplied.
            var request = new UpdateLastDoctorVisitDateRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                LastDoctorVisitDate = date
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.UpdateLastDoctorVisitDate, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Uploads one image for the visit. Json.NET writes the byte array as a Base64 string
        /// inside the JSON body, so the body is larger than the raw image.
        /// </summary>
        public async Task<PatientVisitImageListResponse> AddImage(string patientVisitIdEncrypted, string fileName, byte[] image)
        {
            var request = new UploadPatientVisitImageRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                FileName = fileName,
                Image = image
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            // The fourth PostAsync argument is the literal false, which RemoveImage and ImageList
            // also pass; most other posts here use the shorter overload.
            string response = await provider.PostAsync(ServiceConfiguration.PatientVisitImageAdd, serializedRequest, base.AuthToken, false);
            // The reply is parsed as the visit's image list rather than an upload result.
            return ValidatePatientVisitImageListResponse(response);
        }


        /// <summary>
        /// Gets a list of photos for a visit.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns></returns>
		public async Task<PatientVisitImageListResponse> ImageList(string patientVisitIdEncrypted)
        {
            // Lists a visit's images with a POST whose body carries only the visit id.
            var request = new GenericVisitRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            // Passes false as the fourth argument, like AddImage and RemoveImage.
            string response = await provider.PostAsync(ServiceConfiguration.PatientVisitImageList, serializedRequest, base.AuthToken, false);
            return ValidatePatientVisitImageListResponse(response);
        }

        /// <summary>
        /// Removes a photo from a patient visit.
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="patientIdEncrypted"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public async Task<PatientVisitImageListResponse> RemoveImage(string patientVisitIdEncrypted, string patientIdEncrypted, string fileName)
        {
            // Identifies the image by file name together with visit and patient ids.
            var request = new RemovePatientVisitImageRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                FileName = fileName,
                PatientIdEncrypted = patientIdEncrypted
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.RemoveImage, serializedRequest, base.AuthToken, false);
            // Like AddImage, the reply is parsed as an image list.
            return ValidatePatientVisitImageListResponse(response);
        }

        /// <summary>
        /// Gets the discharge for the patient visit
		/// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns></returns>
        public async Task<GetDischargeResponse> GetDischarge(string patientVisitIdEncrypted)
        {
            // Requests discharge details for the visit; the id goes in a dedicated
            // GetDischargeRequest body.
            var request = new GetDischargeRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            // The response is typed implicitly as the string PostAsync returns.
            var response = await provider.PostAsync(ServiceConfiguration.PatientVisitGetDischarge, serializedRequest, base.AuthToken);
            return ValidateGetDischargeResponse(response);
        }

        /// <summary>
        /// Gets the receipt for the patient visit
		/// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <returns></returns>
        public async Task<GetVisitReceiptResponse> GetReceipt(string patientVisitIdEncrypted)
        {
            // Requests the visit receipt, sending the visit id in its own request type.
            var request = new GetVisitReceiptRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            var response = await provider.PostAsync(ServiceConfiguration.PatientVisitGetReceipt, serializedRequest, base.AuthToken);
            return ValidateGetReceiptResponse(response);
        }

        /// <summary>
        /// Requests a medical release form for a patient visit
		/// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        public async Task<ServiceResponse> RequestMedicalReleaseForm(string patientVisitIdEncrypted, string emailAddress)
		{
            // Asks the service to send a medical release form for the visit to the given email
            // address.
            var request = new MedicalReleaseFormRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                EmailAddress = emailAddress
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            var response = await provider.PostAsync(ServiceConfiguration.RequestMedicalReleaseForm, serializedRequest, base.AuthToken);
            // Only success and messages are reported back; the body is not deserialized.
            return ValidateRequestMedicalReleaseFormResponse(response);
        }

        /// <summary>
        /// Gets the doctor on call.
        /// </summary>
        /// <param name="stateId">State identifier.</param>
        /// <returns></returns>
		public async Task<GetDoctorOnCallResponse> GetDoctorOnCall(long? stateId)
		{
            // stateId is nullable; when null, the body still carries the property, serialized as
            // null.
            var request = new GetDoctorOnCallRequest
            {
                StateId = stateId
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            var response = await provider.PostAsync(ServiceConfiguration.GetDoctorOnCall, serializedRequest, base.AuthToken);
            return ValidateDoctorOnCallResponse(response);
        }

        /// <summary>
        /// Gets the patient's visits
        /// </summary>
        /// <returns></returns>
        public async Task<GetVisitsResponse> GetVisits()
        {
            // Delegates to the private overload with null.
            return await GetVisits(null);
        }

        /// <summary>
        /// Gets the patient's active visits
        /// </summary>
        /// <returns>GetVisitsResponse</returns>
        public async Task<GetVisitsResponse> GetActiveVisits()
        {
            // Also delegates with null, so it sends the same request as GetVisits().
            return await GetVisits(null);
        }
        /// <summary>
        /// Gets the patient's visits
        /// </summary>
        /// <param name="visitStatuses">Visit statuses</param>
        /// <returns>GetVisitsResponse</returns>
        private async Task<GetVisitsResponse> GetVisits(List<int> visitStatuses)
        {
            // Posts with a null body; the list of visits is identified by the caller's auth token
            // alone.
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.PatientVisitGetVisists, null, base.AuthToken);
            // Parses the full body into GetVisitsResponse.
            return ValidateGetVisistsResponse(response);
        }

        /// <summary>
        /// Updates the call back phone number for a visit
        /// </summary>
        /// <param name="patientVisitIdEncrypted"></param>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        public async Task<UpdatePhoneNumberResponse> UpdatePhoneNumber(string patientVisitIdEncrypted, string phoneNumber)
        {
            // Sends the new callback number for the visit.
            var request = new UpdatePhoneNumberRequest
            {
                PatientVisitIdEncrypted = patientVisitIdEncrypted,
                PhoneNumber = phoneNumber
            };
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            // The URL is read from configuration into a local before the post.
            var patientVisitUpdatePhoneUrl = ServiceConfiguration.PatientVisitUpdatePhone;
            var response = await provider.PostAsync(patientVisitUpdatePhoneUrl, serializedRequest, base.AuthToken);
            // Only success and messages are filled in; no other fields are read from the body.
            return ValidateUpdatePhoneNumberResponse(response);
        }
		/// <summary>
        /// Records that the video has started for a visit
		/// </summary>
		/// <param name="visitIDEncrypted"></param>
		/// <returns></returns>
        public async Task<ServiceResponse> VideoStarted(string visitIDEncrypted)
		{
			// Reports to the PatientStartWebCam endpoint that video has begun; the body carries
			// only the visit id.
			var request = new GenericVisitRequest
			{
				PatientVisitIdEncrypted = visitIDEncrypted,

			};
            var serializedRequest = JsonConvert.SerializeObject(request);
            var provider = new RESTProvider();
            string response = await provider.PostAsync(ServiceConfiguration.PatientStartWebCam, serializedRequest, base.AuthToken);
            return ValidateGenericResponse(response);
		}

        /// <summary>
        /// Gets the present average wait time
        /// </summary>
        /// <returns></returns>
		public async Task<GetAverageWaitTimeResponse> GetAverageWaitTime(string patientVisitIdEncrypted = null)
		{
            // The visit id defaults to null, so callers may request the wait time without a visit;
            // GetAverageWaitTime builds the URL in either case.
            var provider = new RESTProvider();
            string response = await provider.GetAsync(ServiceConfiguration.GetAverageWaitTime(patientVisitIdEncrypted), base.AuthToken);
            // Only the AverageWaitTime property of the reply is mapped; see the helper.
            return ValidateGetAverageWaitTimeResponse(response);
		}


        /// <summary>
        /// Validates a scheduled visit's token.
        /// </summary>
        /// <param name="scheduledVisitId">The scheduled visit identifier</param>
        /// <param name="token">The token</param>
        /// <returns>ValidateScheduledVisitTokenResponse</returns>
		public async Task<ValidateScheduledVisitTokenResponse> ValidateScheduledVisitToken(string scheduledVisitId, string token)
		{
			// No auth token is passed; the scheduled visit id and token are both embedded in the
			// URL.
			var provider = new RESTProvider();
			string response = await provider.GetAsync(ServiceConfiguration.ScheduledVisitToken(scheduledVisitId, token));
			// Uses the generic ValidateResponse<T> for the typed result instead of a helper
			// written for this endpoint.
			return this.ValidateResponse<ValidateScheduledVisitTokenResponse>(response);

		}

        #endregion

        #region Validate Helpers

        /// <summary>
        /// Creates a default response first so the catch block has an object to mark as failed; it
        /// is replaced when the body parses.
        /// </summary>
        private ApplyCouponResponse ValidateApplyCouponResponse(string response)
        {
            var output = new ApplyCouponResponse();
            try
            {
                // Logs the raw body at debug level before parsing, so a malformed reply still
                // appears in the log.
                Logger.Instance.Debug("Apply coupon response: {0}", response);
                // JObject.Parse throws on input that is not a JSON object, such as an empty
                // string, plain text, or a JSON array; the catch below handles that.
                var result = JObject.Parse(response);
                if (result != null)
                {
                    // ToObject maps matching JSON property names onto the response type.
                    output = result.ToObject<ApplyCouponResponse>();
                }
                // Error messages in the JSON are copied into output.Messages; success is then
                // derived from that list.
                ParseErrorMessages(output, result);
                // Example: zero collected messages gives Successful = true, one or more gives
                // false.
                output.Successful = output.Messages.Count < 1;
            }
            catch (Exception ex)
            {
                // Any exception lands here, whether from parsing, mapping, or ParseErrorMessages.
                Logger.Instance.Error(ex, "Failed to apply coupon code.");
                output.Successful = false;
                // If the failure came after ToObject, the message is added to the deserialized
                // object and any fields it already holds are kept.
                output.AddMessage(ParseResponseException);
            }
            return output;
        }

        /// <summary>
        /// Maps only the AverageWaitTime property of the reply; other response fields keep their
        /// defaults.
        /// </summary>
        private GetAverageWaitTimeResponse ValidateGetAverageWaitTimeResponse(string response)
		{
            var output = new GetAverageWaitTimeResponse();
            try
            {
                Logger.Instance.Debug("Get average wait time response: {0}", response);
                var result = JObject.Parse(response);
                // The indexer yields null when the property is missing.
                var record = result["AverageWaitTime"];
                // IsJTokenNull guards the conversion so a missing or empty AverageWaitTime leaves
                // output.AverageWaitTime unset instead of throwing.
                if (!IsJTokenNull(record))
                {
                    output.AverageWaitTime = record.ToObject<AverageWaitTime>();
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
                // Returns from inside the try on success; the final return below is reached only
                // after the catch.
                return output;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get average wait time.");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
            }
            return output;
		}

        /// <summary>
        /// Unlike most helpers, it logs only that the call completed, not the body.
        /// </summary>
        private GetDoctorOnCallResponse ValidateDoctorOnCallResponse(string response)
        {
            var output = new GetDoctorOnCallResponse();
            try
            {
                Logger.Instance.Debug("Get doctor on call response completed");
                var result = JObject.Parse(response);
                if (result != null)
                {
                    // Replaces the default object with the full deserialized reply.
                    output = result.ToObject<GetDoctorOnCallResponse>();
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
                return output;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get doctor on call.");
                // A fresh failure object is returned, so any partly mapped data in output is
                // discarded.
                var failure = new GetDoctorOnCallResponse
                {
                    Successful = false
                };
                failure.AddMessage(ParseResponseException);
                return failure;
            }
        }

		/// <summary>
		/// Only error messages are read from the body; nothing else is mapped onto the response.
		/// </summary>
		private ServiceResponse ValidateRequestMedicalReleaseFormResponse(string response)
		{
			var output = new ServiceResponse();
			try
			{
				Logger.Instance.Debug("Request medical release form response: {0}", response);
				// Parsing still matters: a non-JSON body throws and produces the failure result
				// below.
				var result = JObject.Parse(response);
				ParseErrorMessages(output, result);
				output.Successful = output.Messages.Count < 1;
				return output;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to request medical release form");
                // A new failure object carries ParseResponseException as its only message.
                var failure = new ServiceResponse
				{
					Successful = false
				};
				failure.AddMessage(ParseResponseException);
				return failure;
			}
		}

        /// <summary>
        /// Also logs only completion, not the body.
        /// </summary>
        private GetVisitReceiptResponse ValidateGetReceiptResponse(string response)
        {
            var output = new GetVisitReceiptResponse();
            try
            {
                Logger.Instance.Debug("Get visit receipt response completed");
                var result = JObject.Parse(response);
                if (result != null)
                {
                    // Maps the whole body onto the receipt response type.
                    output = result.ToObject<GetVisitReceiptResponse>();
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
                return output;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get receipt.");
                // On any exception, a new failure object is returned and partial data is dropped.
                var failure = new GetVisitReceiptResponse
                {
                    Successful = false
                };
                failure.AddMessage(ParseResponseException);
                return failure;
            }
        }
        /// <summary>
        /// Only error messages are read; the returned object holds no phone data from the reply.
        /// </summary>
        private UpdatePhoneNumberResponse ValidateUpdatePhoneNumberResponse(string response)
		{
			var output = new UpdatePhoneNumberResponse();
			try
			{
				// Logs the raw body at debug level before parsing.
				Logger.Instance.Debug("Update phone number response: {0}", response);
				var result = JObject.Parse(response);
				ParseErrorMessages(output, result);
				output.Successful = output.Messages.Count < 1;
				return output;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to update phone number");
                var failure = new UpdatePhoneNumberResponse
				{
					Successful = false
				};
				failure.AddMessage(ParseResponseException);
				return failure;
			}
        }

		/// <summary>
		/// Maps the whole body onto GetVisitsResponse, then derives success from the collected
		/// messages.
		/// </summary>
		private GetVisitsResponse ValidateGetVisistsResponse(string response)
		{
			var output = new GetVisitsResponse();
			try
			{
				Logger.Instance.Debug("Get visits response: {0}", response);
				var result = JObject.Parse(response);
				if (result != null)
				{
					output = result.ToObject<GetVisitsResponse>();
				}
				ParseErrorMessages(output, result);
				output.Successful = output.Messages.Count < 1;
				return output;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to get visits");
				// On failure, a new object replaces any partly mapped visits.
				var failure = new GetVisitsResponse
				{
					Successful = false
				};
				failure.AddMessage(ParseResponseException);
				return failure;
			}
		}

        /// <summary>
        /// Maps the whole body onto the discharge response; a parse failure yields a fresh response
        /// with one message.
        /// </summary>
        private GetDischargeResponse ValidateGetDischargeResponse(string response)
		{
            var output = new GetDischargeResponse();
            try
            {
                Logger.Instance.Debug("Get discharge response: {0}", response);
                var result = JObject.Parse(response);
                if (result != null)
                {
                    output = result.ToObject<GetDischargeResponse>();
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
                return output;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get discharge instructions");
                // Returns a new object, so nothing from a partly parsed reply reaches the caller.
                var failure = new GetDischargeResponse
				{
                    Successful = false
				};
				failure.AddMessage(ParseResponseException);
				return failure;
			}
		}

        /// <summary>
        /// Reads only error messages from an upload reply and sets success from them.
        /// </summary>
        private UploadPatientVisitImageResponse ValidateUploadVisitImageResponse(string response)
		{
            var output = new UploadPatientVisitImageResponse();
			try
			{
				Logger.Instance.Debug("Upload patient visit image response: {0}", response);
				var result = JObject.Parse(response);
				ParseErrorMessages(output, result);
				output.Successful = output.Messages.Count < 1;
				return output;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to upload image");
                var failure = new UploadPatientVisitImageResponse
				{
					Successful = false
				};
				failure.AddMessage(ParseResponseException);
				return failure;
			}
		}

        /// <summary>
        /// Unlike the helpers that build a fresh failure object, this one reuses output in the
        /// catch, so fields already mapped before an exception are kept.
        /// </summary>
        private PatientVisitImageListResponse ValidatePatientVisitImageListResponse(string response)
		{
			var output = new PatientVisitImageListResponse();
			try
			{
				Logger.Instance.Debug("Patient visit images response: {0}", response);
				var result = JObject.Parse(response);
				if (result != null)
				{
					// Replaces the default object with the parsed image list.
					output = result.ToObject<PatientVisitImageListResponse>();
				}
				ParseErrorMessages(output, result);
				output.Successful = output.Messages.Count < 1;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to get patient visit image list.");
				output.Successful = false;
				// ParseResponseException is appended to whatever messages output already holds.
				output.AddMessage(ParseResponseException);
			}
			return output;
		}

        /// <summary>
        /// Runs ParseErrorMessages only on the non-null branch; when result is null, the response
        /// is marked failed without adding any message.
        /// </summary>
        private EnterWaitingRoomResponse ValidateEnterWaitingRoomResponse(string response)
		{
            var output = new EnterWaitingRoomResponse();
			try
			{
				Logger.Instance.Debug("Enter waiting room visit response: {0}", response);
				var result = JObject.Parse(response);
				if (result != null)
				{
                    // Messages are parsed from the same JObject that was mapped, so both refer to
                    // one reply.
                    output = result.ToObject<EnterWaitingRoomResponse>();
					ParseErrorMessages(output, result);
					output.Successful = output.Messages.Count < 1;
				}
				else
				{
					// This branch sets failure without adding a message, so Messages can be empty
					// while Successful is false.
					output.Successful = false;
				}
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to enter waiting room response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
			}
			return output;
		}

		/// <summary>
		/// Skips the null check the other helpers make and maps the parsed object directly.
		/// </summary>
		private GetAdvertisementsResponse ValidateGetWaitingRoomAdvertisementsResponse(string response)
		{
			var output = new GetAdvertisementsResponse();
			try
			{
				Logger.Instance.Debug("Get advertisements response: {0}", response);
				var result = JObject.Parse(response);
                // Any mapping error goes to the catch, which marks the existing output as failed.
                output = result.ToObject<GetAdvertisementsResponse>();
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to enter waiting room response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
			}
			return output;
		}

		/// <summary>
		/// Like the waiting-room helper, messages are parsed only when the object exists; otherwise
		/// the response is just marked failed.
		/// </summary>
		private VisitParticipantsGetResponse ValidateVisitParticipantsGetResponse(string response)
		{
			var output = new VisitParticipantsGetResponse();
			try
			{
				Logger.Instance.Debug("VisitParticipants GET response: {0}", response);
				var result = JObject.Parse(response);
				if (result != null)
				{
                    // Maps the body onto the participants response; the default object is kept if
                    // parsing throws first.
                    output = result.ToObject<VisitParticipantsGetResponse>();
					ParseErrorMessages(output, result);
					output.Successful = output.Messages.Count < 1;
				}
				else
				{
					output.Successful = false;
				}
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to enter waiting room response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
			}
			return output;
		}

        /// <summary>
        /// The whole body is mapped as a single VisitParticipant and stored in Participant, instead
        /// of being mapped as the response type; the same JSON is then also scanned for error
        /// messages.
        /// </summary>
        private VisitParticipantInviteResponse ValidateVisitParticipantInviteResponse(string response)
		{
            var output = new VisitParticipantInviteResponse();
			try
			{
				Logger.Instance.Debug("Visit participant invite response: {0}", response);
				var result = JObject.Parse(response);
				if (result != null)
				{
					// The reply is expected to be the participant object itself, with its fields
					// at the top level.
					output.Participant = result.ToObject<VisitParticipant>();
				}
				ParseErrorMessages(output, result);
				output.Successful = output.Messages.Count < 1;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to parse participant token response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
			}
			return output;
		}

		/// <summary>
		/// Maps the body onto the token response and derives success from the collected messages;
		/// exceptions mark the existing output as failed.
		/// </summary>
		private ValidateParticipantTokenResponse ValidateVisitParticipantTokenResponse(string response)
		{
            var output = new ValidateParticipantTokenResponse();
			try
			{
				Logger.Instance.Debug("Validate participant token response: {0}", response);
				var result = JObject.Parse(response);
				if (result != null)
				{
                    output = result.ToObject<ValidateParticipantTokenResponse>();
				}
				ParseErrorMessages(output, result);
				output.Successful = output.Messages.Count < 1;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to parse participant token response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
			}
			return output;
		}

        /// <summary>
        /// Treats only an exactly empty body as success; no JSON is parsed and no messages are
        /// added.
        /// </summary>
        private ServiceResponse ValidateParticipantEnterExamRoomResponse(string response)
		{
			Logger.Instance.Debug("Participant enter exam room response: {0}", response);
            // Example: "" gives Successful = true; null, whitespace, or any JSON text gives false
            // with an empty Messages list.
            return new ServiceResponse{ Successful = (response == string.Empty) };
		}

        /// <summary>
        /// Wraps the parsed UpdateVisitRequest inside an UpdateVisitRequestResponse, so callers
        /// read it from the GetUpdateVisitRequestResponse property.
        /// </summary>
        private UpdateVisitRequestResponse ValidateGetVisitRequestResponse(string response)
        {
            var output = new UpdateVisitRequestResponse();
            try
            {
                Logger.Instance.Debug("Get visit request response: {0}", response);
                var result = JObject.Parse(response);
                if (result != null)
                {
                    // The body is mapped as the request type itself, not as the response type.
                    output.GetUpdateVisitRequestResponse = result.ToObject<UpdateVisitRequest>();
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get core services info");
                // On failure, a new object is returned with only ParseResponseException in its
                // messages.
                var failure = new UpdateVisitRequestResponse
                {
                    Successful = false
                };
                failure.AddMessage(ParseResponseException);
                return failure;
            }
            return output;
        }

        /// <summary>
        /// Maps the body onto VisitRequestResponse, the same type ValidateVisitRequestResponse
        /// uses, so both calls yield the same shape.
        /// </summary>
        private VisitRequestResponse ValidateGetServiceLinesResponse(string response)
        {
            var output = new VisitRequestResponse();
            try
            {
                Logger.Instance.Debug("Get service line response: {0}", response);
                var result = JObject.Parse(response);
                if (result != null)
                {
                    output = result.ToObject<VisitRequestResponse>();
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get service line response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
            }
            return output;
        }

        /// <summary>
        /// Maps the whole body onto ConnectToScheduledVisitResponse and derives success from the
        /// messages.
        /// </summary>
        private ConnectToScheduledVisitResponse ValidateConnectToScheduledVisitResponse(string response)
        {
            var output = new ConnectToScheduledVisitResponse();
            try
            {
                Logger.Instance.Debug("Enter waiting room visit response: {0}", response);
                var result = JObject.Parse(response);
                if (result != null)
                {
                    output = result.ToObject<ConnectToScheduledVisitResponse>();
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse connect to scheduled visit response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
            }
            return output;
        }

        /// <summary>
        /// The useful data is nested under a ViewModel property rather than at the top level; error
        /// messages are still read from the outer object.
        /// </summary>
        private VerifyScheduledVisitConnectionStatusResponse ValidateVerifyScheduledVisitConnectionStatusResponse(string response)
        {
            var output = new VerifyScheduledVisitConnectionStatusResponse();
            try
            {
                Logger.Instance.Debug("Verify scheduled visit connection status response: {0}", response);
                var result = JObject.Parse(response);
                if (result != null)
                {
                    // The indexer returns null when the reply has no ViewModel property.
                    var viewModel = result["ViewModel"];
                    if (viewModel != null)
                    {
                        // Without a ViewModel, output keeps its default values, but success can
                        // still be true if no messages were found.
                        output = viewModel.ToObject<VerifyScheduledVisitConnectionStatusResponse>();
                    }
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse scheduled visit connection status response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
            }
            return output;
        }

        /// <summary>
        /// Adds its own error message when the service reply lacks a started visit, so a reply with
        /// no server errors can still fail.
        /// </summary>
        private StartPatientVisitResponse ValidateStartPatientVisitResponse(string response)
        {
            var output = new StartPatientVisitResponse();
            try
            {
                Logger.Instance.Debug("Start patient visit response: {0}", response);
                var result = JObject.Parse(response);
                if (result != null)
                {
                    output = result.ToObject<StartPatientVisitResponse>();
                }
                // Server messages are collected before the extra check, so both kinds can appear
                // together.
                ParseErrorMessages(output, result);
                // Added this check to catch faults rendered in the service
                if (output.PatientVisit == null || string.IsNullOrWhiteSpace(output.PatientVisit.PatientIdEncrypted))
                {
                    // Example: a reply with PatientVisit null, or with a blank PatientIdEncrypted,
                    // gains this one error message, so Successful below becomes false.
                    var message = new ResponseMessage
                    {
                        IsError = true,
                        Code = "Patient visit not started."
                    };
                    output.Messages.Add(message);
                }
                // Success requires both no server messages and a visit carrying a patient id.
                output.Successful = output.Messages.Count < 1;
                return output;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse initiate visit response");
                // A parse failure returns a fresh object; any visit data mapped before the
                // exception is dropped.
                var failure = new StartPatientVisitResponse
                {
                    Successful = false
                };
                failure.AddMessage(ParseResponseException);
                return failure;
            }
        }

        /// <summary>
        /// Unescapes the body before parsing it, unlike the other helpers.
        /// </summary>
        private InitiatePatientVisitResponse ValidateInitiatePatientVisitResponse(string input)
        {
            var output = new InitiatePatientVisitResponse();
			try
			{
				// The log shows the body as received, before unescaping.
				Logger.Instance.Debug("Initiate visit response: {0}", input);
                // Regex.Unescape converts escape sequences into literal characters; for example,
                // {\"Id\":1} becomes {"Id":1}, which JObject.Parse can read. An unrecognized
                // escape makes Unescape throw, which the catch reports as a parse failure.
                input = System.Text.RegularExpressions.Regex.Unescape(input);
				var result = JObject.Parse(input);
				if (result != null)
				{
					// Maps the unescaped body onto InitiatePatientVisitResponse.
					output = result.ToObject<InitiatePatientVisitResponse>();
				}
				ParseErrorMessages(output, result);
				output.Successful = output.Messages.Count < 1;
				return output;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to parse initiate visit response");
                // Reuses output, so a failure after mapping keeps any fields already set.
                output.Successful = false;
                output.AddMessage(ParseResponseException);
				return output;
			}
        }

        /// <summary>
        /// Maps the VisitRequests reply; an exception marks the existing output as failed and adds
        /// ParseResponseException.
        /// </summary>
        private VisitRequestResponse ValidateVisitRequestResponse(string input)
        {
            var output = new VisitRequestResponse();
			try
			{
				Logger.Instance.Debug("Visit request response: {0}", input);
				var result = JObject.Parse(input);
				if (result != null)
				{
					output = result.ToObject<VisitRequestResponse>();
				}
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
                return output;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to parse Visit request response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
				return output;
			}
        }

        /// <summary>
        /// Maps the whole update reply onto UpdateVisitRequestResponse directly, unlike
        /// ValidateGetVisitRequestResponse, which wraps a parsed request.
        /// </summary>
        private UpdateVisitRequestResponse ValidateUpdateVisitRequestResponse(string input)
        {
            var output = new UpdateVisitRequestResponse();
            try
            {
                Logger.Instance.Debug("Update Visit request response: {0}", input);
                var result = JObject.Parse(input);
                if (result != null)
                {
                    output = result.ToObject<UpdateVisitRequestResponse>();
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
                return output;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse Update Visit request response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
                return output;
            }
        }


        /// <summary>
        /// Maps the service-line reply onto ServiceLineWithRteResponse and derives success from the
        /// collected messages.
        /// </summary>
        private ServiceLineWithRteResponse ValidateUpdateServiceLineWithRTEResponse(string input)
        {
            var output = new ServiceLineWithRteResponse();
            try
            {
                Logger.Instance.Debug("Update Service Line With RTE Response: {0}", input);
                var result = JObject.Parse(input);
                if (result != null)
                {
                    output = result.ToObject<ServiceLineWithRteResponse>();
                }
                ParseErrorMessages(output, result);
                output.Successful = output.Messages.Count < 1;
                return output;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse Service Line with RTE response");
                output.Successful = false;
                output.AddMessage(ParseResponseException);
                return output;
            }
        }


        #endregion
    }
}
