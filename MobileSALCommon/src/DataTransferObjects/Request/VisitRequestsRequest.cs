/*
 * Query for visit requests by patient id, integer state id and visit type, each under a fixed
 * camelCase JSON key.
 */
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class VisitRequestsRequest
    {
        [JsonProperty(PropertyName = "patientId")]
        public string PatientId { get; set; }

        [JsonProperty(PropertyName = "stateId")]
        public int StateId { get; set; }

        [JsonProperty(PropertyName = "visitType")]
        public string VisitType { get; set; }
    }
}
