/*
 * Wraps the patient-profile REST endpoints behind one authenticated service: contact details,
 * medical history, demographics, settings, insurance, dependents, primary care physician, profile
 * picture and device pairing. Each public method creates a new RESTProvider, awaits one call with
 * the AuthToken inherited from AAuthenticateService, and passes the raw response text to a private
 * Validate method or to the inherited ValidateResponse<T>. POST methods first serialize a request
 * object with JsonConvert. GET and bodiless POST or DELETE calls carry their inputs only in the
 * URL built by ServiceConfiguration. The private validators parse the body as a JObject, map it
 * onto a response type and let ParseErrorMessages collect messages. Apart from the two that accept
 * an empty body, they mark the result Successful only when no message was collected, and they turn
 * a parse failure into an unsuccessful result carrying ParseResponseException instead of an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Mobile.Util.Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mobile.SAL.Common.ServiceAccess
{
	/// <summary>
	/// Holds no fields of its own other than two string constants. Every method builds its own
	/// RESTProvider, so calls share only the credentials and AuthToken kept by the base class.
	/// </summary>
	public class PatientDetailService : AAuthenticateService
	{
		/// <summary>
		/// Sent as PatientSyncOrigin when UpdateContactInfo is called with isPatientCreation set to
		/// true. The server receives this literal text, so editing the value changes what goes over
		/// the wire.
		/// </summary>
		private const string PATIENT_SYNC_ORIGIN_PROFILE_CREATION = "PatientProfileCreation";

		/// <summary>
		/// The counterpart marker, sent by every UpdateContactInfo call where isPatientCreation is
		/// false.
		/// </summary>
		private const string PATIENT_SYNC_ORIGIN_PROFILE_UPDATE = "PatientProfileUpdate";

		/// <summary>
		/// Passes the credentials straight to AAuthenticateService and keeps no copy here. The
		/// AuthToken attached to every request below therefore comes entirely from the base class.
		/// </summary>
		public PatientDetailService(string userName, string password)
			: base(userName, password)

		{

		}

        /// <summary>
        /// This function retrieves a patients's contact info for a specific patient
        /// </summary>
        /// <param name="patientIdEncrypted">The patient's id</param>
        public async Task<PatientContactInfoResponse> ContactInfo(string patientIdEncrypted)
		{
			// The encrypted id travels in the JSON body of a POST rather than in the URL, so the
			// endpoint address is the same for every patient.
			var request = new PatientDetailsRequest { PatientIdEncrypted = patientIdEncrypted };

			var content = JsonConvert.SerializeObject(request);

			var restProvider = new RESTProvider();
			var response = await restProvider.PostAsync(ServiceConfiguration.PatientDetailContactInfo, content, AuthToken);

			// The validator maps the whole reply onto PatientContactInfoResponse. A server message
			// or an unparseable body comes back as an unsuccessful result rather than as a thrown
			// exception.
			return ValidatePatientContactInfoResponse(response);
		}

        /// <summary>
        /// This function updates the contact info for a specified patient
        /// </summary>
        /// <param name="patient">The Patient whose contact info is being updated</param>
        public async Task<PatientContactInfoResponse> UpdateContactInfo(PatientContact patient, bool isPatientCreation)
		{
			// Picks the sync-origin marker: true gives the profile-creation value and false the
			// profile-update value. Nothing else in the request differs between the two cases.
			var origin = isPatientCreation ? PATIENT_SYNC_ORIGIN_PROFILE_CREATION : PATIENT_SYNC_ORIGIN_PROFILE_UPDATE;
			
			// Copies each contact field from PatientContact by hand, so a property added to
			// PatientContact is not sent until it is also mapped here. A null patient throws a
			// NullReferenceException at this point, before any network call.
			var request = new UpdateContactInfoRequest
			{
				Address1 = patient.Address1,
				Address2 = patient.Address2,
				AddressId = patient.AddressId,
				City = patient.City,
				EmailAddress = patient.EmailAddress,
				Gender = patient.Gender,
				IsHearingImpaired = patient.IsHearingImpaired,
				PatientLanguageId = patient.PatientLanguageId,
				HomePhone = patient.HomePhone,
				HomePhoneId = patient.HomePhoneId,
				MobilePhone = patient.MobilePhone,
				MobilePhoneId = patient.MobilePhoneId,
				PatientIdEncrypted = patient.PatientIdEncrypted,
				State = patient.State,
				UserIdEncrypted = patient.UserIdEncrypted,
				StatedHeight = patient.StatedHeight,
				StatedWeight = patient.StatedWeight,
				ZipCode = patient.ZipCode,
				PatientSyncOrigin = origin
			};

			// Uses Json.NET's default settings, so contact fields left null are written as
			// explicit JSON nulls unless the request type's own attributes say otherwise.
			var content = JsonConvert.SerializeObject(request);

			var restProvider = new RESTProvider();
			var response = await restProvider.PostAsync(ServiceConfiguration.PatientDetailUpdateContactInfo, content, AuthToken);

			// Has its own validator, but it maps the reply onto PatientContactInfoResponse exactly
			// as the ContactInfo read does. Callers can use the same result handling for both
			// calls.
			return ValidateUpdateContactInfoResponse(response);
		}

        /// <summary>
        /// This function updates the custom demographic info for a specified patient
        /// </summary>
        /// <param name="patientIdEncrypted">The id of the Patient whose contact info is being updated</param> 
        /// <param name="demographicAnswers">the demographic info answers</param>
        // ReSharper disable SuggestBaseTypeForParameter
        public async Task<CustomDemographicsResponse> UpdateCustomDemographics(string patientIdEncrypted, List<DemographicAnswer> demographicAnswers)
        // ReSharper restore SuggestBaseTypeForParameter
        {
            // Only the answers go in the body. The patient id is carried in the URL from
            // ServiceConfiguration.CustomDemographics, the same address GetCustomDemographics
            // reads with GET.
            var request = new UpdateCustomDemographicsRequest
            {
                Answers = demographicAnswers
            };

            var content = JsonConvert.SerializeObject(request);

            var restProvider = new RESTProvider();
            var response = await restProvider.PostAsync(ServiceConfiguration.CustomDemographics(patientIdEncrypted), content, AuthToken);

            // The update and read paths use separate validators that map the reply onto
            // CustomDemographicsResponse in the same way and differ only in their log text.
            return ValidateUpdateCustomDemographicsResponse(response);
        }

        /// <summary>
        /// This function retrieves the patient data
        /// </summary>
        /// <param name="patientIdEncrypted">The patient's id</param>
        public async Task<PatientDetailsResponse> Details(string patientIdEncrypted)
		{
			// Reuses PatientDetailsRequest, the body shape ContactInfo sends, but posts it to the
			// medical-details endpoint instead.
			var request = new PatientDetailsRequest { PatientIdEncrypted = patientIdEncrypted };

			var content = JsonConvert.SerializeObject(request);

			var restProvider = new RESTProvider();
			var response = await restProvider.PostAsync(ServiceConfiguration.PatientDetailMedicalDetails, content, AuthToken);

			// Unlike the update call below, an empty reply here is not treated as success, because
			// its validator always parses the body.
			return ValidatePatientDetailsResponse(response);
		}

        /// <summary>
        /// This function updates the Patients medications/allergies
        /// </summary>
        /// <param name="patientIdEncrypted">The patient's id</param>
        /// <param name="hasMedications">Whether or not the patient has medications</param>
        /// <param name="hasMedicationAllergies">Whether or not the patient has medication allergies</param>
        /// <param name="hasMedicalConditions">Whether or not the patient has medical conditions</param>
        /// <param name="meds">List of patient medications</param>
        /// <param name="allergies">List of patient medication allergies</param>
        /// <param name="conditions">List of patient medical conditions</param>
        /// <param name="socialHistory">List of social history questions</param>
		public async Task<PatientDetailsResponse> Update(string patientIdEncrypted, bool hasMedications, bool hasMedicationAllergies,
			bool hasMedicalConditions, List<Medication> meds, List<Allergy> allergies, List<MedicalCondition> conditions, List<SocialHistoryQuestion> socialHistory = null)
		{
			// A false flag replaces the caller's list with a new empty list, so the body holds an
			// empty array even if meds still contains items. A true flag passes the list through
			// unchanged, including a null list, which Json.NET writes as null by default.
			var medications = (hasMedications) ? meds : new List<Medication>();
			var medicationAllergies = (hasMedicationAllergies) ? allergies : new List<Allergy>();
			// Allergies and conditions follow the medication rule. For example,
			// hasMedicalConditions = false with three conditions in the list sends zero
			// conditions, while true with an empty list also sends zero.
			var medicalConditions = (hasMedicalConditions) ? conditions : new List<MedicalCondition>();

			// Stays null when no socialHistory is given, so the request's SocialHistory is null.
			// An empty but non-null list instead produces a new SocialHistory object with no
			// property set.
			DataTransferObjects.Request.SocialHistory requestSocialHistory = null;
			if (socialHistory != null)
			{
				requestSocialHistory = new DataTransferObjects.Request.SocialHistory();
				foreach (var question in socialHistory)
				{
					// Finds the public instance property whose name equals SocialHistoryId. Case
					// must match exactly because IgnoreCase is not in the flags. A null
					// SocialHistoryId makes GetProperty throw, and this method does not catch that
					// exception.
					var propInfo = requestSocialHistory.GetType().GetProperty(question.SocialHistoryId, 
                                                                              BindingFlags.Public | BindingFlags.Instance);

					//Some fields coming from the server are not implemented in the app.
					//Eg: AgreementAccepted, PciDss
					if (null == propInfo || !propInfo.CanWrite) continue;

					// Writes the answer by reflection, so AnswerValue must be assignable to the
					// property's type or SetValue throws. When two questions share an id, the
					// later one in the list overwrites the earlier.
					propInfo.SetValue(requestSocialHistory, question.AnswerValue, null);
				}
			}

			// All four sections go in one body. A caller changing one section still sends whatever
			// it passes for the other three.
			var request = new PatientDetailsUpdateRequest
			{
				PatientIdEncrypted = patientIdEncrypted,
				PatientMedications = medications,
				PatientAllergies = medicationAllergies,
				PatientMedicalConditions = medicalConditions,
				SocialHistory = requestSocialHistory
			};

			var content = JsonConvert.SerializeObject(request);

			var restProvider = new RESTProvider();
			var response = await restProvider.PostAsync(ServiceConfiguration.PatientDetailUpdateMedicalDetails, content, AuthToken);

			// This validator accepts a null, empty or whitespace reply as success and copies no
			// data from the body onto the result.
			return ValidatePatientDetailsUpdateResponse(response);
		}

        /// <summary>
        /// This function retrieves the patient settings
        /// </summary>
        public async Task<GetPatientSettingsResponse> GetPatientSettings()
		{
            // A parameterless GET. Apart from the URL, the only input sent is AuthToken.
            var restProvider = new RESTProvider();
            var response = await restProvider.GetAsync(ServiceConfiguration.SettingsPatient, AuthToken);

            // The settings validator deserializes the whole body into PatientSettings rather than
            // into the response wrapper, so the settings fields are read from the top level of the
            // JSON.
            return ValidatePatientSettingsResponse(response);
		}

        /// <summary>
        /// This function retrieves a custom demographics for a specific patient
        /// </summary>
        /// <param name="patientIdEncrypted">The patient's id</param>
        public async Task<CustomDemographicsResponse> GetCustomDemographics(string patientIdEncrypted)
        {
            var restProvider = new RESTProvider();
            // Uses the same URL builder as UpdateCustomDemographics, read here with GET and no
            // body.
            var response = await restProvider.GetAsync(ServiceConfiguration.CustomDemographics(patientIdEncrypted), AuthToken);

            return ValidateCustomDemographicsResponse(response);
        }

        /// <summary>
        /// This function retrieves available patient languages.
        /// </summary>
        public async Task<PatientLanguagesResponse> GetLanguages()
        {
            var restProvider = new RESTProvider();
            // A parameterless GET. Its validator maps the top-level JSON onto
            // PatientLanguagesResponse.
            var response = await restProvider.GetAsync(ServiceConfiguration.PatientDetailLanguages, AuthToken);

            return ValidatePatientLanguagesResponse(response);
        }

        /// <summary>
        /// This function contacts the API to retrieve any primary care physician info
        /// </summary>
        /// <param name="patientIdEncrypted">The patient's id</param>
        /// <returns></returns>
        public async Task<PatientPcpResponse> GetPcp(string patientIdEncrypted)
        {
            var restProvider = new RESTProvider();
            // The patient id is part of the URL. The reply is handled by the inherited generic
            // ValidateResponse<T> rather than by a validator defined in this class.
            var response = await restProvider.GetAsync(ServiceConfiguration.PatientPrimaryCarePhysician(patientIdEncrypted), AuthToken);

            return ValidateResponse<PatientPcpResponse>(response);
        }

        /// <summary>
        /// This function contacts the API to save a primary care physician from an address search
        /// </summary>
        /// <param name="pcp">The pcp info to save</param>
        /// <param name="patientIdEncrypted">The patient's id</param>
        /// <returns></returns>
        public async Task<ServiceResponse> SavePcpFromSearch(PrimaryCarePhysician pcp, string patientIdEncrypted)
        {
            // Only the physician id is sent, and every other field on pcp is ignored. The patient
            // id goes in the URL rather than the body. A null pcp throws here before any request
            // is made.
            var request = new PcpFromSearchSaveRequest
            {
                PrimaryPhysicianId = pcp.PrimaryPhysicianId,
            };

            var restProvider = new RESTProvider();
            var response = await restProvider.PostAsync(ServiceConfiguration.PrimaryCarePhysicianSaveFromSearch(patientIdEncrypted),
                JsonConvert.SerializeObject(request), AuthToken);

            // The reply is parsed as PatientPcpResponse but returned as the base ServiceResponse,
            // so a caller sees only the shared success and message members unless it casts.
            return ValidateResponse<PatientPcpResponse>(response);
        }

        /// <summary>
        /// This function contacts the API to save a primary care physician from manually entered details
        /// </summary>
        /// <param name="hasPcp">whether or not the user has a PCP</param>
        /// <param name="pcp">The pcp info to save</param>
        /// <param name="patientIdEncrypted">The patient's id</param>
        /// <returns></returns>
        public async Task<ServiceResponse> SavePcpFromManual(bool hasPcp, PrimaryCarePhysician pcp, string patientIdEncrypted)
        {
            // Unlike the search path, the whole PrimaryCarePhysician object and the patient id
            // both go in the body, and the URL carries no id. hasPcp is sent as given even when
            // pcp is null.
            var request = new PcpFromManualSaveRequest
            {
                PatientIdEncrypted = patientIdEncrypted,
                HasPrimaryPhysician = hasPcp,
                Physician = pcp
            };

            var restProvider = new RESTProvider();
            var response = await restProvider.PostAsync(ServiceConfiguration.PrimaryCarePhysicianSaveFromManual, JsonConvert.SerializeObject(request), AuthToken);

            // Shares the inherited generic validator and the ServiceResponse return type with
            // SavePcpFromSearch.
            return ValidateResponse<PatientPcpResponse>(response);
        }

        /// <summary>
        /// Gets the employer accounts for the user if required.
        /// </summary>
		public async Task<EligibilityAccountsResponse> GetEligibilityAccounts() 
		{
            // A parameterless GET. The method makes the request on every call and leaves any
            // decision about whether accounts are needed to the caller.
            var restProvider = new RESTProvider();
            var response = await restProvider.GetAsync(ServiceConfiguration.EligibilityAccounts, AuthToken);

            return ValidateEligibilityAccountResponse(response);
		}

        /// <summary>
        /// This function retrieves a patient's core services
        /// </summary>
		public async Task<VerifyCoreServicesResponse> VerifyCoreServices()
		{
            // A parameterless GET. Its validator maps the whole body onto the core-services object
            // held by the response, not onto the response itself.
            var restProvider = new RESTProvider();
			var response = await restProvider.GetAsync(ServiceConfiguration.VerifyCoreServices, AuthToken);
            
			return ValidateCoreServicesResponse(response);
		}

		/// <summary>
		/// This function updates the user security questions during edit profile
		/// </summary>
		/// <param name="questions">User security questions to update</param>
		public async Task<ServiceResponse> UpdateSecurityQuestions(List<UserSecurityQuestion> questions)
		{
			// The list is sent as given and in order. An empty list posts an empty array, and a
			// null list is written as null.
			var request = new UpdateSecurityQuestionRequest
			{
				UserSecurityQuestions = questions
			};

			var content = JsonConvert.SerializeObject(request);
			var restProvider = new RESTProvider();
			var response = await restProvider.PostAsync(ServiceConfiguration.UpdateUserSecurityQuestions, content, AuthToken);

			return ValidateUpdateSecurityQuestionsResponse(response);
		}

        /// <summary>
        /// returns a list of possible insurace (eg medicare)
        /// </summary>
        public async Task<GetInsuranceInfoResponse> GetInsuranceInfo() 
        {
			// Lists insurance plans in general and sends no patient id. GetPatientInsuranceInfo,
			// by contrast, reads one patient's saved records.
			var restProvider = new RESTProvider();
			var response = await restProvider.GetAsync(ServiceConfiguration.GetInsuranceInfo, AuthToken);

            return ValidateGetInsuranceInfoResponse(response);
        }

		/// <summary>
		/// returns a list of possible patient relationships (eg child/spouse)
		/// </summary>
		public async Task<GetPatientRelationshipsResponse> GetPatientRelationships()
		{
			// Uses the inherited ValidateResponse<T>, like the PCP calls, rather than a validator
			// defined here.
			var restProvider = new RESTProvider();
			var response = await restProvider.GetAsync(ServiceConfiguration.GetPatientRelationships, AuthToken);

			return ValidateResponse<GetPatientRelationshipsResponse>(response);
		}

        /// <summary>
        /// returns a list of insurance information on a specific patient
        /// </summary>
        /// <param name="patientIdEncrypted">the patient id</param>
        public async Task<GetPatientInsuranceInfoResponse> GetPatientInsuranceInfo(string patientIdEncrypted, bool isRTEInsurnaceEnabled) 
        {
			var restProvider = new RESTProvider();
			// Both the patient id and isRTEInsurnaceEnabled go to the URL builder. This GET sends
			// no body, so the flag reaches the server only through whatever URL that builder
			// produces.
			var response = await restProvider.GetAsync(ServiceConfiguration.GetPatientInsuranceInfo(patientIdEncrypted, isRTEInsurnaceEnabled), AuthToken);

            return ValidateGetPatientInsuranceInfoResponse(response);
        }

        /// <summary>
        /// adds a new insurance to a patient
        /// </summary>
        /// <param name="patientIdEncrypted">the patient id</param>
		/// <param name="insuranceId">the id of the insurance</param>
		/// <param name="subscriberFirstName">the first name of the patient who's name is on the card</param>
        /// <param name="subscriberLastName">the last name of the patient who's name is on the card</param>
        /// <param name="subscriberDob">the dob of the patient who's name is on the  card</param>
        /// <param name="subscriberGroupNumber">the group number on the insurance card</param>      
        /// <param name="subscriberId">the id of the patient who's name is on the  card</param>
        /// <param name="alternateName">the alt name on the insurance</param>
        /// <param name="relationshipId">the relationship id (eg 1 = Self, 18 = Other), if Self, FirstName, LastName and Dob will not be submitted</param>
        /// <param name="insuranceCardImageDataFront">The front image data in base64 format</param>
        /// <param name="insuranceCardImageDataBack">The back image data in base64 format</param>
		public async Task<ServiceResponse> AddPatientInsuranceInfo(string patientIdEncrypted, string insuranceId, string subscriberId, 
            string subscriberFirstName, string subscriberLastName, DateTime? subscriberDob, string subscriberGroupNumber, string alternateName,
            string relationshipId, string insuranceCardImageDataFront, string insuranceCardImageDataBack)
		{
            // Leaves isRTE and DeleteImage at the request type's defaults, which the update call
            // below fills in. The patient id travels only in the URL.
            var request = new AddPatientInsuranceInfoRequest 
            {
                InsuranceId = insuranceId,
                SubscriberId = subscriberId,
                SubscriberFirstName = subscriberFirstName,
                SubscriberLastName = subscriberLastName,
                SubscriberDateOfBirth = subscriberDob,
                SubscriberGroupNumber = subscriberGroupNumber,
                AlternateInsuranceName = alternateName,
                RelationshipToSubscriberId = relationshipId,
                InsuranceCardImageDataFront = insuranceCardImageDataFront,
                InsuranceCardImageDataBack = insuranceCardImageDataBack
            };

            // The front and back image strings are embedded directly in this JSON text, so the
            // body grows with the size of the card images.
            var content = JsonConvert.SerializeObject(request);
			var restProvider = new RESTProvider();
			var response = await restProvider.PostAsync(ServiceConfiguration.AddPatientInsuranceInfo(patientIdEncrypted), content, AuthToken);

			// Its validator copies no data from the reply. It sets only the success flag and any
			// messages.
			return ValidateAddInsuranceInfoResponse(response);
		}

        /// <summary>
        /// deletes patient insurance
        /// </summary>
        /// <param name="patientIdEncrypted">the patient id</param>
		/// <param name="patientInsuranceId">the id of the patient's insurance record (NOT the insurance id FYI)</param>
		public async Task<ServiceResponse> DeletePatientInsuranceInfo(string patientIdEncrypted, string patientInsuranceId)
		{
			var restProvider = new RESTProvider();
			// A DELETE with a null body that puts both ids in the URL. patientInsuranceId must be
			// the patient's record id, not the plan id used by the add and update calls.
			var response = await restProvider.DeleteAsync(ServiceConfiguration.DeletePatientInsuranceInfo(patientIdEncrypted, patientInsuranceId), null, AuthToken);

			return ValidateDeleteInsuranceInfoResponse(response);
		}

        /// <summary>
        /// updates patient insurance
        /// </summary>
        /// <param name="patientIdEncrypted">the patient id</param>
        /// <param name="patientInsuranceId">the id of the patient's insurance record (NOT the insurance id FYI)</param>
        /// <param name="insuranceId">the id of the insurance</param>
        /// <param name="subscriberId">the id of the patient who's name is on the  card</param>
        /// <param name="subscriberFirstName">the first name of the patient who's name is on the card</param>
        /// <param name="subscriberLastName">the last name of the patient who's name is on the card</param>
        /// <param name="subscriberDateOfBirth">the dob of the patient who's name is on the  card</param>
        /// <param name="subscriberGroupNumber">the group number on the insurance card</param>
        /// <param name="alternateInsuranceName">the alternate name of the insurance</param>
        /// <param name="isRTE">is RTE insurance or not</param>
        /// <param name="relationshipId">the relationship id (eg 1 = Self, 18 = Other), if Self, FirstName, LastName and DateOfBirth will not be submitted</param>
        /// <param name="isInsuranceCardImageDeleted">is Image deleted</param>
        /// <param name="insuranceCardImageDataFront">The front image data in base64 format</param>
        /// <param name="insuranceCardImageDataBack">The back image data in base64 format</param>
        public async Task<UpdatePatientRetailInsuranceResponse> UpdatePatientInsuranceInfo(string patientIdEncrypted, string patientInsuranceId,
			string insuranceId, string subscriberId, string subscriberFirstName, string subscriberLastName, DateTime? subscriberDateOfBirth,
			string subscriberGroupNumber, string alternateInsuranceName, bool isRTE, string relationshipId, bool isInsuranceCardImageDeleted, string insuranceCardImageDataFront, string insuranceCardImageDataBack)
		{
			// Reuses the add request type and also fills the two fields the add call leaves unset,
			// isRTE and DeleteImage. The front and back image data are copied as given whatever
			// DeleteImage says.
			var request = new AddPatientInsuranceInfoRequest
			{
				InsuranceId = insuranceId,
				SubscriberId = subscriberId,
				SubscriberFirstName = subscriberFirstName,
				SubscriberLastName = subscriberLastName,
				SubscriberDateOfBirth = subscriberDateOfBirth,
				SubscriberGroupNumber = subscriberGroupNumber,
				AlternateInsuranceName = alternateInsuranceName,
				isRTE = isRTE,
				RelationshipToSubscriberId = relationshipId,
                DeleteImage = isInsuranceCardImageDeleted,
                InsuranceCardImageDataFront = insuranceCardImageDataFront,
                InsuranceCardImageDataBack = insuranceCardImageDataBack
            };

			var content = JsonConvert.SerializeObject(request);
			var restProvider = new RESTProvider();
			// The URL carries the patient id and the record id, while the body carries the plan id
			// and subscriber details.
			var response = await restProvider.PostAsync(ServiceConfiguration.UpdatePatientInsuranceInfo(patientIdEncrypted, patientInsuranceId), content, AuthToken);

			// Handled by the inherited generic validator and typed as
			// UpdatePatientRetailInsuranceResponse.
			return ValidateResponse<UpdatePatientRetailInsuranceResponse>(response);
		}

        /// <summary>
        /// Uses saved or new patient insurance when starting a video or subscription visit
        /// </summary>
        /// <param name="visitIdEncrypted">The Visit Id encrypted</param>
        /// <param name="patientInsuranceId"></param>
        /// <param name="insuranceId"></param>
        /// <param name="subscriberId"></param>
        /// <param name="saveInsurance"></param>
        /// <param name="subscriberFirstName"></param>
        /// <param name="subscriberLastName"></param>
        /// <param name="subscriberDateOfBirth"></param>
        /// <param name="subscriberGroupNumber"></param>
        /// <param name="alternateInsuranceName"></param>
        /// <param name="relationshipId"></param>
        /// <param name="insuranceCardImageDataFront"></param>
        /// <param name="insuranceCardImageDataBack"></param>
        public async Task<UseSavedOrNewInsuranceInfoResponse> UseSavedOrNewInsurance(string visitIdEncrypted, string patientInsuranceId,
            string insuranceId, string subscriberId, bool? saveInsurance, string subscriberFirstName, string subscriberLastName,
            DateTime? subscriberDateOfBirth, string subscriberGroupNumber, string alternateInsuranceName, string relationshipId, string insuranceCardImageDataFront, string insuranceCardImageDataBack)
        {
            // Puts both a saved-record id and full new-insurance fields in one body. saveInsurance
            // is nullable, and a null value is written as JSON null rather than false under
            // Json.NET defaults.
            var request = new UseSavedOrNewInsuranceInfoRequest
            {
                PatientInsuranceId = patientInsuranceId,
                InsuranceId = insuranceId,
                SubscriberId = subscriberId,
                SaveInsurance = saveInsurance,
                SubscriberFirstName = subscriberFirstName,
                SubscriberLastName = subscriberLastName,
                SubscriberDateOfBirth = subscriberDateOfBirth,
                SubscriberGroupNumber = subscriberGroupNumber,
                AlternateInsuranceName = alternateInsuranceName,
                RelationshipToSubscriberId = relationshipId,
                InsuranceCardImageDataFront = insuranceCardImageDataFront,
                InsuranceCardImageDataBack = insuranceCardImageDataBack
            };

            var content = JsonConvert.SerializeObject(request);
            var restProvider = new RESTProvider();
            // Keyed by the visit rather than the patient. visitIdEncrypted goes into the URL, and
            // no patient id is sent anywhere.
            var response = await restProvider.PostAsync(ServiceConfiguration.UseSavedOrNewInsurance(visitIdEncrypted), content, AuthToken);

            return ValidateUseSavedOrNewInsuranceInfoResponse(response);
        }

        /// <summary>
        /// This function sends insurance card to ehr
        /// </summary>
        /// <param name="patientInsuranceId">the patient insurance id</param>
        public async Task<ServiceResponse> SendInsuranceCardToEhr(string patientInsuranceId)
        {
            var restProvider = new RESTProvider();
            // A POST with null content, so the record id in the URL is the only input.
            var response = await restProvider.PostAsync(ServiceConfiguration.SendInsuranceCardToEhr(patientInsuranceId), null, AuthToken);

            // Its validator treats an exactly empty reply as success without parsing it.
            return ValidateSendInsuranceCardToEhrResponse(response);
        }

        /// <summary>
        /// Gets dependent info for a specified patient
        /// </summary>
        /// <param name="patientIdEncrypted">the patient encrypted id</param>
        public async Task<GetDependentInfoResponse> GetDependentInfo(string patientIdEncrypted)
		{
			var restProvider = new RESTProvider();
            // Shares ValidateGetDependentInfoResponse with the two unregistered-dependent calls,
            // so all three map their reply onto the same type.
            var response = await restProvider.GetAsync(ServiceConfiguration.GetDependentInfo(patientIdEncrypted), AuthToken);
            
			return ValidateGetDependentInfoResponse(response);
		}

        /// <summary>
        /// Gets the unregistered dependents
        /// </summary>
        public async Task<GetDependentInfoResponse> GetUnRegisteredDependents()
        {
            var restProvider = new RESTProvider();
            // A parameterless GET whose reply is read into the same GetDependentInfoResponse shape
            // GetDependentInfo uses.
            var response = await restProvider.GetAsync(ServiceConfiguration.GetUnRegisteredDependents, AuthToken);
            
            return ValidateGetDependentInfoResponse(response);
        }

        /// <summary>
        /// Adds the unregistered dependents
        /// </summary>
        /// <param name="patientList">the dependents to add</param>
        public async Task<GetDependentInfoResponse> AddUnRegisteredDependents(List<Patient> patientList)
        {
            // Turns each Patient into the smaller UnregisteredDependent shape in input order. A
            // null patientList throws here before any request, and an empty list posts an empty
            // JSON array.
            var dependents = new List<UnregisteredDependent>();
            foreach (Patient patient in patientList)
            {
                // ContactId is sent as CrmContactId and RelationshipId as RelationshipTypeId.
                // DateOfBirth becomes text in the invariant short date pattern, month first with a
                // four-digit year, so 7 March 2015 becomes 03/07/2015 whatever the device culture.
                dependents.Add(new UnregisteredDependent
                    {
                        CrmContactId = patient.ContactId,
                        FirstName = patient.FirstName,
                        LastName = patient.LastName,
                        DateOfBirth = patient.DateOfBirth.ToString("d", CultureInfo.InvariantCulture),
                        Gender = patient.Gender,
                        RelationshipTypeId = patient.RelationshipId,
                        PatientLanguageId = patient.PatientLanguageId,
                        IsHearingImpaired = patient.IsHearingImpaired,
                        CareAuthorizationAccepted = patient.CareAuthorizationAccepted,
                    });
            }

            // The bare list is serialized, so the body is a top-level JSON array rather than an
            // object with a named property.
            var request = JsonConvert.SerializeObject(dependents);
            var restProvider = new RESTProvider();
            var response = await restProvider.PostAsync(ServiceConfiguration.RegistrationAddUnregisteredDependents, request, AuthToken);
            
            // The reply goes through the same dependent-info validator as GetDependentInfo.
            return ValidateGetDependentInfoResponse(response);
        }

        /// <summary>
        /// Adds a dependent onto a patient's account
        /// </summary>
        /// <param name="firstName">the new dependent's first name</param>
        /// <param name="lastName">the new dependent's last name</param>
        /// <param name="relationshipTypeId">the patient's relationship to the new dependent</param>
        /// <param name="gender">the new dependent's gender</param>
        /// <param name="dob">the new dependent's dob</param>
        /// <param name="employerAccountId">the id of an employer account if selected</param>
        public async Task<AddDependentResponse> AddDependent(string firstName, string lastName, long relationshipTypeId, string gender, DateTime dob, Guid employerAccountId,
            string subscriberId, long patientLangaugeId, bool isHearingImpaired)
        {
			// Unlike AddUnRegisteredDependents, the date of birth is passed as a DateTime.
			// Json.NET's default date handling then writes it in ISO 8601 form, such as
			// 2015-03-07T00:00:00, rather than as a month-first string.
			var request = new AddDependentRequest
			{
				FirstName = firstName,
				LastName = lastName,
				Gender = gender,
                DateOfBirth = dob,
                RelationshipTypeId = relationshipTypeId,
                EmployerAccountId = employerAccountId,
                SubscriberId = subscriberId,
                PatientLanguageId = patientLangaugeId,
                IsHearingImpaired = isHearingImpaired
			};

			var content = JsonConvert.SerializeObject(request);
			var restProvider = new RESTProvider();
			var response = await restProvider.PostAsync(ServiceConfiguration.RegistrationAddDependent, content, AuthToken);

			// Its validator copies only the Patients array from the reply. Other top-level fields
			// reach the result only through ParseErrorMessages.
			return ValidateAddDependentResponse(response);
        }

        /// <summary>
        /// This function sends an invite to an adult dependent's email address
        /// </summary>
        /// <param name="email">the adult dependent's email address</param>
        /// <param name="patientIdEncrypted">the patient's encrypted id</param>
        public async Task<ServiceResponse> InviteAdultDependent(string email, string patientIdEncrypted)
        {
            // The email and the patient id both travel in the body, and the endpoint URL holds no
            // id.
            var request = new InviteAdultDependentRequest
            {
                EmailAddress = email,
                PatientIdEncrypted = patientIdEncrypted
            };

            var content = JsonConvert.SerializeObject(request);
            var restProvider = new RESTProvider();
            var response = await restProvider.PostAsync(ServiceConfiguration.RegistrationInviteAdultDependent, content, AuthToken);

            // Its validator copies no data from the reply. It sets only the success flag and any
            // messages.
            return ValidateInviteAdultDependentResponse(response);
        }

        /// <summary>
        /// This function deletes a dependent from the parent's account
        /// </summary>
        /// <param name="patientIdEncrypted">the patient's encrypted id</param>
        public async Task<DeleteDependentResponse> DeleteDependent(string patientIdEncrypted)
        {
            // The id goes in the body of a POST, whereas DeletePatientInsuranceInfo uses the
            // DELETE verb with ids in the URL.
            var request = new DeleteDependentRequest 
            {
                PatientIdEncrypted = patientIdEncrypted
            };

            var content = JsonConvert.SerializeObject(request);
            var restProvider = new RESTProvider();
            var response = await restProvider.PostAsync(ServiceConfiguration.RegistrationDeleteDependent, content, AuthToken);

            // The result carries the reply's Patients list when one is present. A reply without a
            // Patients key leaves that property at its default.
            return ValidateDeleteDependentResponse(response);
        }

        /// <summary>
        /// This function removes an association between a dependent and a parent's patient account
        /// </summary>
        /// <param name="patientIdEncrypted">the patient's encrypted id</param>
        public async Task<ServiceResponse> RemoveAssociation(string patientIdEncrypted)
        {
            var restProvider = new RESTProvider();

            // A POST with no body, so the patient id in the URL is the only input.
            var response = await restProvider.PostAsync(
                ServiceConfiguration.RemovePatientAssociation(patientIdEncrypted),
                null, AuthToken);

            // Uses the inherited generic validator typed as the plain ServiceResponse, so only
            // success and messages are available to the caller.
            return ValidateResponse<ServiceResponse>(response);
        }

		/// <summary>
		/// This function should be called after Update Patient Profile API Calls.
		/// </summary>
		public async Task<ServiceResponse> LastProfileUpdate(string patientIdEncrypted)
		{            
			// The patient id is sent twice: once in the URL built by LastProfileUpdate and once in
			// this JSON body.
			var request = JsonConvert.SerializeObject(new GenericPatientRequest
			{
				PatientIdEncrypted = patientIdEncrypted
			});

			var restProvider = new RESTProvider();

			var response = await restProvider.PostAsync(ServiceConfiguration.LastProfileUpdate(patientIdEncrypted), request, AuthToken);

            // Read with the profile picture validator, so the object returned is a
            // ProfilePictureResponse even though the declared type is ServiceResponse.
            return ValidateProfilePictureResponse(response);
		}

        /// <summary>
        /// Clears the profile picture.
        /// </summary>
        public async Task<ProfilePictureResponse> ClearProfilePicture(string patientIdEncrypted)
        {            
            // Sends the same GenericPatientRequest body as LastProfileUpdate, but this endpoint's
            // URL holds no id.
            var request = JsonConvert.SerializeObject(new GenericPatientRequest
            {
                PatientIdEncrypted = patientIdEncrypted
            });

            var restProvider = new RESTProvider();

            var response = await restProvider.PostAsync(ServiceConfiguration.PatientDetailClearProfilePicture, request, AuthToken);

            return ValidateProfilePictureResponse(response);
        }

        /// <summary>
        /// Saves the profile picture.
        /// </summary>
        /// <param name="patientIdEncrypted">Patient identifier</param>
        /// <param name="imageData">Image Data</param>
        /// <param name="filename">Filename</param>
        public async Task<ProfilePictureResponse> SaveProfilePicture(string patientIdEncrypted, string imageData, string filename)
        {
            // The image data and file name go in one JSON body, and the caller's filename is sent
            // under the TemporaryFileName field.
            var request = JsonConvert.SerializeObject(new SaveProfilePictureRequest
            {
                PatientIdEncrypted = patientIdEncrypted,
                ImageData = imageData,
                TemporaryFileName = filename
            });

            var restProvider = new RESTProvider();

            var response = await restProvider.PostAsync(ServiceConfiguration.PatientDetailSaveProfilePicture, request, AuthToken);

            // Shares ValidateProfilePictureResponse with ClearProfilePicture and
            // LastProfileUpdate.
            return ValidateProfilePictureResponse(response);
        }

        /// <summary>
        /// Adds a service code to a patient
        /// </summary>
        /// <param name="patientIdEncrypted">Patient identifier</param>
        /// <param name="code">Service code</param>
        public async Task<ServiceResponse> AddServiceCode(string patientIdEncrypted, string code)
        {
            var restProvider = new RESTProvider();
            // The URL builder receives both the patient id and the code, and the body is null.
            var response = await restProvider.PostAsync(ServiceConfiguration.AddServiceCode(patientIdEncrypted, code), null, AuthToken);
            
            return ValidateAddServiceCodeResponse(response);
        }

		/// <summary>
		/// Gets Tyto Pair Info.
		/// </summary>
		public async Task<TytoPairingResponse> GetTytoPairingInfo(string patientIdEncrypted,
                                                                  string ssid, string ssidPassword)
		{            
            // The patient variant of the pairing request sets PatientId and leaves StationId
            // unset. The network SSID and its password go in the body.
            var request = JsonConvert.SerializeObject(new TytoPairingRequest
            {
                PatientId = patientIdEncrypted,
                Ssid = ssid,
                SsidPassword = ssidPassword
            });

            var restProvider = new RESTProvider();
            // Uses the same validator and response type as the station variant below.
            var response = await restProvider.PostAsync(ServiceConfiguration.TytoDevicePairing, request, AuthToken);

            return ValidateTytoPairingResponse(response);
		}

		/// <summary>
		/// Gets Tyto Terms.
		/// </summary>
		public async Task<TytoTermsResponse> GetTytoTermsInfo()
		{
            var restProvider = new RESTProvider();
			// A parameterless GET that sends no patient id and no body.
			var response = await restProvider.GetAsync(ServiceConfiguration.TytoTerms, AuthToken);

            return ValidateTytoTermsResponse(response);
		}

		/// <summary>
		/// Gets Tyto Station Pair Info.
		/// </summary>
		public async Task<TytoPairingResponse> GetTytoStationPairingInfo(string stationId, 
                                                                         string ssid, string ssidPassword)
		{            
            // The station variant fills StationId in place of PatientId and posts the same request
            // type to a different endpoint.
            var request = JsonConvert.SerializeObject(new TytoPairingRequest
            {
                StationId = stationId,
                Ssid = ssid,
                SsidPassword = ssidPassword
            });

            var restProvider = new RESTProvider();
            var response = await restProvider.PostAsync(ServiceConfiguration.TytoDeviceStationPairing, request, AuthToken);

            return ValidateTytoPairingResponse(response);
		}

        /// <summary>
        /// Maps the whole body onto the pairing response and then lets ParseErrorMessages add
        /// server messages. Success means no message is present afterwards.
        /// </summary>
        private TytoPairingResponse ValidateTytoPairingResponse(string response)
        {
            var result = new TytoPairingResponse();

            try
            {
                // The raw body is logged before parsing, so a reply that fails to parse is still
                // recorded at debug level.
                Logger.Instance.Debug("Tyto pairing response: {0}", response);

                var parsedResponse = JObject.Parse(response);
                result = parsedResponse.ToObject<TytoPairingResponse>();
                ParseErrorMessages(result, parsedResponse);

                // Count < 1 means Messages is empty. One or more messages present after
                // ParseErrorMessages marks the call as failed.
                result.Successful = result.Messages.Count < 1;
            }
            catch (Exception ex)
            {
                // The catch reuses the same result variable. If ToObject succeeded and
                // ParseErrorMessages then threw, the partly filled object is returned with the
                // parse-failure message added.
                Logger.Instance.Error(ex, "Failed tyto pairing response");
                result.Successful = false;
                result.AddMessage(ParseResponseException);
            }

            return result;
        }

		/// <summary>
		/// Follows the pairing validator's pattern: map the whole body, collect messages, then
		/// derive Successful from the message count.
		/// </summary>
		private TytoTermsResponse ValidateTytoTermsResponse(string response)
        {
            var result = new TytoTermsResponse();

            try
            {
                Logger.Instance.Debug("Get tyto terms response: {0}", response);

                var parsedResponse = JObject.Parse(response);
				result = parsedResponse.ToObject<TytoTermsResponse>();
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
            }
            catch (Exception ex)
            {
				Logger.Instance.Error(ex, "Failed to get tyto terms response");
                // As in the pairing validator, data already mapped before the exception stays on
                // the returned object.
                result.Successful = false;
                result.AddMessage(ParseResponseException);
            }

            return result;
        }

        /// <summary>
        /// Serves three callers: clearing the picture, saving it and the last-profile-update
        /// notice. Each gets the whole body mapped onto ProfilePictureResponse.
        /// </summary>
        private ProfilePictureResponse ValidateProfilePictureResponse(string response)
        {
            var result = new ProfilePictureResponse();

            try
            {
                Logger.Instance.Debug("Profile picture response: {0}", response);

                var parsedResponse = JObject.Parse(response);
                result = parsedResponse.ToObject<ProfilePictureResponse>();
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse profile picture response");
                result.Successful = false;
                // Reuses result, so fields mapped before a failure in ParseErrorMessages are
                // returned along with the failure.
                result.AddMessage(ParseResponseException);
            }

            return result;
        }

        /// <summary>
        /// Reads only the Patients array from the reply. The rest of the body affects the result
        /// only through ParseErrorMessages.
        /// </summary>
        private DeleteDependentResponse ValidateDeleteDependentResponse(string response)
        {
            var result = new DeleteDependentResponse();

            try
            {
                Logger.Instance.Debug("Delete dependent response: {0}", response);

                var parsedResponse = JObject.Parse(response);
                // Indexing a JObject with a missing key returns null rather than throwing, and the
                // null check guards the conversion in that case.
                var patients = parsedResponse["Patients"];
                if (patients != null)
                {
                    result.Patients = patients.ToObject<List<Patient>>();
                }

                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse delete dependent response");
                // Unlike the pairing and profile picture validators, a failure here returns a
                // fresh response, dropping any Patients already copied into result.
                var response2 = new DeleteDependentResponse {Successful = false};
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// The body is parsed only so that ParseErrorMessages can inspect it. No other data is
        /// copied onto the result.
        /// </summary>
        private ServiceResponse ValidateAddServiceCodeResponse(string response)
        {
            var result = new ServiceResponse();

            try
            {
                Logger.Instance.Debug("Add service code response: {0}", response);

                var parsedResponse = JObject.Parse(response);
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;

                return result;
            }
            catch (Exception ex)
            {
                // Returns a new response rather than result, though nothing beyond messages would
                // have been set on result anyway.
                Logger.Instance.Error(ex, "Failed to parse add service coderesponse");
                var response2 = new ServiceResponse {Successful = false};
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Uses the same message-only pattern as the add-service-code validator.
        /// </summary>
        private ServiceResponse ValidateInviteAdultDependentResponse(string response)
        {
            var result = new ServiceResponse();

            try
            {
                Logger.Instance.Debug("Invite adult dependent response: {0}", response);

                var parsedResponse = JObject.Parse(response);
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse invite adult dependent response");
                var response2 = new ServiceResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Maps the whole body onto GetInsuranceInfoResponse. A malformed body ends in the catch
        /// block, which returns a fresh unsuccessful response.
        /// </summary>
        private GetInsuranceInfoResponse ValidateGetInsuranceInfoResponse(string response)
        {
            var result = new GetInsuranceInfoResponse();

            try
            {
                Logger.Instance.Debug("get insurance info response: {0}", response);

                var parsedResponse = JObject.Parse(response);

                if (null != parsedResponse)
                {
                    result = parsedResponse.ToObject<GetInsuranceInfoResponse>();
                }

                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse get insurance info response");
                var response2 = new GetInsuranceInfoResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

		/// <summary>
		/// Follows the insurance-list validator's shape but is typed for one patient's saved
		/// insurance records.
		/// </summary>
		private GetPatientInsuranceInfoResponse ValidateGetPatientInsuranceInfoResponse(string response)
		{
			var result = new GetPatientInsuranceInfoResponse();

			try
			{
				Logger.Instance.Debug("get patient insurance info response: {0}", response);

				var parsedResponse = JObject.Parse(response);

				if (null != parsedResponse)
				{
					result = parsedResponse.ToObject<GetPatientInsuranceInfoResponse>();
				}

				ParseErrorMessages(result, parsedResponse);

				result.Successful = result.Messages.Count < 1;
				return result;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to parse get patient insurance info response");
				var response2 = new GetPatientInsuranceInfoResponse { Successful = false };
				response2.AddMessage(ParseResponseException);
				return response2;
			}
		}

		/// <summary>
		/// A message-only validator: the body is parsed for errors but no field is copied. Callers
		/// of AddPatientInsuranceInfo receive no data from the reply besides success and messages.
		/// </summary>
		private ServiceResponse ValidateAddInsuranceInfoResponse(string response)
        {
            var result = new ServiceResponse();

            try
            {
                Logger.Instance.Debug("Add patient insurance information: {0}", response);

                var parsedResponse = JObject.Parse(response);
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to Add patient insurance information response");
                var response2 = new ServiceResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

		/// <summary>
		/// Uses the same message-only pattern for the insurance DELETE reply.
		/// </summary>
		private ServiceResponse ValidateDeleteInsuranceInfoResponse(string response)
		{
			var result = new ServiceResponse();

			try
			{
				Logger.Instance.Debug("Delete patient insurance information: {0}", response);

				var parsedResponse = JObject.Parse(response);
				ParseErrorMessages(result, parsedResponse);

				result.Successful = result.Messages.Count < 1;
				return result;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to delete patient insurance information response");
				var response2 = new ServiceResponse { Successful = false };
				response2.AddMessage(ParseResponseException);
				return response2;
			}
		}

        /// <summary>
        /// Maps the full reply onto UseSavedOrNewInsuranceInfoResponse, so each property that type
        /// declares is filled from the matching JSON property when present.
        /// </summary>
        private UseSavedOrNewInsuranceInfoResponse ValidateUseSavedOrNewInsuranceInfoResponse(string response)
        {
            var result = new UseSavedOrNewInsuranceInfoResponse();

            try
            {
                Logger.Instance.Debug("Use saved or new patient insurance information: {0}", response);

                var parsedResponse = JObject.Parse(response);

                if (null != parsedResponse)
                {
                    result = parsedResponse.ToObject<UseSavedOrNewInsuranceInfoResponse>();
                }

                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to use saved or new insurance information response");
                var response2 = new UseSavedOrNewInsuranceInfoResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

		/// <summary>
		/// Shared by GetDependentInfo, GetUnRegisteredDependents and AddUnRegisteredDependents. All
		/// three replies are mapped onto the same type.
		/// </summary>
		private GetDependentInfoResponse ValidateGetDependentInfoResponse(string response)
		{
			var result = new GetDependentInfoResponse();

			try
			{
				Logger.Instance.Debug("get dependent info response: {0}", response);

				var parsedResponse = JObject.Parse(response);

				if (null != parsedResponse)
				{
					result = parsedResponse.ToObject<GetDependentInfoResponse>();
				}

				ParseErrorMessages(result, parsedResponse);

				result.Successful = result.Messages.Count < 1;
				return result;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to parse get dependent info response");
				var response2 = new GetDependentInfoResponse { Successful = false };
				response2.AddMessage(ParseResponseException);
				return response2;
			}
		}

        /// <summary>
        /// Reads the reply like the delete-dependent validator: the result starts empty and only
        /// the Patients array is copied across.
        /// </summary>
        private AddDependentResponse ValidateAddDependentResponse(string response)
        {
            var result = new AddDependentResponse();

            try
            {
                Logger.Instance.Debug("Add dependent response: {0}", response);

                var parsedResponse = JObject.Parse(response);
                var patients = parsedResponse["Patients"];
                if (patients!=null)
				{
					result.Patients = patients.ToObject<List<Patient>>();
				}

                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse add dependent response");
                var response2 = new AddDependentResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Deserializes the body into PatientSettings and stores it on a wrapper created up front.
        /// If ParseErrorMessages then throws, the settings already read are returned with the
        /// failure message.
        /// </summary>
        private GetPatientSettingsResponse ValidatePatientSettingsResponse(string response)
        {
            var result = new GetPatientSettingsResponse();
            try
            {
                Logger.Instance.Debug("Get patient settings response: {0}", response);

                var parsedResponse = JObject.Parse(response);
                result.PatientSettings = parsedResponse.ToObject<PatientSettings>();

                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get patient settings");
                result.Successful = false;
                result.AddMessage(ParseResponseException);
            }

            return result;
        }

		/// <summary>
		/// Message-only: the body is parsed for errors, and no field is copied onto the result.
		/// </summary>
		private ServiceResponse ValidateUpdateSecurityQuestionsResponse(string response)
		{
			var result = new ServiceResponse();

			try
			{
				Logger.Instance.Debug("Update security questions response: {0}", response);

				var parsedResponse = JObject.Parse(response);
				ParseErrorMessages(result, parsedResponse);

				result.Successful = result.Messages.Count < 1;
				return result;
			}
			catch (Exception ex)
			{
                Logger.Instance.Error(ex, "Failed to parse update security question response");
				var response2 = new ServiceResponse { Successful = false };
				response2.AddMessage(ParseResponseException);
				return response2;
			}
		}

        /// <summary>
        /// Used only by GetCustomDemographics. The update path's validator maps the reply in the
        /// same way and differs only in its log text.
        /// </summary>
        private CustomDemographicsResponse ValidateCustomDemographicsResponse(string response)
        {
            var result = new CustomDemographicsResponse();

            try
            {
                Logger.Instance.Debug("Custom demographic info response: {0}", response);

                var parsedResponse = JObject.Parse(response);

                result = parsedResponse.ToObject<CustomDemographicsResponse>();
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get custom demographic info");

                var response2 = new CustomDemographicsResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Maps the top-level JSON onto PatientLanguagesResponse. A failure returns a fresh
        /// response with no language data.
        /// </summary>
        private PatientLanguagesResponse ValidatePatientLanguagesResponse(string response)
        {
            var result = new PatientLanguagesResponse();

            try
            {
                Logger.Instance.Debug("Patient Languages response: {0}", response);

                var parsedResponse = JObject.Parse(response);

                result = parsedResponse.ToObject<PatientLanguagesResponse>();
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get Patient Languages");

                var response2 = new PatientLanguagesResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Used by UpdateCustomDemographics, so an update reply is read into the same type as a
        /// plain read.
        /// </summary>
        private CustomDemographicsResponse ValidateUpdateCustomDemographicsResponse(string response)
        {
            var result = new CustomDemographicsResponse();

            try
            {
                Logger.Instance.Debug("Update Custom demographic info response: {0}", response);

                var parsedResponse = JObject.Parse(response);

                result = parsedResponse.ToObject<CustomDemographicsResponse>();
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {                
                Logger.Instance.Error(ex, "Failed to get update custom demographic info");

                var response2 = new CustomDemographicsResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

		/// <summary>
		/// Maps the whole reply onto EligibilityAccountsResponse. On failure it returns a fresh
		/// response and drops anything already mapped.
		/// </summary>
		private EligibilityAccountsResponse ValidateEligibilityAccountResponse(string response) 
		{
			var result = new EligibilityAccountsResponse();

			try
			{
				Logger.Instance.Debug("Eligibility account info response: {0}", response);

				var parsedResponse = JObject.Parse(response);

				result = parsedResponse.ToObject<EligibilityAccountsResponse>();
				ParseErrorMessages(result, parsedResponse);

				result.Successful = result.Messages.Count < 1;
				return result;
			}
			catch (Exception ex)
			{                
                Logger.Instance.Error(ex, "Failed to get eligibility account info");

				var response2 = new EligibilityAccountsResponse { Successful = false };
				response2.AddMessage(ParseResponseException);
				return response2;
			}
		}

        /// <summary>
        /// Like the settings validator, it maps the whole body onto an inner object rather than
        /// onto the response itself. Unlike that validator, a failure here returns a fresh response
        /// and drops anything already mapped.
        /// </summary>
        private VerifyCoreServicesResponse ValidateCoreServicesResponse(string response)
        {
            var result = new VerifyCoreServicesResponse();

            try
            {
                Logger.Instance.Debug("Verify core services response: {0}", response);

                var parsedResponse = JObject.Parse(response);

                result.DorvoraCoreServices = parsedResponse.ToObject<DorvoraCoreServices>();
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {                
                Logger.Instance.Error(ex, "Failed to get core services info");

                var response2 = new VerifyCoreServicesResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Used by ContactInfo and maps the reply directly onto PatientContactInfoResponse.
        /// </summary>
        private PatientContactInfoResponse ValidatePatientContactInfoResponse(string response)
        {
            var result = new PatientContactInfoResponse();

            try
            {
                Logger.Instance.Debug("Patient contact info response: {0}", response);

                var parsedResponse = JObject.Parse(response);

                result = parsedResponse.ToObject<PatientContactInfoResponse>();
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {                
                Logger.Instance.Error(ex, "Failed to get patient contact info");

                var response2 = new PatientContactInfoResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Maps the reply exactly as the contact-info read validator does and differs only in its
        /// log text.
        /// </summary>
        private PatientContactInfoResponse ValidateUpdateContactInfoResponse(string response)
        {
            var result = new PatientContactInfoResponse();

            try
            {
                Logger.Instance.Debug("Patient contact info update response: {0}", response);

                var parsedResponse = JObject.Parse(response);

                result = parsedResponse.ToObject<PatientContactInfoResponse>();
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {                
                Logger.Instance.Error(ex, "Failed to update patient contact info");

                var response2 = new PatientContactInfoResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Used by Details. The whole body is mapped onto PatientDetailsResponse before messages
        /// are collected.
        /// </summary>
        private PatientDetailsResponse ValidatePatientDetailsResponse(string response)
        {
            var result = new PatientDetailsResponse();

            try
            {
                Logger.Instance.Debug("Patient medical details response: {0}", response);

                var parsedResponse = JObject.Parse(response);

                if (null != parsedResponse)
                {
                    result = parsedResponse.ToObject<PatientDetailsResponse>();
                }

                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get patient medical details");

                var response2 = new PatientDetailsResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Used by Update. A non-empty reply is parsed only for messages and never mapped onto the
        /// result, so a successful update returns no medical details.
        /// </summary>
        private PatientDetailsResponse ValidatePatientDetailsUpdateResponse(string response)
        {
            var result = new PatientDetailsResponse();

            try
            {
                Logger.Instance.Debug("Patient medical details update response: {0}", response);

                //This response can be empty
                if (string.IsNullOrWhiteSpace(response))
                {
                    // Null, empty and whitespace-only replies all take this branch and return
                    // success before JObject.Parse, which cannot parse them, is reached.
                    result.Successful = true;
                    return result;
                }

                var parsedResponse = JObject.Parse(response);
                ParseErrorMessages(result, parsedResponse);

                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to update patient medical details");

                var response2 = new PatientDetailsResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }

        /// <summary>
        /// Used by SendInsuranceCardToEhr, whose POST sends no body.
        /// </summary>
        private ServiceResponse ValidateSendInsuranceCardToEhrResponse(string response)
        {
            var result = new ServiceResponse();

            Logger.Instance.Debug("Send insurance card to EHR response: {0}", response);

            try
            {
                // Only an exactly empty string takes the early success path. A null or
                // whitespace-only reply goes on to JObject.Parse, fails there, and comes back from
                // the catch block as unsuccessful.
                if (response == string.Empty)
                {
                    result.Successful = true;
                    return result;    
                }

                var parsedResponse = JObject.Parse(response);
                ParseErrorMessages(result, parsedResponse);

                // A non-empty reply is read only for messages, so success here again means
                // Messages is empty.
                result.Successful = result.Messages.Count < 1;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse send insurance card to EHR response");
                var response2 = new ServiceResponse { Successful = false };
                response2.AddMessage(ParseResponseException);
                return response2;
            }
        }
	}
}
