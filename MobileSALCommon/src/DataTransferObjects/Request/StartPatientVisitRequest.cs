/*
 * Opens a visit for a patient with a chosen doctor. It carries the state, reason, callback phone,
 * device capability flags, notification data, stated height and weight, last doctor visit date,
 * and communication and audio methods.
 */
using System;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class StartPatientVisitRequest
    {
        public string PatientIdEncrypted { get; set; }

        public string DoctorIdEncrypted { get; set; }

        public int VisitStateId { get; set; }

        public string VisitReason { get; set; }

        public string CallBackPhoneNumber { get; set; }

        public bool IsVideoCapable { get; set; }

        public bool IsMicrophoneCapable { get; set; }

        public bool IsSpeakerCapable { get; set; }

        public string NotificationDeviceType { get; set; }

        public string NotificationToken { get; set; }

        public string VideoPlatformVersion { get; set; }

        public int VisitWeight { get; set; }

        public int VisitHeight { get; set; }

        /// <summary>
        /// Nullable, so an unknown last visit date goes out as null.
        /// </summary>
        public DateTime? LastDoctorVisitDate { get; set; }

        public string CommunicationMethod { get; set; }

        public string AudioMethod { get; set; }
    }
}
