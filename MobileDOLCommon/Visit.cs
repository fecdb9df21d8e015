/*
 * Visit-flow data: the patient visit and its doctor, visit reasons and fees, service lines,
 * on-demand providers, the waiting room (wait time, advertisements, video provider) and visit participants.
 */
using System;

namespace Mobile.DOL.Common
{
    public class PatientVisit
    {
        public const string COMMUNICATION_METHOD_VIDEO = "Video";

        public const string AUDIO_METHOD_DEVICE = "Device";

        public const string AUDIO_METHOD_PHONE = "Phone";

        public string PatientVisitIdEncrypted { get; set; }

        public string PatientIdEncrypted { get; set; }

        public int VisitStateId { get; set; }

        public string VisitReason { get; set; }

        public string CommunicationMethod { get; set; }

        public string AudioMethod { get; set; }

        public decimal? Copay { get; set; }

        public string Status { get; set; }

        public string ProviderIdEncrypted { get; set; }

        public string CallBackPhoneNumber { get; set; }

        public long? PharmacyId { get; set; }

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
        public string LastName { get; set; }
    }

    public class Schedule
    {
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }

    public class VisitReason
    {
    }

    public class PregnancyAnswer
    {
    }

    public class VisitFee
    {
        public decimal? Copay { get; set; }

        public bool IsPaymentRequired { get; set; }
    }

    public class ServiceLine
    {
    }

    public class Provider
    {
        public string LastName { get; set; }
    }

    public class AverageWaitTime
    {
        public int Minutes { get; set; }
    }

    public class AdvertisementImage
    {
    }

    public class AdvertisementVideo
    {
        public string VideoUrl { get; set; }
    }

    public class VideoProvider
    {
        public string Name { get; set; }

        public string SessionId { get; set; }
    }

    public class VisitParticipant
    {
        public string ParticipantIdEncrypted { get; set; }

        public string ParticipantName { get; set; }

        public string ParticipantEmail { get; set; }

        public string InvitationToken { get; set; }
    }
}
