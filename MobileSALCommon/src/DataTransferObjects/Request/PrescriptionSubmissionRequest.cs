/*
 * Submits a visit's pending prescriptions together with the NcpdpId, the patient and provider eRx
 * ids and the provider eRx token. Each value has a fixed camelCase JSON key.
 */
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class PrescriptionSubmissionRequest
    {
        [Newtonsoft.Json.JsonProperty("ncpdpId")]
        public string NcpdpId { get; set; }

        [Newtonsoft.Json.JsonProperty("patientErxId")]
        public string PatientErxId { get; set; }

        [Newtonsoft.Json.JsonProperty("providerErxId")]
        public string ProviderErxId { get; set; }

        [Newtonsoft.Json.JsonProperty("providerErxToken")]
        public string ProviderErxToken { get; set; }

        [Newtonsoft.Json.JsonProperty("visitId")]
        public string VisitId { get; set; }

        /// <summary>
        /// Serialized as prescriptions, dropping the Pending prefix of the property name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("prescriptions")]
        public List<Mobile.DOL.Common.PrescriptionPending> PendingPrescriptions { get; set; }
    }
}
