/*
 * Visit-flow data: the patient visit and its doctor, visit reasons and fees, service lines,
 * on-demand providers, the waiting room (wait time, advertisements, video provider) and visit participants.
 */
using System;

namespace Mobile.DOL.Common
{
    /// <summary>
    /// Plain data classes made only of auto-properties and string constants, with no validation or
    /// behavior. They refer to one another through encrypted id strings rather than object
    /// references. PatientVisit carries DoctorIdEncrypted and ProviderIdEncrypted, matching the ids
    /// on Doctor and Provider; VisitFee repeats PatientVisitIdEncrypted, and VisitParticipant names
    /// its visit by VisitIdEncrypted. Nothing here keeps those ids consistent, and nullable members
    /// such as StartDate or Copay may arrive unset.
    /// </summary>
    public class PatientVisit
    {
        public const string COMMUNICATION_METHOD_VIDEO = "Video";

        public const string AUDIO_METHOD_DEVICE = "Device";

        public const string AUDIO_METHOD_PHONE = "Phone";

        public string PatientVisitIdEncrypted { get; set; }

        public string PatientIdEncrypted { get; set; }

        public string DoctorIdEncrypted { get; set; }

        /// <summary>
        /// VisitStateId is a non-nullable int, so a visit whose state was never filled in reads as
        /// 0 rather than null.
        /// </summary>
        public int VisitStateId { get; set; }

        public string VisitReason { get; set; }

        public string CommunicationMethod { get; set; }

        public string AudioMethod { get; set; }

        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Copay is a decimal?, so an unknown amount (null) stays distinct from a zero copay;
        /// VisitFee.Copay and ServiceLine.Copay follow the same rule.
        /// </summary>
        public decimal? Copay { get; set; }

        public string Status { get; set; }

        public string ProviderIdEncrypted { get; set; }

        public string CouponCode { get; set; }

        public string CallBackPhoneNumber { get; set; }

        /// <summary>
        /// PharmacyId is a long? here while UpdateVisitRequest.PharmacyId is an int?, so moving a
        /// value from this class to that one needs an explicit cast and only fits up to
        /// int.MaxValue.
        /// </summary>
        public long? PharmacyId { get; set; }

        /// <summary>
        /// Height and weight are plain ints, so an absent measurement reads as 0, not null.
        /// </summary>
        public int VisitHeight { get; set; }

        public int VisitWeight { get; set; }

        public DateTime? LastDoctorVisitDate { get; set; }

        public bool IsVideoCapable { get; set; }

        public bool IsMicrophoneCapable { get; set; }

        public bool IsSpeakerCapable { get; set; }

        public string VideoPlatformVersion { get; set; }

        public DateTime? VideoStartedDate { get; set; }

        public bool SurveyIssued { get; set; }
    }

    public class Doctor
    {
        public string DoctorIdEncrypted { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Credentials { get; set; }

        public string Specialty { get; set; }

        public string PhotoUrl { get; set; }
    }

    public class Schedule
    {
        /// <summary>
        /// Both times are non-nullable and nothing here checks that StartTime comes before EndTime.
        /// </summary>
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }

    public class VisitReason
    {
        public long VisitReasonId { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// Declares no members, so an instance carries no data of its own.
    /// </summary>
    public class PregnancyAnswer
    {
    }

    public class VisitFee
    {
        public string PatientVisitIdEncrypted { get; set; }

        public decimal? Copay { get; set; }

        public bool IsPaymentRequired { get; set; }
    }

    public class ServiceLine
    {
        public string ServiceLineId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public decimal? Copay { get; set; }
    }

    public class Provider
    {
        public string ProviderIdEncrypted { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Credentials { get; set; }

        public string MedicalSpecialty { get; set; }

        public bool IsAvailable { get; set; }
    }

    public class AverageWaitTime
    {
        public int Minutes { get; set; }

        public string Description { get; set; }
    }

    public class AdvertisementImage
    {
        public string ImageUrl { get; set; }

        public string LinkUrl { get; set; }
    }

    public class AdvertisementVideo
    {
        public string Title { get; set; }

        public string VideoUrl { get; set; }
    }

    public class VideoProvider
    {
        public string Name { get; set; }

        public string ApiKey { get; set; }

        public string SessionId { get; set; }

        public string Token { get; set; }
    }

    public class VisitParticipant
    {
        public string ParticipantIdEncrypted { get; set; }

        public string VisitIdEncrypted { get; set; }

        public string ParticipantName { get; set; }

        public string ParticipantEmail { get; set; }

        public string InvitationToken { get; set; }

        public bool IsExternalProvider { get; set; }
    }
}
