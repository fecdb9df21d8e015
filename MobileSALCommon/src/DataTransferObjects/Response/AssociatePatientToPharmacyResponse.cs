namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    using System.Collections.Generic;
    using DOL.Common;
    using Newtonsoft.Json;

    public class AssociatePatientToPharmacyResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the pharmacies.
        /// </summary>
        /// <value>
        /// The pharmacy selections.
        /// </value>
        public List<Pharmacy> Pharmacies { get; set; }
    }

    public class BillingAuthorizationResponse : ServiceResponse
    {

        /// <summary>
        /// Gets or sets the doctor.
        /// </summary>
        /// <value>
        /// The doctor.
        /// </value>
        public Doctor Doctor { get; set; }

        public Billing Billing { get; set; }

        /// <summary>
        /// Gets or sets the video provider.
        /// </summary>
        /// <value>
        /// The video provider
        /// </value>
        public VideoProvider VideoProvider { get; set; }
    }

    public class DeletePatientPharmacyResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the pharmacies.
        /// </summary>
        /// <value>
        /// The pharmacy selections.
        /// </value>
        public List<Pharmacy> Pharmacies { get; set; }
    }

    public class EnterWaitingRoomResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the doctor.
        /// </summary>
        /// <value>
        /// The doctor.
        /// </value>
        public Doctor Doctor { get; set; }

        /// <summary>
        /// Gets or sets the plan info.
        /// </summary>
        /// <value>
        /// The plan info.
        /// </value>
        public PlanInfo PlanInfo { get; set; }

        /// <summary>
        /// Gets or sets the video provider.
        /// </summary>
        /// <value>
        /// The video provider
        /// </value>
        public VideoProvider VideoProvider { get; set; }

        /// <summary>
        /// Gets or sets the patient exam under client provider on demand visit message.
        /// </summary>
        /// <value>
        /// The patient exam under client provider on demand visit message.
        /// </value>
        public string PatientExamClientProviderOnDemandVisitMessage { get; set; }

        /// <summary>
        /// Gets or sets the patient exam under dorvora provider on demand visit message.
        /// </summary>
        /// <value>
        /// The patient exam under dorvora provider on demand visit message.
        /// </value>
        public string PatientExamDorvoraProviderOnDemandVisitMessage { get; set; }
    }

    public class GetDischargeResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the discharge.
        /// </summary>
        /// <value>
        /// The discharge.
        /// </value>
        public Discharge Discharge { get; set; }

        /// <summary>
        /// Gets or sets the discharge release note.
        /// </summary>
        /// <value>
        /// The discharge release note.
        /// </value>
        public ReleaseNote DischargeReleaseNote { get; set; }

        /// <summary>
        /// Gets or sets the pharmacy.
        /// </summary>
        /// <value>
        /// The pharmacy.
        /// </value>
        public Pharmacy Pharmacy { get; set; }

        /// <summary>
        /// Gets or sets the reference documents.
        /// </summary>
        /// <value>
        /// The reference documents.
        /// </value>
        public List<ReferenceDocument> ReferenceMaterials { get; set; }
    }

    public class GetGeoCodeResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the geo location.
        /// </summary>
        /// <value>
        /// The geo location.
        /// </value>
        public GeoLocation GeoLocation { get; set; }
    }

    public class GetVisitsResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the patient visits.
        /// </summary>
        /// <value>
        /// The patient visits.
        /// </value>
        public List<PatientVisit> PatientVisits { get; set; }
    }

    public class InitiatePatientVisitResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the terms and conditions URL.
        /// </summary>
        /// <value>
        /// The terms and conditions URL.
        /// </value>
        public string TermsAndConditionsUrl { get; set; }

        /// <summary>
        /// Gets or sets the hipaa URL.
        /// </summary>
        /// <value>
        /// The hipaa URL.
        /// </value>
        public string HipaaUrl { get; set; }
		
        /// <summary>
        /// Gets or sets the consent string.
        /// </summary>
        /// <value>
        /// The consent string.
        /// </value>
        [JsonProperty("ConsentToTreatmentText")]
        public string ConsentString { get; set; }

        /// <summary>
        /// Gets or sets the Consent Value One.
        /// </summary>
        /// <value>
        /// The Consent Value One.
        /// </value>
        [JsonProperty("TermsAndConditionsLabel")]
        public string ConsentValueOne { get; set; }

        /// <summary>
        /// Gets or sets the Consent Value Two.
        /// </summary>
        /// <value>
        /// The Consent Value Two.
        /// </value>
        [JsonProperty("HipaaLabel")]
        public string ConsentValueTwo { get; set; }

        /// <summary>
        /// Gets or sets the patients.
        /// </summary>
        /// <value>
        /// The Patients.
        /// </value>
        public List<Patient> Patients { get; set; }

        /// <summary>
        /// Gets or sets the visit reasons.
        /// </summary>
        /// <value>
        /// The visit reasons.
        /// </value>
        public List<VisitReason> VisitReasons { get; set; }

        /// <summary>
        /// Gets or sets the states.
        /// </summary>
        /// <value>
        /// The states.
        /// </value>
        public List<State> States { get; set; }

        /// <summary>
        /// Gets or sets the pregnancy answers.
        /// </summary>
        /// <value>
        /// The pregnancy answers.
        /// </value>
        public List<PregnancyAnswer> PregnancyAnswers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visit prevented without video.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is visit prevented without video; otherwise, <c>false</c>.
        /// </value>
        public bool IsVisitPreventedWithoutVideo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has user selected a prefered provider.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has user selected a prefered provider; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectProviderQuestionEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance last doctor visit question enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is last doctor visit question enabled; otherwise, <c>false</c>. 
        /// </value>
        public bool IsLastDoctorVisitQuestionEnabled { get; set; }
        
        /// <summary>
        /// Gets or sets the on demand visit exit message.
        /// </summary>
        /// <value>
        /// The on demand visit exit message.
        /// </value>
        [JsonProperty("OnDemandVisitExitMessage")]
        public string OnDemandVisitExitMessage { get; set; }

        /// <summary>
        /// Gets or sets the scheduled visit exit message.
        /// </summary>
        /// <value>
        /// The scheduled visit exit message.
        /// </value>
        [JsonProperty("ScheduledVisitExitMessage")]
        public string ScheduledVisitExitMessage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [display message for scheduled visit connect].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display message for scheduled visit connect]; otherwise, <c>false</c>.
        /// </value>
        public bool DisplayMessageForScheduledVisitConnectPeriod { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [display message for scheduled visit warning].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display message for scheduled visit warning]; otherwise, <c>false</c>.
        /// </value>
        public bool DisplayMessageForScheduledVisitWarningPeriod { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a pharmacy selection is required.
        /// </summary>
        /// <value>
        /// <c>true</c> if a pharmacy selection is required; otherwise, <c>false</c>.
        /// </value>
        public bool PharmacySelectionRequired { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if all states require video
        /// </summary>
        /// <value>
        /// A value of true indicates that all the states require video.
        /// A value of false indicates that all the states can determine it there are 
        /// Exam Rooms claimed against the video provider that are available for assignment.
        /// </value>
        public bool AllStatesRequireVideo { get; set; }

        /// <summary>
        /// Gets or sets whether the patient is limited to only requesting visits for themselves.
        /// </summary>
        public bool LimitVisitsToRequestingPerson { get; set; }

        /// <summary>
        /// Gets or sets whether the patient is restricted from requesting visits.
        /// </summary>
        public bool VisitRequestsRestricted { get; set; }

        /// <summary>
        /// Gets or sets the title to show the patient when they're restricted from requesting visits.
        /// </summary>
        public string VisitRequestRestrictionTitle { get; set; }

        /// <summary>
        /// Gets or sets the message to show to the patient when they're restricted from requesting visits.
        /// </summary>
        public string VisitRequestRestrictionMessage { get; set; }
    }

    public class PatientPharmacyResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the pharmacy.
        /// </summary>
        /// <value>
        /// The pharmacy.
        /// </value>
        public List<Pharmacy> Pharmacies { get; set; }
    }

    public class PatientRegistrationResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the check for primary.
        /// </summary>
        /// <value>
        /// The check for primary.
        /// </value>
        public bool CheckForPrimary { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the eligibility status.
        /// </summary>
        /// <value>
        /// The eligibility status.
        /// </value>
        public EligibilityStatus EligibilityStatus { get; set; }

        public bool IsEmailInvite;
        public bool IsPrimary;

        /// <summary>
        /// Gets or sets the Hipaa URL.
        /// </summary>
        /// <value>
        /// The Hipaa URL.
        /// </value>
        public string HipaaUrl { get; set; }

        /// <summary>
        /// Gets or sets the terms and conditions URL.
        /// </summary>
        /// <value>
        /// The terms and conditions URL.
        /// </value>
        public string TermsAndConditionsUrl { get; set; }

        /// <summary>
        /// Gets or sets the patient registration.
        /// </summary>
        /// <value>
        /// The patient registration.
        /// </value>
        public PatientRegistration PatientRegistration { get; set; }

        /// <summary>
        /// Gets or sets the relationship types.
        /// </summary>
        /// <value>
        /// The relationship types.
        /// </value>
        public List<Relationship> RelationshipTypes { get; set; }

        /// <summary>
        /// Gets or sets the security questions.
        /// </summary>
        /// <value>
        /// The security questions.
        /// </value>
        public List<SecurityQuestion> SecurityQuestions { get; set; }

        /// <summary>
        /// Gets or sets the plan info.
        /// </summary>
        /// <value>
        /// The plan info.
        /// </value>
        public PlanInfo PlanInfo { get; set; }

        public string PatientIdEncrypted;
    }

    public class PharmacySearchResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the pharmacy.
        /// </summary>
        /// <value>
        /// The pharmacy.
        /// </value>
        public List<Pharmacy> Pharmacies { get; set; }
    }

    public class StartPatientVisitResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the patient visit.
        /// </summary>
        /// <value>
        /// The patient visit.
        /// </value>
        public PatientVisit PatientVisit { get; set; }

        /// <summary>
        /// Gets or sets the doctor.
        /// </summary>
        /// <value>
        /// The doctor.
        /// </value>
        public Doctor Doctor { get; set; }

        /// <summary>
        /// Gets or sets the patient visit assessment.
        /// </summary>
        /// <value>
        /// The patient visit assessment.
        /// </value>
        public List<PatientVisitAssessment> PatientVisitAssessments { get; set; }

        /// <summary>
        /// Gets or sets the patient visit history.
        /// </summary>
        /// <value>
        /// The patient visit history.
        /// </value>
        public List<PatientVisitHistory> PatientVisitHistories { get; set; }

        /// <summary>
        /// Gets or sets the patient visit plans.
        /// </summary>
        /// <value>
        /// The consult plans.
        /// </value>
        public List<PatientVisitPlan> PatientVisitPlans { get; set; }

        /// <summary>
        /// Gets or sets the visit images.
        /// </summary>
        /// <value>
        /// The visit images.
        /// </value>
        public List<VisitImage> VisitImages { get; set; }

        /// <summary>
        /// Gets or sets the visit payments.
        /// </summary>
        /// <value>
        /// The visit payments.
        /// </value>
        public List<VisitPayment> VisitPayments { get; set; }

        /// <summary>
        /// Gets or sets the video provider.
        /// </summary>
        /// <value>
        /// The video provider
        /// </value>
        public VideoProvider VideoProvider { get; set; }
    }

    public class UpdatePhoneNumberResponse : ServiceResponse
    {
    }

    public class UploadPatientVisitImageResponse : ServiceResponse
    {
    }

    public class UserAccountResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        /// <value>
        /// The login.
        /// </value>
        public Login Login { get; set; }

        /// <summary>
        /// Gets or sets the plan info.
        /// </summary>
        /// <value>
        /// The plan info.
        /// </value>
        public PlanInfo PlanInfo { get; set; }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>
        /// The user id.
        /// </value>
        public long? UserId { get; set; }

        /// <summary>
        /// Gets or sets the patient id.
        /// </summary>
        /// <value>
        /// The patient id.
        /// </value>
        public long? PatientId { get; set; }

        /// <summary>
        /// Gets or sets the login settings.
        /// </summary>
        /// <value>
        /// The login settings.
        /// </value>
        [JsonProperty("Settings")]
        public LoginSettings LoginSettings { get; set; }

        /// <summary>
        /// Gets or sets the user information.
        /// </summary>
        /// <value>
        /// The user information.
        /// </value>
        public UserInfo UserInfo { get; set; }

        /// <summary>
        /// Gets or sets the active visits.
        /// </summary>
        /// <value>
        /// The active visits.
        /// </value>
        [JsonProperty("ActiveVisits")]
        public List<PatientVisit> ActiveVisists { get; set; }

        /// <summary>
        /// Gets or sets the patients.
        /// </summary>
        /// <value>
        /// The Patients.
        /// </value>
        public List<Patient> Patients { get; set; }
    }

    public class PatientDetailsResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the patient allergies.
        /// </summary>
        /// <value>
        /// The patient allergies.
        /// </value>
        public List<Allergy> Allergies { get; set; }

        /// <summary>
        /// Gets or sets the patient medical conditions lookups.
        /// </summary>
        /// <value>
        /// The patient medical conditions lookups.
        /// </value>
        public List<MedicalCondition> MedicalConditions { get; set; }

        /// <summary>
        /// Gets or sets the patient medications.
        /// </summary>
        /// <value>
        /// The patient medications.
        /// </value>
        public List<Medication> PatientMedications { get; set; }

        /// <summary>
        /// Gets or sets the patient allergies.
        /// </summary>
        /// <value>
        /// The patient allergies.
        /// </value>
        public List<Allergy> PatientAllergies { get; set; }

        /// <summary>
        /// Gets or sets the patient medical conditions.
        /// </summary>
        /// <value>
        /// The patient medical conditions.
        /// </value>
        public List<MedicalCondition> PatientMedicalConditions { get; set; }

        /// <summary>
        /// Gets or sets if the patient has PatientMedicalConditions.
        /// </summary>
        /// <value>
        /// If the patient has problems.
        /// </value>
        public bool? HasPatientMedicalConditions { get; set; }

        /// <summary>
        /// Gets or sets if the patient has PatientAllergies.
        /// </summary>
        /// <value>
        /// If the patient has allergies.
        /// </value>
        public bool? HasPatientAllergies { get; set; }

        /// <summary>
        /// Gets or sets if the patient has PatientMedications.
        /// </summary>
        /// <value>
        /// If the patient has medications.
        /// </value>
        public bool? HasPatientMedications { get; set; }

        /// <summary>
        /// Gets or sets the patient social history.
        /// </summary>
        /// <value>
        /// The patient social history.
        /// </value>
        public SocialHistoryInfo SocialHistory { get; set; }

        /// <summary>
        /// Gets or sets the medication frequency directions lookups.
        /// </summary>
        /// <value>
        /// The medication frequency directions lookups.
        /// </value>
        [JsonProperty(PropertyName = "MedicationFrequencyDirectionsLookups")]
        public List<MedicationFrequency> MedicationFrequencies { get; set; }

    }
    public class LookupMedicationResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the patient medications.
        /// </summary>
        /// <value>
        /// The patient medications.
        /// </value>
        public List<Medication> Medications { get; set; }

        /// <summary>
        /// Gets or sets the page number.
        /// </summary>
        /// <value>
        /// The page number.
        /// </value>
        public int PageNumber { get; set; }

        /// <summary>
        /// Gets or sets the page size.
        /// </summary>
        /// <value>
        /// The page size.
        /// </value>
        public int PageSize { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public int Version { get; set; }

    }
}
