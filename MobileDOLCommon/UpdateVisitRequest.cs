/*
 * A visit request as read from and posted back to v3/visitrequests/{visitId}.
 * Formerly the SAL's unused Request/UpdateVisitRequestRequest, joined with the DOL type the services use.
 */
using Newtonsoft.Json;
using System;

namespace Mobile.DOL.Common
{
    /// <summary>
    /// Carries the editable fields of a visit request as a plain Newtonsoft.Json data object with
    /// no logic of its own. The seven properties listed first have no JsonProperty attribute, so
    /// their JSON names follow the serializer's settings. The remaining seven are pinned to fixed
    /// camelCase names. The nullable date and number properties can hold null instead of a default
    /// such as 0 or DateTime.MinValue.
    /// </summary>
    public class UpdateVisitRequest
    {
        public string AudioMethod { get; set; }
        public string CommunicationMethod { get; set; }
        public DateTime? LastDoctorVisitDate { get; set; }
        public int? PharmacyId { get; set; }
        public string PhoneNumber { get; set; }
        public string Reason { get; set; }
        public string ServiceLineId { get; set; }

        [JsonProperty(PropertyName = "patientId")]
        public string PatientId { get; set; }

        [JsonProperty(PropertyName = "providerId")]
        public string ProviderId { get; set; }

        [JsonProperty(PropertyName = "requestingPerson")]
        public string RequestingPerson { get; set; }

        [JsonProperty(PropertyName = "scheduledEnd")]
        public DateTime? ScheduledEnd { get; set; }

        [JsonProperty(PropertyName = "scheduledStart")]
        public DateTime? ScheduledStart { get; set; }

        [JsonProperty(PropertyName = "stateId")]
        public int? StateId { get; set; }

        [JsonProperty(PropertyName = "visitType")]
        public string VisitType { get; set; }
    }
}
