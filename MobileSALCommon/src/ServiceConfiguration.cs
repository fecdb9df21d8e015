/*
 * Builds the absolute backend URLs that the app's service calls use. Each public URL property or
 * method joins the base from GetBaseEnvironmentUrl, the fixed "api/" segment and one relative path
 * constant, filling any {n} placeholders with string.Format. Nothing is cached, so every access
 * re-reads the overrides. The base is the first non-empty of a stored test-server preference, the
 * in-memory invited-participant URL, a splash-screen preference enabled by manifest metadata, and
 * the per-environment constant. Among the URL builders only the geocoding one skips the base; the
 * class also declares process-wide static auth token fields.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Net;
using Android.Content;
using Android.Preferences;
using Mobile.SAL.Common.ServiceAccess;
using Mobile.Util.Common.Logging;
#endregion

namespace Mobile.SAL.Common
{
    /// <summary>
    /// Container class for various communication servers end points, credentials and server locations depending
    /// on the environment or region of the application installed.
    /// </summary>
    public class ServiceConfiguration
    {
        /// <summary>
        /// Values for the type query parameter of pharmacy searches. PharmacySearchUrl sends
        /// MailOrder for the mail-order filter, Retail for the retail filter and All for any other
        /// filter value.
        /// </summary>
        public const string PHARMACY_TYPE_MAIL_ORDER = "MailOrder";
        public const string PHARMACY_TYPE_ALL = "All";
        public const string PHARMACY_TYPE_RETAIL = "Retail";
        /// <summary>
        /// Static properties are shared by the whole process and live only in memory, so they are
        /// null again after a restart. This class only declares TPNOverflowDomain and the three
        /// token properties below and never reads or writes them itself; a null expiration simply
        /// means no value has been set.
        /// </summary>
        public static string TPNOverflowDomain { get; set; }
        public static string BearerAuthToken { get; set; }
        public static DateTime? BearerAuthTokenExpiration { get; set; }
        public static string RefreshToken { get; set; }

        /// <summary>
        /// A non-empty value here overrides both the splash-screen preference and the environment
        /// constant, but the stored test-server preference still wins over it. It lives in memory
        /// only and must end with '/', because GetEnvironmentUrl appends "api/" directly. Setting
        /// it to null or "" turns the override off on the next URL build.
        /// </summary>
        public static string SplashScreenInvitedParticipantServerUrl { get; set; }

        /// <summary>
        /// Key in the app's default shared preferences. UpdateTestServerUrl writes it and
        /// GetTestServerUrl reads it, so a stored test URL survives restarts and outranks every
        /// other base URL source.
        /// </summary>
        private const string TEST_SERVER_URL_PREFERENCE = "pref_testServerUrl";

        // Environment URLs
        private const string Demo = "https://hsdemo.virtualvisit.example/";
        /// <summary>
        /// Every environment base ends with '/', which the URL builders rely on. GetEnvironmentUrl
        /// appends "api/" with no separator, so a base lacking the trailing slash would run the
        /// host name and "api" together into one word.
        /// </summary>
        private const string Training = "https://hstrain.virtualvisit.example/";
        private const string Sandbox = "https://sandbox.clinicservice.example/";
        private const string Staging = "https://lpstaging.clinicservice.example/";
        private const string QA = "https://qa.clinicservice.example/";
        private const string LPQA1 = "https://lpqa1.clinicservice.example/";
        private const string LPQA2 = "https://lpqa2.clinicservice.example/";
        private const string LPQA3 = "https://lpqa3.clinicservice.example/";
        private const string LPQA4 = "https://lpqa4.clinicservice.example/";
        private const string LPQA5 = "https://lpqa5.clinicservice.example/";

        private const string LPDEV = "https://lpdev.clinicservice.example/";
        private const string LPDEV1 = "https://lpdev1.clinicservice.example/";
        private const string LPDEV2 = "https://lpdev2.clinicservice.example/";
        private const string LPDEV3 = "https://lpdev3.clinicservice.example/";
        private const string LPDEV4 = "https://lpdev4.clinicservice.example/";
        private const string LPDEV5 = "https://lpdev5.clinicservice.example/";
        /// <summary>
        /// Fallback base for the Production case, used only when the manifest metadata string read
        /// there is missing or blank.
        /// </summary>
        private const string ProdEnv = "https://www.clinicservice.example/";
        /// <summary>
        /// Unlike the relative paths below, this is a complete URL to an external geocoding
        /// service. {0} takes the URL-encoded address from GetGeoLocationByaddress, and the
        /// environment base is never prepended to it.
        /// </summary>
        private const string GetGeoLocationByAddressPath = @"https://maps.googleapis.com/maps/api/geocode/json?address={0}&sensor=true";

        // Namespace paths
        private const string UserAccountPath = @"v1/Account/GetUserAccount";
        /// <summary>
        /// Relative paths, joined to "&lt;base&gt;api/" without a leading slash. Paths with no
        /// placeholders back the expression-bodied properties. Each {n} in the others is filled by
        /// string.Format in the matching method, which throws FormatException if a placeholder
        /// index has no argument.
        /// </summary>
        private const string PatientAccountPath = @"v1/Account/GetPatientAccount";
        private const string ResetPasswordRequestPath = @"v1/Account/PasswordResetRequest";
        private const string ResetPasswordPath = @"v1/Account/ResetPassword";

        private const string GetDoctorAccountPath = @"v1/Account/GetDoctorAccount";
        private const string GetDoctorsPath = @"v1/Account/Doctors";
        /// <summary>
        /// GetDoctorInfo and GetDoctorsInState format a long straight into these query strings, so
        /// only digits, plus a minus sign for negatives, can appear there.
        /// </summary>
        private const string GetDoctorInfoPath = @"v1/Account/Doctors?doctorID={0}";
        private const string GetDoctorsInStatePath = @"v1/Account/GetDoctorsInState?stateId={0}";

        private const string RequestBearerTokenPath = @"v1/oauth2/token";
        private const string RefreshBearerTokenPath = @"v3/patients/login/refresh";

        private const string RequestEpicThirdPartyLogInPath = @"v1/signin-epic";

        private const string GetAdvertisementsPath = @"v3/advertisements/visit/{0}";

        private const string GetDoctorVisitsPath = @"v2/DoctorVisit/Visits";
        /// <summary>
        /// {0} receives the URL-encoded search text and {1} the page number;
        /// GetDoctorVisitsWithSearch supplies defaults for both.
        /// </summary>
        private const string GetDoctorVisitsSearchPath = @"v2/DoctorVisit/Visits?search={0}&page={1}";
        /// <summary>
        /// {0} takes an entire pre-built query string, not a single value, so its parts must
        /// already be encoded and joined with '&amp;', as GetPastVisitsForPatient does.
        /// </summary>
        private const string GetDoctorVisitsAdvancedSearchPath = @"v2/DoctorVisit/AdvancedSearch?{0}";
        private const string ReturnVisitToQueuePath = @"v2/DoctorVisit/ReturnVisitToQueue";
        private const string GetHistoryPath = @"v2/DoctorVisit/GetHistory";
        private const string UpdateHistoryPath = @"v2/DoctorVisit/UpdateHistory";
        /// <summary>
        /// {1} receives a bool, which string.Format renders as True or False.
        /// </summary>
        private const string EnterExamRoomPath = @"v2/DoctorVisit/EnterExamRoom?visitIDEncrypted={0}&claimVisit={1}";
        private const string EPrescribeIntegrationPath = @"v2/DoctorVisit/GetEPrescribeIntegration?visitIDEncrypted={0}";
        private const string DischargeDocumentsIntegrationPath = @"v2/DoctorVisit/RedirectDischargeHandoutsIntegration?visitIdEncrypted={0}";
        private const string SignAndCompletePath = @"v2/DoctorVisit/SignAndComplete";
        private const string DiagnosisAndDecisionGetPath = @"v2/DoctorVisit/DiagnosisAndDecisionGet";
        private const string DiagnosisAndDecisionSavePath = @"v2/DoctorVisit/DiagnosisAndDecisionSave";
        private const string PatientInstructionsGetPath = @"v2/DoctorVisit/PatientInstructionsGet";
        private const string PatientInstructionsSavePath = @"v2/DoctorVisit/PatientInstructionsSave";
        private const string DoctorPhraseGetPath = @"v2/DoctorVisit/DoctorPhraseGet";
        private const string DoctorPhraseAddPath = @"v2/DoctorVisit/DoctorPhraseAdd";
        private const string DoctorPhraseDeletePath = @"v2/DoctorVisit/DoctorPhraseDelete";
        private const string PatientVisitChartGetPath = @"v2/DoctorVisit/PatientVisitChartGet";
        private const string PatientVisitReleaseNoteGetPath = @"v2/DoctorVisit/PatientVisitReleaseNoteGet";
        private const string PatientVisitReleaseNoteSavePath = @"v2/DoctorVisit/PatientVisitReleaseNoteSave";
        private const string VisitPharmacyInfoPath = @"v2/DoctorVisit/VisitPharmacyInfo?patientVisitIdEncrypted={0}";
        private const string GetChartPdfPath = @"v2/DoctorVisit/GetChartPdf?patientVisitIdEncrypted={0}&includeQualityAssurance={1}";
        private const string PatientVisitChartAddendumGetPath = @"v2/DoctorVisit/PatientVisitChartAddendumGet";
        private const string PatientVisitChartAddendumAddPath = @"v2/DoctorVisit/PatientVisitChartAddendumAdd";
        private const string PatientVisitGetCPTCodePath = @"v2/DoctorVisit/CPTCodeGet";
        private const string CptCodeSearchPath = @"v1/DoctorAdmin/CptCodeSearch";
        private const string CptCodeSavePath = @"v2/DoctorVisit/CPTCodeSave";
        private const string DischargeHandoutsGetPath = @"v2/DoctorVisit/DischargeHandoutsGet";
        private const string DischargeHandoutsRemovePath = @"v2/DoctorVisit/DischargeHandoutsRemove";
        private const string SendDischargePath = @"v2/DoctorVisit/SendDischarge";
        private const string PlaceCallToPatientPath = @"v2/DoctorVisit/PlaceCallToPatient";
        private const string SendDoctorReadyMobilePushPath = @"v2/DoctorVisit/SendDoctorReadyMobilePushNotification";
        private const string ReadyForSignAndCompleteGetPath = @"v2/DoctorVisit/ReadyForSignAndCompleteGet";
        private const string ApplyTemplatePath = @"v2/DoctorVisit/ApplyTemplate";
        private const string VisitsWaitingPath = @"v2/DoctorVisit/VisitsWaiting";
        private const string UpdatePrescriptionListPath = @"v2/DoctorVisit/UpdatePrescriptionList";
        /// <summary>
        /// The template already opens the query with '?', so ScheduleVisit adds its further
        /// parameters with '&amp;'.
        /// </summary>
        private const string ScheduleVisitPath = @"v2/DoctorVisit/RedirectScheduleVisit?providerIdEncrypted={0}";
        private const string ChangeProviderPath = @"v2/DoctorVisit/ChangeProvider";
        /// <summary>
        /// Both placeholders are path segments: the first takes the encoded patient id, the second
        /// the phone number exactly as given.
        /// </summary>
        private const string PlaceSIPCallToPatientPath = @"v3/visitparticipants/{0}/call/{1}";
        private const string HangupSIPCallToPatientPath = @"v3/visitparticipants/{0}/disconnect";
        private const string TrackVideoConnectionPath = @"v2/DoctorVisit/TrackVideoDeviceConnection";
        private const string GetCancelReasonsPath = @"v2/DoctorVisit/GetCancelReasons";

        /// <summary>
        /// This path already carries the includeAdultDependents query, so InitiatePatientVisit
        /// appends the visit id with '&amp;', never with a second '?'.
        /// </summary>
        private const string InitVisitPath = @"v2/PatientVisit/Initiate?includeAdultDependents=true";
        private const string StartVisitPath = @"v2/PatientVisit/Start";
        private const string UpdatePharmacyPath = @"v2/PatientVisit/UpdatePharmacy";
        private const string GetDischargePath = @"v2/PatientVisit/GetDischarge";
        private const string EnterWaitingRoomPath = @"v2/PatientVisit/EnterWaitingRoom";
        private const string ConnectToScheduledVisitPath = @"v2/PatientVisit/ConnectToScheduledVisit";
        private const string GetVisitsPath = @"v2/PatientVisit/GetVisits";
        private const string UpdatePhonePath = @"v2/PatientVisit/UpdatePhone";
        private const string GetReceiptPath = @"v2/PatientVisit/GetReceipt";
        private const string RequestMedicalReleaseFormPath = @"v2/PatientVisit/RequestMedicalReleaseForm";
        private const string GetDoctorOnCallPath = @"v2/PatientVisit/GetDoctorOnCall";
        private const string PatientStartWebCamPath = @"v2/PatientVisit/PatientStartWebCam";
        private const string GetAverageWaitTimePath = @"v2/PatientVisit/GetAverageWaitTime";
        private const string UpdateHardwareCapabilitiesPath = @"v2/PatientVisit/UpdateHardwareCapabilities";
        private const string UpdatePatientPath = @"v2/PatientVisit/UpdatePatient";
        private const string UpdateReasonPath = @"v2/PatientVisit/UpdateReason";
        private const string UpdateStatePath = @"v2/PatientVisit/UpdateState";
        private const string UpdateCommunicationMethodPath = @"v2/PatientVisit/UpdateCommunicationMethods";
        private const string UpdateProviderPath = @"v2/PatientVisit/UpdateProvider";
        private const string UpdateLastDoctorVisitDatePath = @"v2/PatientVisit/UpdateLastDoctorVisitDate";
        private const string ApplyCouponPath = @"v2/PatientVisit/ApplyCoupon";
        private const string SurveyIssuedPath = @"v2/PatientVisit/SurveyIssued";
        private const string RemoveImagePath = @"v2/PatientVisit/RemoveImage";
        private const string VerifyScheduledVisitConnectionStatusPath = @"v2/PatientVisit/VerifyScheduledVisitConnectionStatus?visitIdEncrypted={0}";
        private const string SendReminderPath = @"v2/PatientVisit/SendReminder";
        /// <summary>
        /// Visit id first and token second; ScheduledVisitToken fills both segments unencoded.
        /// </summary>
        private const string ScheduledVisitTokenPath = @"v3/visittokens/{0}/validate/{1}";
        private const string VisitParticipantInvitePath = @"v3/visitparticipants";
        /// <summary>
        /// Shared by VisitParticipantDelete and VisitParticipantUpdate, which produce the same URL
        /// for the same id unless the update adds its query flag.
        /// </summary>
        private const string VisitParticipantsPath = @"v3/visitparticipants/{0}";
        private const string VisitParticipantsGetPath = @"v3/visitparticipants/visit/{0}";
        private const string VisitParticipantsTokenPath = @"v3/visitparticipants/token/{0}";
        private const string VisitParticipantsEnterExamRoom = @"v3/visitparticipants/{0}/visits/{1}/enter";
        private const string RecallOverflowVisitPath = @"v3/visits/{0}/recall";
        private const string UnlockOverflowVisitPath = @"v3/visits/{0}/unlock";
        private const string SendToOverflowQueuePath = @"v2/PatientVisit/TransferToOverflowQueue";
        private const string LogEventPath = @"v1/Logging/LogVideoSession";
        private const string LogEventParticipantPath = @"v1/Logging/LogVideoSessionForParticipant";
        private const string LogVideoEventUserPath = @"v3/logs/user/video";
        private const string LogVideoEventParticipantPath = @"v3/logs/participant/video";
        private const string LogGenericEventPath = @"v1/logevents";
        private const string RegistrationCheckEligibilityPath = @"v3/users/verifyeligibility";
        private const string RegistrationAddUserPath = @"v3/patients";
        private const string RegistrationAddDependentPath = @"v1/Registration/AddDependent";
        private const string RegistrationAddUnregisteredDependentsPath = @"v1/Registration/AddDependents";
        private const string RegistrationDeleteDependentPath = @"v1/Registration/DeleteDependent";
        private const string RegistrationInviteAdultDependentPath = @"v1/Registration/InviteAdultDependent";
        private const string CreateAccountOptionsPath = @"v1/useraccounts/options";
        private const string CreateAccountUserNameExistsPath = @"v1/useraccounts/validateusername";
        private const string CreateAccountPath = @"v1/useraccounts";
        private const string RegistrationStartPath = @"v1/Registration/Start";
        private const string RegistrationEmailAddressExistsPath = @"v1/Registration/EmailExists";
        private const string GetDependentsInfoPath = @"v1/Account/Users";
        private const string GetUnRegisteredDependentsPath = @"v1/Registration/ListedButNotRegisteredDependents";
        private const string CreateRegistrationPath = @"v1/registrations";
        private const string GetRegistrationOptionsPath = @"v1/registrations/options";
        private const string RemovePatientAssociationPath = @"v3/patients/{0}/removeassociation";
        private const string PatientDetailMedicalDetailsPath = @"v1/PatientDetail/MedicalDetails";
        private const string PatientDetailUpdateMedicalDetailsPath = @"v1/PatientDetail/UpdateMedicalDetails";
        private const string PatientDetailContactInfoPath = @"v1/PatientDetail/ContactInfo";
        private const string PatientDetailUpdateContactInfoPath = @"v1/PatientDetail/UpdateContactInfo";
        private const string PatientDetailClearProfilePicturePath = @"v1/PatientDetail/ClearProfilePicture";
        private const string PatientDetailSaveProfilePicturePath = @"v1/PatientDetail/SaveProfilePicture";
        private const string PatientDetailLanguagesPath = @"v3/patientlanguages";
        private const string PatientPrimaryCarePhysicianPath = @"v3/patients/{0}/primarycare";
        /// <summary>
        /// Same template as PatientPrimaryCarePhysicianPath, so both builders return identical URLs
        /// for one patient id.
        /// </summary>
        private const string PrimaryCarePhysicianSaveFromSearchPath = @"v3/patients/{0}/primarycare";
        /// <summary>
        /// The manual save is a fixed path with no id in the URL, unlike the search-based save
        /// above.
        /// </summary>
        private const string PrimaryCarePhysicianSaveFromManualPath = @"v1/PatientDetail/UpdatePrimaryCarePhysician";
        private const string LookupMedicationPath = @"v1/Lookup/Medication";
        private const string LookupPatientRelationshipsPath = @"v1/Lookup/GetPatientRelationships";
        private const string LookupSecurityQuestionListPath = @"v1/Lookup/GetSecurityQuestionList";
        private const string LookupAppVersionPath = @"v1/Lookup/AppVersion";
        private const string LookupMedicationSearchPath = @"v1/Lookup/Medications?search={0}";
        private const string PrimaryCarePhysicianSearchPath = @"v1/primarycare/search?term={0}";
        private const string MedicationSearchExternalPath = @"v1/medications/search?term={0}&patientVisitIdEncrypted={1}";
        private const string MedicationFormPath = @"v1/medications/forms?ndcId={0}&patientVisitIdEncrypted={1}";
        private const string MedicationInfoPath = @"v2/medications/info";
        private const string PatientPharmacyListPath = @"v1/PatientPharmacy/List";
        private const string PatientPharmacyAddPath = @"v1/PatientPharmacy/Add";
        private const string PatientPharmacyDeletePath = @"v1/PatientPharmacy/Delete";
        /// <summary>
        /// The zip and city/state templates differ in placeholder order: CityState takes the state
        /// as {1} and the city as {2}. Every pharmacy template already contains a '?', so the
        /// optional visit-state filter can be appended with '&amp;'.
        /// </summary>
        private const string PharmacySearchPathZip = @"v1/pharmacies/search?radius={0}&zipcode={1}&type={2}";
        private const string PharmacySearchPathCityState = @"v1/pharmacies/search?radius={0}&state={1}&city={2}&type={3}";
        private const string PharmacySearchPathCurrentLocation = @"v1/pharmacies/search?radius={0}&latitude={1}&longitude={2}&type={3}";
        private const string PharmacySearchPathMailOrder = @"v1/pharmacies/search?type={0}";
        private const string PharmacyStateInfoPath = @"v1/Pharmacy/StateInfo?stateAbbreviation={0}";
        private const string PrescriptionSubmissionPath = @"v1/prescriptions";
        private const string PrescriptionPendingForDdiPath = @"v3/visits/{0}/unsubmittedprescriptions";
        /// <summary>
        /// Provider id is the first segment and saved prescription id the second.
        /// </summary>
        private const string SavedPrescriptionRemovePath = @"v1/savedprescriptions/{0}/{1}";
        private const string BillingAddPaymentOptionPath = @"v1/Billing/AddPaymentOption";
        private const string BillingGetPaymentOptionsPath = @"v1/Billing/GetPaymentOptions";
        private const string BillingUpdatePaymentOptionPath = @"v1/Billing/UpdatePaymentOption";
        private const string BillingAuthorizeVisitPaymentPath = @"v1/Billing/AuthorizeVisitPayment";
        private const string BillingAuthorizeScheduledVisitPaymentPath = @"v1/Billing/AuthorizeScheduledVisitPayment";
        private const string BillingPostPath = @"v1/Billing/Post";
        private const string PatientVisitImageAddPath = @"v1/Image/PatientVisitImageAdd";
        private const string PatientVisitImageListPath = @"v1/Image/PatientVisitImageList";
        private const string UpdatePasswordPath = @"v1/UserAdmin/UpdatePassword";
        private const string GetUserSecurityQuestionsPath = @"v1/UserAdmin/GetUserSecurityQuestions";
        private const string UpdateUserSecurityQuestionsPath = @"v1/UserAdmin/UpdateUserSecurityQuestions";
        private const string UpdateEmailPath = @"v1/UserAdmin/UpdateEmail";
        private const string QuestionAnswerGet = @"v1/DoctorAdmin/QuestionGet";
        private const string QuestionSave = @"v1/DoctorAdmin/QuestionSave";
        private const string DiagnosisSearchPath = @"v1/DoctorAdmin/DiagnosisSearch";
        private const string UpdateDoctorPhoneNumberPath = @"v1/DoctorAdmin/UpdatePhoneNumber";
        private const string PatientVisitTemplateGetPath = @"v1/DoctorAdmin/PatientVisitTemplateGet";
        private const string PatientVisitTemplateRemovePath = @"v1/DoctorAdmin/PatientVisitTemplateRemove";
        private const string PatientVisitTemplateAddPath = @"v1/DoctorAdmin/PatientVisitTemplateAdd";
        private const string PatientSearchPath = @"v1/DoctorAdmin/PatientSearch?PatientIdEncrypted={0}";
        private const string SendSMSMessagePath = @"v1/DoctorAdmin/SendSMSMessage";
        private const string SendSMSToBackupDoctorsPath = @"v1/DoctorAdmin/SendSMSToBackupDoctors";
        private const string SendSMSToExternalPersonPath = @"v1/DoctorAdmin/SendExternalMessage";
        private const string StatesPath = @"v1/DoctorAdmin/States";
        private const string DoNotNotifySetPath = @"v1/DoctorAdmin/DoNotNotifySet";
        private const string DoctorSavePreferencesPath = @"v1/DoctorAdmin/SavePreferences";
        private const string ProviderCannedMessagesPath = @"v1/ProviderCannedMessages";
        private const string PatientVisitCancelledPath = @"v1/Scheduling/PatientVisitCancelled";
        private const string PatientVisitConfirmedPath = @"v1/Scheduling/PatientVisitConfirmed";
        private const string PatientVisitClosePath = @"v1/Scheduling/PatientVisitClose";
        private const string PatientVisitReschedulePath = @"v1/Scheduling/PatientVisitReschedule";
        private const string PatientVisitOnDemandCancelPath = @"v3/visits/{0}/cancel";
        /// <summary>
        /// State abbreviation first, service line id second; GetOnDemandProviders fills both as
        /// given.
        /// </summary>
        private const string GetOnDemandProvidersPath = @"v3/providers/ondemand/{0}/{1}";
        private const string GetMedicalSpecialtiesPath = @"v3/medicalspecialties/ondemand";
        private const string ProviderAvailabilityPath = @"v3/provideravailability";
        private const string SettingsPath = @"v3/settings";
        /// <summary>
        /// The user id goes into the path and the reset token into the query string;
        /// PasswordResetInfoRequest encodes both.
        /// </summary>
        private const string ResetPasswordInfoPath = @"v3/passwordreset/users/{0}?token={1}";
        private const string RegisterNewUserInfoPath = @"v3/users/verifyeligibility/{0}";
        private const string CustomDemographicsPath = @"v3/patients/{0}/customdemographics";
        private const string VerifyCoreServicesPath = @"v3/patients/verifycoreservices";
        private const string LastProfileUpdatePath = @"v3/patients/{0}/lastprofileupdate";
        private const string SettingsPatientPath = @"v3/settings/patient";
        private const string AddServiceCodePath = @"v1/enrollpatient/{0}/{1}";
        private const string DischargeDocumentsPath = @"v3/visits/{0}/documents";
        private const string DeleteDischargeDocumentPath = @"v3/visits/{0}/documents/{1}";
        private const string GetSuggestedDischargeDocumentsPath = @"v3/visits/{0}/suggesteddocuments";
        private const string GetAvailableDischargeDocumentsPath = @"v3/visits/{0}/availabledocuments/{1}";
        private const string EligibilityAccountsPath = @"v1/eligibility/accounts";
        private const string TytoDevicePairingPath = @"v3/patients/tytopairing";
        private const string TytoDeviceStationPairingPath = @"v3/stations/tytopairing";
        private const string TytoTermsPath = @"v3/stations/tytoterms";
        private const string VisitRequestsPath = @"v3/visitrequests";
        /// <summary>
        /// Same template as GetVisitRequestPath, so UpdateVisitRequests and GetVisitRequest return
        /// identical URLs for one visit id.
        /// </summary>
        private const string UpdateVisitRequestsPath = @"v3/visitrequests/{0}";
        private const string ConfirmVisitRequestsPath = @"v3/visitrequests/{0}/confirm";
        private const string GetVisitRequestPath = @"v3/visitrequests/{0}";
        private const string GetServiceLinesPath = @"v3/visitrequests/{0}/servicelines";
        private const string GetServiceLinesWithServiceLineIdPath = @"v3/visitrequests/{0}/servicelines/{1}";
        private const string GetInsuranceInfoPath = @"v1/insurances";
        private const string GetPatientRelationshipsPath = @"v1/insurances/patientrelationship";
        /// <summary>
        /// {1} takes a bool, rendered by string.Format as True or False.
        /// </summary>
        private const string GetPatientInsuranceInfoPath = @"v1/insurances/{0}?includeRteInsurances={1}";
        private const string AddPatientInsuranceInfoPath = @"v1/insurances/{0}";
        /// <summary>
        /// Identical to UpdatePatientInsuranceInfoPath, so both builders give the same URL for the
        /// same pair of ids.
        /// </summary>
        private const string DeletePatientInsuranceInfoPath = @"v1/insurances/{0}/{1}";
        private const string UpdatePatientInsuranceInfoPath = @"v1/insurances/{0}/{1}";
        private const string UseSavedOrNewInsuranceInfoPath = @"v3/visitrequests/{0}/insurance";
        private const string SendInsuranceCardToEhrPath = @"v1/insurances/sendInsuranceCardToEhr/{0}";
        private const string QuickConnectConferencePath = @"v1/conferences";

        private const string ManageProviderAlertsPath = @"v3/providers/{0}/alerts";

        /// <summary>
        /// Each call rebuilds the base, so a changed override takes effect at once. The provider id
        /// is URL-encoded so that it stays a single path segment.
        /// </summary>
        public static string ManageProviderAlerts(string providerId)
        {
            return $"{GetEnvironmentUrl()}{string.Format(ManageProviderAlertsPath, WebUtility.UrlEncode(providerId))}";
        }

        /// <summary>
        /// Expression-bodied properties like this one are evaluated on every read. Each access
        /// queries the preferences and package metadata anew, and it logs the chosen base at Debug
        /// level whenever an override supplies it.
        /// </summary>
        public static string QuickConnectConference => $"{GetEnvironmentUrl()}{QuickConnectConferencePath}";

        /// <summary>
        /// WebUtility.UrlEncode turns '/', '+' and '=' into %2F, %2B and %3D, so an encrypted id
        /// stays within one path segment; for example "a+b/c=" becomes "a%2Bb%2Fc%3D".
        /// </summary>
        public static string UseSavedOrNewInsurance(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{string.Format(UseSavedOrNewInsuranceInfoPath, WebUtility.UrlEncode(visitIdEncrypted))}";
        }

        public static string SendInsuranceCardToEhr(string patientInsuranceId)
        {
            return $"{GetEnvironmentUrl()}{string.Format(SendInsuranceCardToEhrPath, WebUtility.UrlEncode(patientInsuranceId))}";
        }

        public static string UpdatePatientInsuranceInfo(string patientIdEncrypted, string patientInsuranceId)
        {
            return $"{GetEnvironmentUrl()}{String.Format(UpdatePatientInsuranceInfoPath, WebUtility.UrlEncode(patientIdEncrypted), WebUtility.UrlEncode(patientInsuranceId))}";
        }

        public static string DeletePatientInsuranceInfo(string patientIdEncrypted, string patientInsuranceId)
        {
            return $"{GetEnvironmentUrl()}{String.Format(DeletePatientInsuranceInfoPath, WebUtility.UrlEncode(patientIdEncrypted), WebUtility.UrlEncode(patientInsuranceId))}";
        }

        /// <summary>
        /// A null id encodes to null, which string.Format renders as empty text, so the URL then
        /// ends in "v1/insurances/".
        /// </summary>
        public static string AddPatientInsuranceInfo(string patientIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(AddPatientInsuranceInfoPath, WebUtility.UrlEncode(patientIdEncrypted))}";
        }

        public static string GetInsuranceInfo => $"{GetEnvironmentUrl()}{GetInsuranceInfoPath}";

        public static string GetPatientRelationships => $"{GetEnvironmentUrl()}{GetPatientRelationshipsPath}";

        /// <summary>
        /// With isRTEInsuranceEnabled true the query reads includeRteInsurances=True; false gives
        /// includeRteInsurances=False.
        /// </summary>
        public static string GetPatientInsuranceInfo(string patientIdEncrypted, bool isRTEInsuranceEnabled)
        {
            return $"{GetEnvironmentUrl()}{String.Format(GetPatientInsuranceInfoPath, WebUtility.UrlEncode(patientIdEncrypted), isRTEInsuranceEnabled)}";
        }

        /// <summary>
        /// Both ids are encoded separately, so each stays one path segment after the visit id and
        /// "servicelines".
        /// </summary>
        public static string GetServiceLinesWithServiceLineId(string visitId, string serviceLineId)
        {
            return $"{GetEnvironmentUrl()}{string.Format(GetServiceLinesWithServiceLineIdPath, WebUtility.UrlEncode(visitId), WebUtility.UrlEncode(serviceLineId))}";
        }

        public static string GetServiceLines(string visitId)
        {
            return $"{GetEnvironmentUrl()}{string.Format(GetServiceLinesPath, WebUtility.UrlEncode(visitId))}";
        }

        public static string GetVisitRequest(string visitId)
        {
            return $"{GetEnvironmentUrl()}{string.Format(GetVisitRequestPath, WebUtility.UrlEncode(visitId))}";
        }

        public static string ConfirmVisitRequests(string visitId)
        {
            return $"{GetEnvironmentUrl()}{string.Format(ConfirmVisitRequestsPath, WebUtility.UrlEncode(visitId))}";
        }

        public static string UpdateVisitRequests(string visitId)
        {
            return $"{GetEnvironmentUrl()}{string.Format(UpdateVisitRequestsPath, WebUtility.UrlEncode(visitId))}";
        }

        public static string VisitRequests => $"{GetEnvironmentUrl()}{VisitRequestsPath}";

        public static string TytoTerms => $"{GetEnvironmentUrl()}{TytoTermsPath}";

        public static string TytoDeviceStationPairing => $"{GetEnvironmentUrl()}{TytoDeviceStationPairingPath}";

        public static string TytoDevicePairing => $"{GetEnvironmentUrl()}{TytoDevicePairingPath}";

        public static string EligibilityAccounts => $"{GetEnvironmentUrl()}{EligibilityAccountsPath}";

        public static string DischargeDocuments(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(DischargeDocumentsPath, WebUtility.UrlEncode(visitIdEncrypted))}";
        }

        public static string DeleteDischargeDocument(string visitIdEncrypted, string documentId)
        {
            return $"{GetEnvironmentUrl()}{String.Format(DeleteDischargeDocumentPath, WebUtility.UrlEncode(visitIdEncrypted), WebUtility.UrlEncode(documentId))}";
        }

        public static string GetSuggestedDischargeDocument(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(GetSuggestedDischargeDocumentsPath, WebUtility.UrlEncode(visitIdEncrypted))}";
        }

        public static string GetAvailableDischargeDocument(string visitIdEncrypted, string keyword)
        {
            // The keyword goes through Uri.EscapeDataString, which writes a space as %20 and '/'
            // as %2F, so "sore throat" becomes "sore%20throat" and stays one segment. A null
            // keyword makes EscapeDataString throw ArgumentNullException.
            return $"{GetEnvironmentUrl()}{String.Format(GetAvailableDischargeDocumentsPath, WebUtility.UrlEncode(visitIdEncrypted), Uri.EscapeDataString(keyword))}";
        }

        public static string SettingsPatient => $"{GetEnvironmentUrl()}{SettingsPatientPath}";

        public static string AddServiceCode(string patientIdEncrypted, string serviceCode)
        {
            // The service code goes through Uri.EscapeUriString, which escapes spaces but leaves
            // reserved characters such as '/' and '?' as they are, so such a character in the code
            // changes the path. A null code throws ArgumentNullException.
            return $"{GetEnvironmentUrl()}{String.Format(AddServiceCodePath, WebUtility.UrlEncode(patientIdEncrypted), Uri.EscapeUriString(serviceCode))}";
        }

        public static string CustomDemographics(string patientIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(CustomDemographicsPath, WebUtility.UrlEncode(patientIdEncrypted))}";
        }

        public static string LastProfileUpdate(string patientIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(LastProfileUpdatePath, WebUtility.UrlEncode(patientIdEncrypted))}";
        }

        public static string VerifyCoreServices => $"{GetEnvironmentUrl()}{VerifyCoreServicesPath}";

        public static string GetUserAccount => $"{GetEnvironmentUrl()}{UserAccountPath}";
        public static string GetPatientAccount => $"{GetEnvironmentUrl()}{PatientAccountPath}";
        public static string PasswordResetRequest => $"{GetEnvironmentUrl()}{ResetPasswordRequestPath}";

        public static string PasswordResetInfoRequest(string encryptedUserId, string passwordResetToken)
        {
            // Both values are encoded with UrlEncode even though the token sits in the query, so a
            // space becomes '+' and a literal '+' becomes %2B.
            return $"{GetEnvironmentUrl()}{String.Format(ResetPasswordInfoPath, WebUtility.UrlEncode(encryptedUserId), WebUtility.UrlEncode(passwordResetToken))}";
        }

        public static string PasswordResetNewPasswordRequest => $"{GetEnvironmentUrl()}{ResetPasswordPath}";

        public static string RegisterNewUserInfoRequest(string inviteToken)
        {
            return $"{GetEnvironmentUrl()}{String.Format(RegisterNewUserInfoPath, WebUtility.UrlEncode(inviteToken))}";
        }

        public static string GetBearerTokenRequest => $"{GetEnvironmentUrl()}{RequestBearerTokenPath}";
        public static string GetRefreshTokenRequest => $"{GetEnvironmentUrl()}{RefreshBearerTokenPath}";

        /// <summary>
        /// The caller's path is appended unencoded right after "api/", so it must be relative and
        /// carry no leading slash; "oidc/x" yields "&lt;base&gt;api/oidc/x".
        /// </summary>
        public static string GetOpenIdConnectRequest(string openIdConnectProviderUrl)
        {
            return $"{GetEnvironmentUrl()}{openIdConnectProviderUrl}";
        }

        public static string GetEpicThirdPartyLogInRequest => $"{GetEnvironmentUrl()}{RequestEpicThirdPartyLogInPath}";

        /// <summary>
        /// Same rule as GetOpenIdConnectRequest: the token path is appended unencoded after "api/".
        /// </summary>
        public static string GetEpicDirectLogInRequest(string epicTokenUrl)
        {
            return $"{GetEnvironmentUrl()}{epicTokenUrl}";
        }

        public static string GetDoctorAccount => $"{GetEnvironmentUrl()}{GetDoctorAccountPath}";

        public static string GetDoctors => $"{GetEnvironmentUrl()}{GetDoctorsPath}";
        public static string GetDoctorInfo(long doctorID) => $"{GetEnvironmentUrl()}{String.Format(GetDoctorInfoPath, doctorID)}";
        public static string GetDoctorsInState(long stateID) => $"{GetEnvironmentUrl()}{String.Format(GetDoctorsInStatePath, stateID)}";

        /// <summary>
        /// The visit id is formatted in without encoding, unlike most id-taking builders here, so
        /// it must already be URL-safe.
        /// </summary>
        public static string GetAdvertisements(string patentVisitIdEncrypted) => $"{GetEnvironmentUrl()}{String.Format(GetAdvertisementsPath, patentVisitIdEncrypted)}";
       
        public static string GetDoctorVisits => $"{GetEnvironmentUrl()}{GetDoctorVisitsPath}";

        /// <summary>
        /// With the defaults, UrlEncode("") is "", so the URL ends "Visits?search=&amp;page=1". A
        /// search of "smith jo" becomes "search=smith+jo".
        /// </summary>
        public static string GetDoctorVisitsWithSearch(string searchString = "", long page = 1)
        {
            return $"{GetEnvironmentUrl()}{String.Format(GetDoctorVisitsSearchPath, WebUtility.UrlEncode(searchString), page)}";
        }

        /// <summary>
        /// Builds the query first and hands it to the AdvancedSearch template as one block; only
        /// the patient id is encoded. For patient id "p/1" and excluded visit 42 the result ends
        /// "AdvancedSearch?patientIdEncrypted=p%2F1&amp;excludePatientVisitId=42&amp;includeNonLicensedStates=true&amp;take=0".
        /// </summary>
        public static string GetPastVisitsForPatient(string patientIdEncrypted, long excludeVisitId)
        {
            var parameters = $"{String.Format("patientIdEncrypted={0}&excludePatientVisitId={1}&includeNonLicensedStates=true&take=0", System.Net.WebUtility.UrlEncode(patientIdEncrypted), excludeVisitId)}";
            return $"{GetEnvironmentUrl()}{String.Format(GetDoctorVisitsAdvancedSearchPath, parameters)}";
        }

        public static string ReturnVisitToQueue => $"{GetEnvironmentUrl()}{ReturnVisitToQueuePath}";
        public static string GetHistory => $"{GetEnvironmentUrl()}{GetHistoryPath}";
        public static string UpdateHistory => $"{GetEnvironmentUrl()}{UpdateHistoryPath}";

        /// <summary>
        /// claimVisit is rendered as True or False, so visit "abc" with claimVisit true ends
        /// "visitIDEncrypted=abc&amp;claimVisit=True".
        /// </summary>
        public static string EnterExamRoom(string visitIdEncrypted, bool claimVisit)
        {
            return $"{GetEnvironmentUrl()}{string.Format(EnterExamRoomPath, WebUtility.UrlEncode(visitIdEncrypted), claimVisit)}";
        }
        
        public static string EPrescribeIntegration(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(EPrescribeIntegrationPath, WebUtility.UrlEncode(visitIdEncrypted))}";
        }

        public static string DischargeDocumentsIntegration(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(DischargeDocumentsIntegrationPath, WebUtility.UrlEncode(visitIdEncrypted))}";
        }

        public static string SignAndComplete => $"{GetEnvironmentUrl()}{SignAndCompletePath}";
        public static string DiagnosisAndDecisionGet => $"{GetEnvironmentUrl()}{DiagnosisAndDecisionGetPath}";
        public static string DiagnosisAndDecisionSave => $"{GetEnvironmentUrl()}{DiagnosisAndDecisionSavePath}";
        public static string PatientInstructionsGet => $"{GetEnvironmentUrl()}{PatientInstructionsGetPath}";
        public static string PatientInstructionsSave => $"{GetEnvironmentUrl()}{PatientInstructionsSavePath}";
        public static string DoctorPhraseGet => $"{GetEnvironmentUrl()}{DoctorPhraseGetPath}";
        public static string DoctorPhraseAdd => $"{GetEnvironmentUrl()}{DoctorPhraseAddPath}";
        public static string DoctorPhraseDelete => $"{GetEnvironmentUrl()}{DoctorPhraseDeletePath}";
        public static string PatientVisitChartGet => $"{GetEnvironmentUrl()}{PatientVisitChartGetPath}";
        public static string PatientVisitReleaseNoteGet => $"{GetEnvironmentUrl()}{PatientVisitReleaseNoteGetPath}";
        public static string PatientVisitReleaseNoteSave => $"{GetEnvironmentUrl()}{PatientVisitReleaseNoteSavePath}";

        public static string VisitPharmacyInfo(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{string.Format(VisitPharmacyInfoPath, System.Net.WebUtility.UrlEncode(visitIdEncrypted))}";
        }

        /// <summary>
        /// includeQualityAssurance defaults to false, so the one-argument call yields
        /// includeQualityAssurance=False.
        /// </summary>
        public static string GetChartPdf(string visitIdEncrypted, bool includeQualityAssurance = false)
        {
            return $"{GetEnvironmentUrl()}{string.Format(GetChartPdfPath, System.Net.WebUtility.UrlEncode(visitIdEncrypted), includeQualityAssurance)}";
        }

        public static string PatientVisitChartAddendumGet => $"{GetEnvironmentUrl()}{PatientVisitChartAddendumGetPath}";
        public static string PatientVisitChartAddendumAdd => $"{GetEnvironmentUrl()}{PatientVisitChartAddendumAddPath}";
        public static string PatientVisitGetCPTCode => $"{GetEnvironmentUrl()}{PatientVisitGetCPTCodePath}";
        public static string CptCodeSearch => $"{GetEnvironmentUrl()}{CptCodeSearchPath}";
        public static string CptCodeSave => $"{GetEnvironmentUrl()}{CptCodeSavePath}";
        public static string DischargeHandoutsGet => $"{GetEnvironmentUrl()}{DischargeHandoutsGetPath}";
        public static string DischargeHandoutsRemove => $"{GetEnvironmentUrl()}{DischargeHandoutsRemovePath}";
        public static string SendDischarge => $"{GetEnvironmentUrl()}{SendDischargePath}";
        public static string PlaceCallToPatient => $"{GetEnvironmentUrl()}{PlaceCallToPatientPath}";

        /// <summary>
        /// Only the patient id is encoded. The phone number lands in the path as given, so a
        /// leading '+' stays literal, and a '/' in it would add a path segment.
        /// </summary>
        public static string PlaceSIPCallToPatient(string patientIdEncrypted, string patientNumber)
        {
            return $"{GetEnvironmentUrl()}{string.Format(PlaceSIPCallToPatientPath, System.Net.WebUtility.UrlEncode(patientIdEncrypted), patientNumber)}";
        }

        public static string HangupSIPCallToPatient(string participipantIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{string.Format(HangupSIPCallToPatientPath, System.Net.WebUtility.UrlEncode(participipantIdEncrypted))}";
        }

        public static string TrackVideoConnection => $"{GetEnvironmentUrl()}{TrackVideoConnectionPath}";

        public static string GetCancelReasons => $"{GetEnvironmentUrl()}{GetCancelReasonsPath}";

        /// <summary>
        /// A null or empty visit id yields the bare initiate URL. Otherwise the encoded id is
        /// appended with '&amp;', giving
        /// "...Initiate?includeAdultDependents=true&amp;patientVisitIdEncrypted=abc" for "abc".
        /// </summary>
        public static string InitiatePatientVisit(string patientVisitIdEncrypted)
        {
            if (String.IsNullOrEmpty(patientVisitIdEncrypted))
            {
                return $"{GetEnvironmentUrl()}{InitVisitPath}";
            }

            return $"{GetEnvironmentUrl()}{InitVisitPath}&patientVisitIdEncrypted={System.Net.WebUtility.UrlEncode(patientVisitIdEncrypted)}";
        }

        public static string StartPatientVisit => $"{GetEnvironmentUrl()}{StartVisitPath}";
        public static string EnterWaitingRoom => $"{GetEnvironmentUrl()}{EnterWaitingRoomPath}";
        public static string ConnectToScheduledVisit => $"{GetEnvironmentUrl()}{ConnectToScheduledVisitPath}";

        /// <summary>
        /// Recall and unlock share one shape: the encoded visit id becomes the segment between
        /// "visits" and the action word.
        /// </summary>
        public static string RecallOverflowVisit(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(RecallOverflowVisitPath, WebUtility.UrlEncode(visitIdEncrypted))}";
        }

        public static string UnlockOverflowVisit(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(UnlockOverflowVisitPath, WebUtility.UrlEncode(visitIdEncrypted))}";
        }

        public static string SendToOverflowQueue => $"{GetEnvironmentUrl()}{SendToOverflowQueuePath}";
        public static string LogEvent => $"{GetEnvironmentUrl()}{LogEventPath}";
        public static string LogEventParticipant => $"{GetEnvironmentUrl()}{LogEventParticipantPath}";
        public static string LogVideoEventUser => $"{GetEnvironmentUrl()}{LogVideoEventUserPath}";
        public static string LogVideoEventParticipant => $"{GetEnvironmentUrl()}{LogVideoEventParticipantPath}";
        public static string LogGenericEvent => $"{GetEnvironmentUrl()}{LogGenericEventPath}";

        /// <summary>
        /// Chooses a search template from the filter and the selection, fills it with radius and
        /// searchParams exactly as given, then optionally adds the visit-state filter. Nothing in
        /// this method is encoded, so every value must already be URL-safe. searchParams needs one
        /// entry for a zip search and two for city/state or location; fewer make the list indexer
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public static string PharmacySearchUrl(PharmacyService.PharmacySearchSelection searchSelection, PharmacyService.PHARMACY_FILTER_BY_TYPE filterType, string radius, List<string> searchParams, string visitState = null)
        {
            string path = "";
            // Mail order ignores searchSelection, radius and searchParams and sends only
            // type=MailOrder.
            if (filterType == PharmacyService.PHARMACY_FILTER_BY_TYPE.MAIL_ORDER)   
            {
                path = String.Format(PharmacySearchPathMailOrder, PHARMACY_TYPE_MAIL_ORDER);
            }
            else
            {
                string pharmacyType = "";
                // Any filter value other than RETAIL maps to All here, so only mail order and
                // retail narrow the search.
                if (filterType == PharmacyService.PHARMACY_FILTER_BY_TYPE.RETAIL)
                {
                    pharmacyType = PHARMACY_TYPE_RETAIL;
                }
                else
                {
                    pharmacyType = PHARMACY_TYPE_ALL;
                }

                // The selection's _type picks the template, and in each one the radius comes
                // first.
                switch (searchSelection._type)
                {
                    case PharmacyService.PHARMACY_SEARCH_SELECTION.ZIP:
                        // Radius "10" and zip "12345" with the retail filter give
                        // "v1/pharmacies/search?radius=10&zipcode=12345&type=Retail".
                        path = String.Format(PharmacySearchPathZip, radius, searchParams[0], pharmacyType);
                        break;
                    case PharmacyService.PHARMACY_SEARCH_SELECTION.CITY_STATE:
                        // searchParams[0] fills the state slot and searchParams[1] the city slot,
                        // in that order.
                        path = String.Format(PharmacySearchPathCityState, radius, searchParams[0], searchParams[1], pharmacyType);
                        break;
                    case PharmacyService.PHARMACY_SEARCH_SELECTION.LOCATION:
                        // searchParams[0] is the latitude and searchParams[1] the longitude, both
                        // passed through as strings in whatever format they arrive.
                        path = String.Format(PharmacySearchPathCurrentLocation, radius, searchParams[0], searchParams[1], pharmacyType);
                        break;
                }
            }

            // Every template above already holds a '?', so the filter is joined with '&';
            // visitState "TX" adds "&filterByVisitState=true&visitStateAbbreviation=TX".
            if (!string.IsNullOrEmpty(visitState))
            {
                path = $"{path}&filterByVisitState=true&visitStateAbbreviation={visitState}";
            }
            return $"{GetEnvironmentUrl()}{path}";
        }

        /// <summary>
        /// The state abbreviation is inserted into the query without encoding.
        /// </summary>
        public static string PharmacyStateInfoForState(string stateAbbreviation)
        {
            return $"{GetEnvironmentUrl()}{String.Format(PharmacyStateInfoPath, stateAbbreviation)}";
        }

        public static string UpdatePharmacy => $"{GetEnvironmentUrl()}{UpdatePharmacyPath}";
        public static string PrescriptionSubmit => $"{GetEnvironmentUrl()}{PrescriptionSubmissionPath}";

        /// <summary>
        /// The visit id goes into the path unencoded.
        /// </summary>
        public static string PrescriptionPendingForDdi(string visitId)
        {
            return $"{GetEnvironmentUrl()}{String.Format(PrescriptionPendingForDdiPath, visitId)}";
        }

        /// <summary>
        /// Both ids are inserted unencoded, provider id first and saved prescription id second.
        /// </summary>
        public static string SavedPrescriptionRemove(string providerErxId, string savedPrescriptionId)
        {
            return $"{GetEnvironmentUrl()}{String.Format(SavedPrescriptionRemovePath, providerErxId, savedPrescriptionId)}";
        }

        public static string PatientDetailMedicalDetails => $"{GetEnvironmentUrl()}{PatientDetailMedicalDetailsPath}";
        public static string PatientDetailUpdateMedicalDetails => $"{GetEnvironmentUrl()}{PatientDetailUpdateMedicalDetailsPath}";
        public static string PatientDetailContactInfo => $"{GetEnvironmentUrl()}{PatientDetailContactInfoPath}";
        public static string PatientDetailUpdateContactInfo => $"{GetEnvironmentUrl()}{PatientDetailUpdateContactInfoPath}";
        public static string PatientDetailClearProfilePicture => $"{GetEnvironmentUrl()}{PatientDetailClearProfilePicturePath}";
        public static string PatientDetailSaveProfilePicture => $"{GetEnvironmentUrl()}{PatientDetailSaveProfilePicturePath}";
        public static string PatientDetailLanguages => $"{GetEnvironmentUrl()}{PatientDetailLanguagesPath}";

        /// <summary>
        /// This builder and PrimaryCarePhysicianSaveFromSearch use the same template and neither
        /// encodes the id, so they return the same URL.
        /// </summary>
        public static string PatientPrimaryCarePhysician(string patientIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(PatientPrimaryCarePhysicianPath, patientIdEncrypted)}";
        }

        public static string PrimaryCarePhysicianSaveFromSearch(string patientIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(PrimaryCarePhysicianSaveFromSearchPath, patientIdEncrypted)}";
        }

        public static string PrimaryCarePhysicianSaveFromManual => $"{GetEnvironmentUrl()}{PrimaryCarePhysicianSaveFromManualPath}";
        public static string LookupMedication => $"{GetEnvironmentUrl()}{LookupMedicationPath}";

        /// <summary>
        /// The search text is encoded with UrlEncode, so "ibu pro" becomes "ibu+pro".
        /// </summary>
        public static string LookupMedicationSearch(string searchString)
        {
            return $"{GetEnvironmentUrl()}{String.Format(LookupMedicationSearchPath, WebUtility.UrlEncode(searchString))}";
        }

        public static string PrimaryCarePhysicianSearch(string searchString)
        {
            return $"{GetEnvironmentUrl()}{String.Format(PrimaryCarePhysicianSearchPath, WebUtility.UrlEncode(searchString))}";
        }

        /// <summary>
        /// Both values are encoded; the visit id travels in the query next to the search term.
        /// </summary>
        public static string MedicationSearchExternal(string searchString, string patientVisitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(MedicationSearchExternalPath, WebUtility.UrlEncode(searchString), WebUtility.UrlEncode(patientVisitIdEncrypted))}";
        }

        /// <summary>
        /// ndcId and the visit id are inserted unencoded, and a present brandCode is appended as an
        /// extra unencoded query parameter after them.
        /// </summary>
        public static string MedicationForm(string ndcId, string brandCode, string patientVisitIdEncrypted)
        {
            // A null or empty brand code leaves the query at ndcId and patientVisitIdEncrypted
            // only.
            if (string.IsNullOrEmpty(brandCode))
            {
                return $"{GetEnvironmentUrl()}{String.Format(MedicationFormPath, ndcId, patientVisitIdEncrypted)}";
            }
            return $"{GetEnvironmentUrl()}{String.Format(MedicationFormPath, ndcId, patientVisitIdEncrypted)}&brandCode={brandCode}";
        }

        public static string MedicationInfo => $"{GetEnvironmentUrl()}{MedicationInfoPath}";
        public static string PatientPharmacyList => $"{GetEnvironmentUrl()}{PatientPharmacyListPath}";
        public static string PatientPharmacyAdd => $"{GetEnvironmentUrl()}{PatientPharmacyAddPath}";
        public static string PatientPharmacyDelete => $"{GetEnvironmentUrl()}{PatientPharmacyDeletePath}";
        public static string BillingAddPaymentOption => $"{GetEnvironmentUrl()}{BillingAddPaymentOptionPath}";
        public static string BillingGetPaymentOptions => $"{GetEnvironmentUrl()}{BillingGetPaymentOptionsPath}";
        public static string BillingUpdatePaymentOption => $"{GetEnvironmentUrl()}{BillingUpdatePaymentOptionPath}";
        public static string BillingAuthorizeVisitPayment => $"{GetEnvironmentUrl()}{BillingAuthorizeVisitPaymentPath}";
        public static string BillingAuthorizeScheduledVisitPayment => $"{GetEnvironmentUrl()}{BillingAuthorizeScheduledVisitPaymentPath}";
        public static string BillingPost => $"{GetEnvironmentUrl()}{BillingPostPath}";
        public static string PatientVisitImageAdd => $"{GetEnvironmentUrl()}{PatientVisitImageAddPath}";
        public static string PatientVisitImageList => $"{GetEnvironmentUrl()}{PatientVisitImageListPath}";
        public static string PatientVisitGetDischarge => $"{GetEnvironmentUrl()}{GetDischargePath}";
        public static string PatientVisitGetVisists => $"{GetEnvironmentUrl()}{GetVisitsPath}";
        public static string PatientVisitUpdatePhone => $"{GetEnvironmentUrl()}{UpdatePhonePath}";

        /// <summary>
        /// Joins the four parts with ", " and encodes the result into a full geocoding URL that
        /// carries no backend base. For "1 Main St #4", "Town", "ST", "00000" the text becomes "1
        /// Main St 4, Town, ST, 00000", which encodes to "1+Main+St+4%2C+Town%2C+ST%2C+00000". A
        /// null part turns into empty text between the commas.
        /// </summary>
        public static string GetGeoLocationByaddress(string address, string city, string state, string zip)
        {
            string val = $"{address}, {city}, {state}, {zip}";
            // # signs are dropped from the address; the rest is encoded into the query string.
            val = val.Replace("#", "");
            return string.Format(GetGeoLocationByAddressPath, WebUtility.UrlEncode(val));
        }

        public static string RegistrationCheckEligibility => $"{GetEnvironmentUrl()}{RegistrationCheckEligibilityPath}";
        public static string RegistrationAddUser => $"{GetEnvironmentUrl()}{RegistrationAddUserPath}";

        /// <summary>
        /// Only null omits the query. An empty string still adds "?encryptedUserId=" with nothing
        /// after it, and a real id is inserted unencoded.
        /// </summary>
        public static string GetDependentInfo(string userIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{GetDependentsInfoPath}{(userIdEncrypted==null?"" : String.Format("?encryptedUserId={0}", userIdEncrypted))}";
        }

        public static string GetUnRegisteredDependents => $"{GetEnvironmentUrl()}{GetUnRegisteredDependentsPath}";
        public static string CreateRegistration => $"{GetEnvironmentUrl()}{CreateRegistrationPath}";
        public static string GetRegistrationOptions => $"{GetEnvironmentUrl()}{GetRegistrationOptionsPath}";

        /// <summary>
        /// The patient id goes into the path unencoded.
        /// </summary>
        public static string RemovePatientAssociation(string patientIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(RemovePatientAssociationPath, patientIdEncrypted)}";
        }

        public static string RegistrationAddUnregisteredDependents => $"{GetEnvironmentUrl()}{RegistrationAddUnregisteredDependentsPath}";
        public static string RegistrationAddDependent => $"{GetEnvironmentUrl()}{RegistrationAddDependentPath}";
        public static string RegistrationDeleteDependent => $"{GetEnvironmentUrl()}{RegistrationDeleteDependentPath}";
        public static string RegistrationInviteAdultDependent => $"{GetEnvironmentUrl()}{RegistrationInviteAdultDependentPath}";
        public static string CreateAccountOptions => $"{GetEnvironmentUrl()}{CreateAccountOptionsPath}";
        public static string CreateAccountUserNameExists => $"{GetEnvironmentUrl()}{CreateAccountUserNameExistsPath}";
        public static string CreateAccount => $"{GetEnvironmentUrl()}{CreateAccountPath}";
        /// <summary>
        /// Same rule as GetDependentInfo: only a null contactId drops the query, and the value is
        /// inserted unencoded.
        /// </summary>
        public static string RegistrationStart(string contactId)
        {
            return $"{GetEnvironmentUrl()}{RegistrationStartPath}{(contactId==null?"": String.Format("?contactId={0}",contactId))}";
        }

        public static string RegistrationEmailAddressExists => $"{GetEnvironmentUrl()}{RegistrationEmailAddressExistsPath}";
        public static string LookupPatientRelationships => $"{GetEnvironmentUrl()}{LookupPatientRelationshipsPath}";
        public static string LookupSecurityQuestionList => $"{GetEnvironmentUrl()}{LookupSecurityQuestionListPath}";
        public static string LookupAppVersion => $"{GetEnvironmentUrl()}{LookupAppVersionPath}";
        public static string UpdatePassword => $"{GetEnvironmentUrl()}{UpdatePasswordPath}";
        public static string GetUserSecurityQuestions => $"{GetEnvironmentUrl()}{GetUserSecurityQuestionsPath}";
        public static string UpdateUserSecurityQuestions => $"{GetEnvironmentUrl()}{UpdateUserSecurityQuestionsPath}";
        public static string UpdateEmail => $"{GetEnvironmentUrl()}{UpdateEmailPath}";
        public static string PatientVisitGetReceipt => $"{GetEnvironmentUrl()}{GetReceiptPath}";
        public static string RequestMedicalReleaseForm => $"{GetEnvironmentUrl()}{RequestMedicalReleaseFormPath}";
        public static string GetDoctorOnCall => $"{GetEnvironmentUrl()}{GetDoctorOnCallPath}";
        public static string PatientStartWebCam => $"{GetEnvironmentUrl()}{PatientStartWebCamPath}";

        /// <summary>
        /// Unlike the null-only checks elsewhere, this one treats a whitespace-only id as absent
        /// and returns the bare path. A real id is appended unencoded after '?'.
        /// </summary>
        public static string GetAverageWaitTime(string patientVisitIdEncrypted = null)
        {
            var query = GetAverageWaitTimePath;
            if (!string.IsNullOrWhiteSpace(patientVisitIdEncrypted))
                query += $"?patientVisitIdEncrypted={patientVisitIdEncrypted}";
            return $"{GetEnvironmentUrl()}{query}";
        }

        /// <summary>
        /// Both values are formatted into path segments without encoding.
        /// </summary>
        public static string ScheduledVisitToken(string scheduledVisitIdEncrypted, string scheduledVisittoken) => $"{GetEnvironmentUrl()}{String.Format(ScheduledVisitTokenPath, scheduledVisitIdEncrypted, scheduledVisittoken)}";
        public static string UpdateHardwareCapabilities => $"{GetEnvironmentUrl()}{UpdateHardwareCapabilitiesPath}";
        public static string UpdatePatient => $"{GetEnvironmentUrl()}{UpdatePatientPath}";
        public static string UpdateReason => $"{GetEnvironmentUrl()}{UpdateReasonPath}";
        public static string UpdateState => $"{GetEnvironmentUrl()}{UpdateStatePath}";
        public static string UpdateCommunicationMethod => $"{GetEnvironmentUrl()}{UpdateCommunicationMethodPath}";
        public static string UpdateProvider => $"{GetEnvironmentUrl()}{UpdateProviderPath}";
        public static string UpdateLastDoctorVisitDate => $"{GetEnvironmentUrl()}{UpdateLastDoctorVisitDatePath}";
        public static string ApplyCoupon => $"{GetEnvironmentUrl()}{ApplyCouponPath}";
        public static string SurveyIssued => $"{GetEnvironmentUrl()}{SurveyIssuedPath}";
        public static string RemoveImage => $"{GetEnvironmentUrl()}{RemoveImagePath}";

        /// <summary>
        /// The visit id is placed into the query unencoded.
        /// </summary>
        public static string VerifyScheduledVisitConnectionStatus(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{string.Format(VerifyScheduledVisitConnectionStatusPath, visitIdEncrypted)}";
        }

        public static string SendReminder => $"{GetEnvironmentUrl()}{SendReminderPath}";
        public static string VisitParticipantInvite => $"{GetEnvironmentUrl()}{VisitParticipantInvitePath}";

        /// <summary>
        /// Returns the same URL VisitParticipantUpdate gives when its flag is false.
        /// </summary>
        public static string VisitParticipantDelete(string participantIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(VisitParticipantsPath, participantIdEncrypted)}";
        }

        /// <summary>
        /// The flag is added only when true and then reads "?resendOnlyOnChange=True", because a
        /// bool formats as True. A false flag adds nothing at all rather than an explicit False.
        /// </summary>
        public static string VisitParticipantUpdate(string participantIdEncrypted, bool resendOnlyOnUpdate = false)
        {
            string url = $"{GetEnvironmentUrl()}{String.Format(VisitParticipantsPath, participantIdEncrypted)}";

            if (resendOnlyOnUpdate)
                url += $"?resendOnlyOnChange={resendOnlyOnUpdate}";

            return url;
        }

        /// <summary>
        /// This and the next two builders insert their values unencoded.
        /// </summary>
        public static string VisitParticipantsGet(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(VisitParticipantsGetPath, visitIdEncrypted)}";
        }

        public static string VisitParticipantsToken(string token)
        {
            return $"{GetEnvironmentUrl()}{String.Format(VisitParticipantsTokenPath, token)}";
        }

        /// <summary>
        /// Participant id fills the first segment and visit id the second.
        /// </summary>
        public static string VisitPatricipantEnterExamRoom(string participantIdEncrypted, string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(VisitParticipantsEnterExamRoom, participantIdEncrypted, visitIdEncrypted)}";
        }

        public static string SendDoctorReadyMobilePush => $"{GetEnvironmentUrl()}{SendDoctorReadyMobilePushPath}";
        public static string ReadyForSignAndCompleteGet => $"{GetEnvironmentUrl()}{ReadyForSignAndCompleteGetPath}";
        public static string ApplyTemplate => $"{GetEnvironmentUrl()}{ApplyTemplatePath}";
        public static string VisitsWaiting => $"{GetEnvironmentUrl()}{VisitsWaitingPath}";
        public static string UpdatePrescriptionList => $"{GetEnvironmentUrl()}{UpdatePrescriptionListPath}";

        /// <summary>
        /// Builds the relative part first and prefixes the base only at the end.
        /// </summary>
        public static string ScheduleVisit(string providerIdEncrypted,
            string patientVisitIdEncrypted,
            bool reschedulingVisit)
        {
            var url = string.Format(ScheduleVisitPath, System.Net.WebUtility.UrlEncode(providerIdEncrypted));
            // The rescheduling flag is considered only when a visit id is present, so a blank
            // visit id drops it too. Provider "p", visit "v" and rescheduling true give
            // "RedirectScheduleVisit?providerIdEncrypted=p&patientVisitIdEncrypted=v&isBeingRescheduled=true".
            if (!string.IsNullOrWhiteSpace(patientVisitIdEncrypted))
            {
                url += $"&patientVisitIdEncrypted={System.Net.WebUtility.UrlEncode(patientVisitIdEncrypted)}";
                if (reschedulingVisit)
                {
                    url += $"&isBeingRescheduled=true";
                }
            }
            return $"{GetEnvironmentUrl()}{url}";
        }

        public static string ChangeProvider => $"{GetEnvironmentUrl()}{ChangeProviderPath}";
        public static string ExamQuestionAnswerGet => $"{GetEnvironmentUrl()}{QuestionAnswerGet}";
        public static string ExamQuestionSave => $"{GetEnvironmentUrl()}{QuestionSave}";
        public static string DiagnosisSearch => $"{GetEnvironmentUrl()}{DiagnosisSearchPath}";
        public static string UpdateDoctorPhoneNumber => $"{GetEnvironmentUrl()}{UpdateDoctorPhoneNumberPath}";
        public static string PatientVisitTemplateGet => $"{GetEnvironmentUrl()}{PatientVisitTemplateGetPath}";
        public static string PatientVisitTemplateRemove => $"{GetEnvironmentUrl()}{PatientVisitTemplateRemovePath}";
        public static string PatientVisitTemplateAdd => $"{GetEnvironmentUrl()}{PatientVisitTemplateAddPath}";

        /// <summary>
        /// The patient id is encoded but the visit id is appended unencoded, and only a null visit
        /// id omits the VisitIdEncrypted parameter.
        /// </summary>
        public static string PatientSearch(string patientIdEncrypted, string patientVisitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(PatientSearchPath, WebUtility.UrlEncode(patientIdEncrypted))}{(patientVisitIdEncrypted==null?"":String.Format("&VisitIdEncrypted={0}", patientVisitIdEncrypted))}";
        }

        public static string SendSMSMessage => $"{GetEnvironmentUrl()}{SendSMSMessagePath}";
        public static string SendSMSToBackupDoctors => $"{GetEnvironmentUrl()}{SendSMSToBackupDoctorsPath}";
        public static string SendSMSToExternalPerson => $"{GetEnvironmentUrl()}{SendSMSToExternalPersonPath}";
        public static string ProviderCannedMessages => $"{GetEnvironmentUrl()}{ProviderCannedMessagesPath}";
        public static string States => $"{GetEnvironmentUrl()}{StatesPath}";
        public static string DoNotNotifySet => $"{GetEnvironmentUrl()}{DoNotNotifySetPath}";
        public static string DoctorSavePreferences => $"{GetEnvironmentUrl()}{DoctorSavePreferencesPath}";
        public static string PatientVisitConfirm => $"{GetEnvironmentUrl()}{PatientVisitConfirmedPath}";
        public static string PatientVisitClose => $"{GetEnvironmentUrl()}{PatientVisitClosePath}";
        public static string PatientVisitCancel => $"{GetEnvironmentUrl()}{PatientVisitCancelledPath}";
        public static string PatientVisitReschedule => $"{GetEnvironmentUrl()}{PatientVisitReschedulePath}";

        /// <summary>
        /// The visit id goes into the path unencoded.
        /// </summary>
        public static string PatientVisitOnDemandCancel(string visitIdEncrypted)
        {
            return $"{GetEnvironmentUrl()}{String.Format(PatientVisitOnDemandCancelPath, visitIdEncrypted)}";
        }

        /// <summary>
        /// Both values are inserted as given, state abbreviation first.
        /// </summary>
        public static string GetOnDemandProviders(string stateAbbreviation, string serviceLineId) => $"{GetEnvironmentUrl()}{String.Format(GetOnDemandProvidersPath, stateAbbreviation, serviceLineId)}";
        public static string GetMedicalSpecialties => $"{GetEnvironmentUrl()}{GetMedicalSpecialtiesPath}";
        public static string ProviderAvailability => $"{GetEnvironmentUrl()}{ProviderAvailabilityPath}";

        /// <summary>
        /// The explicit getter behaves like the expression-bodied properties: the URL is recomputed
        /// on each read.
        /// </summary>
        public static string Settings
        {
            get => $"{GetEnvironmentUrl()}{SettingsPath}";
        }

        /// <summary>
        /// Get the environment API base server url for which to configure the service communication to.
        /// </summary>
        /// <returns>environment url</returns>
        private static string GetEnvironmentUrl()
        {
            // If GetBaseEnvironmentUrl returns "", the result is just "api/", and every builder
            // then yields a relative URL such as "api/v3/settings".
            string environmentUrl = $"{GetBaseEnvironmentUrl()}api/";
            return environmentUrl;
        }

        /// <summary>
        /// Gets the base environment url to be used for all backend API paths
        /// </summary>
        /// <returns>string - environment url</returns>
        public static string GetBaseEnvironmentUrl()
        {
            // Hands the Production name and a null second argument to the shared environment
            // object before anything else is read. The switch further down then branches on
            // whatever CurrentEnvironment holds after this call.
            Mobile.Util.Common.ApplicationEnvironment.EnvironmentType currentEnvironment = Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.Production;
            Mobile.Util.Common.ApplicationEnvironment.Instance.SetCurrentEnvironment(currentEnvironment.ToString(), null);
          
            //check for test server url override option
            string testServerUrl = GetTestServerUrl();
            // The stored test-server URL is checked first and wins over every other source; null
            // or empty means no override. The value is returned exactly as stored, so it must end
            // with '/'.
            if (!string.IsNullOrEmpty(testServerUrl))
            {
                Logger.Instance.Debug("ServiceConfiguration:GetBaseEnvironmentUrl Using testServerUrl [" + testServerUrl + "]");
                return testServerUrl;
            }

            // The in-memory invited-participant URL comes second, ahead of the splash-screen
            // preference.
            if (!string.IsNullOrEmpty(SplashScreenInvitedParticipantServerUrl))
            {
                Logger.Instance.Debug("ServiceConfiguration:GetBaseEnvironmentUrl Using Invited Participant splashScreenServerUrl [" + SplashScreenInvitedParticipantServerUrl + "]");
                return SplashScreenInvitedParticipantServerUrl;
            }

            // The splash-screen preference comes third, and GetSplashScreenServerUrl returns it
            // only while the manifest flag enables it.
            string splashScreenServerUrl = GetSplashScreenServerUrl();
            if (!string.IsNullOrEmpty(splashScreenServerUrl))
            {
                Logger.Instance.Debug("ServiceConfiguration:GetBaseEnvironmentUrl Using splashScreenServerUrl [" + splashScreenServerUrl + "]");
                return splashScreenServerUrl;
            }

            // With no override in effect, the base depends on the current environment, and each
            // named environment maps to exactly one constant.
            var environment = Mobile.Util.Common.ApplicationEnvironment.Instance.CurrentEnvironment;

            // REST service api environment URLs
            switch (environment)
            {
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.Demo:
                    return Demo;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.Training:
                    return Training;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.Sandbox:
                    return Sandbox;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.Staging:
                    return Staging;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.QA:
                    return QA;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPQA1:
                    return LPQA1;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPQA2:
                    return LPQA2;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPQA3:
                    return LPQA3;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPQA4:
                    return LPQA4;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPQA5:
                    return LPQA5;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPDev:
                    return LPDEV;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPDev1:
                    return LPDEV1;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPDev2:
                    return LPDEV2;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPDev3:
                    return LPDEV3;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPDev4:
                    return LPDEV4;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.LPDev5:
                    return LPDEV5;
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.Production:
                    {
                        // For Production, a non-blank string in the app's manifest metadata
                        // replaces the built-in production URL. A missing package manager,
                        // application info or metadata bundle falls back to ProdEnv.
                        var pkg = global::Android.App.Application.Context.PackageManager;
                        if (pkg != null)
                        {
                            var info = pkg.GetApplicationInfo(global::Android.App.Application.Context.PackageName, global::Android.Content.PM.PackageInfoFlags.MetaData);                    
                            if (info != null && info.MetaData != null)
                            {
                                // Checked with IsNullOrWhiteSpace, so a whitespace-only metadata
                                // value also falls back. A usable value is returned as is and must
                                // end with '/'.
                                var appApi = info.MetaData.GetString("com.dorvora.api");
                                if (!string.IsNullOrWhiteSpace(appApi))
                                {
                                    return appApi;
                                }
                            }
                        }
                    return ProdEnv; 
                    }
                // Custom returns the environment object's CustomServer as given, with no check
                // here for empty text or a trailing slash.
                case Mobile.Util.Common.ApplicationEnvironment.EnvironmentType.Custom:
                    return Mobile.Util.Common.ApplicationEnvironment.Instance.CustomServer;
            }

            // Any environment not listed yields "", which leaves GetEnvironmentUrl with a bare
            // "api/" prefix.
            return string.Empty;
        }

        /// <summary>
        /// Persists the test-server override and logs it at Info level. An empty string disables
        /// the override on the next URL build, because GetBaseEnvironmentUrl tests the value with
        /// IsNullOrEmpty.
        /// </summary>
        public static void UpdateTestServerUrl(string testServerUrl)
        {
            Logger.Instance.Info("ServiceConfiguration:UpdateTestServerUrl testServerUrl [" + testServerUrl + "]");
            ISharedPreferences appPreferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
            ISharedPreferencesEditor editor = appPreferences.Edit();
            //save the value for testServerUrl
            editor.PutString(TEST_SERVER_URL_PREFERENCE, testServerUrl);
            // Commit writes synchronously, so the next GetTestServerUrl call already sees the new
            // value.
            editor.Commit();
        }

        /// <summary>
        /// Returns the stored value, or null when none was ever saved.
        /// </summary>
        public static string GetTestServerUrl()
        {
            string testServerUrlPreferenceValue = null;
            ISharedPreferences appPreferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
            string testServerUrl = appPreferences.GetString(TEST_SERVER_URL_PREFERENCE, testServerUrlPreferenceValue);
            return testServerUrl;
        }

        /// <summary>
        /// Stores the splash-screen base URL; it is read back only while the manifest flag stays
        /// enabled.
        /// </summary>
        public static void UpdateSplashScreenServerUrl(string splashScreenUrl)
        {
            Logger.Instance.Info("ServiceConfiguration:UpdateSplashScreenServerUrl splashScreenUrl [" + splashScreenUrl + "]");
            ISharedPreferences appPreferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
            ISharedPreferencesEditor editor = appPreferences.Edit();
            // This key literal must match the one read in GetSplashScreenServerUrl, or the stored
            // URL is never found.
            editor.PutString("SHARED_PREF_KEY_SPLASH_SCREEN_SERVER_URL", splashScreenUrl);
            editor.Commit();
        }

        /// <summary>
        /// Returns the stored splash-screen URL only when the manifest metadata boolean is true. A
        /// missing package manager, application info, metadata bundle or flag gives null, even if a
        /// URL was stored earlier.
        /// </summary>
        public static string GetSplashScreenServerUrl()
        {
            string serverUrl = null;
            var pkg = global::Android.App.Application.Context.PackageManager;
            if (pkg != null)
            {
                var info = pkg.GetApplicationInfo(global::Android.App.Application.Context.PackageName, global::Android.Content.PM.PackageInfoFlags.MetaData);
                if (info != null && info.MetaData != null)
                {
                    // GetBoolean defaults to false, so a manifest without this key disables the
                    // splash-screen source.
                    bool hasSplashScreen = info.MetaData.GetBoolean("splash.screen.enabled", false);
                    if (hasSplashScreen)
                    {
                        ISharedPreferences appPreferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
                        serverUrl = appPreferences.GetString("SHARED_PREF_KEY_SPLASH_SCREEN_SERVER_URL", serverUrl);
                    }
                }
            }
            return serverUrl;
        }
    }
}
