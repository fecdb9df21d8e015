/*
 * Adds two flags and a visit id to ServiceResponse; ScheduledVisitId is read from the JSON key
 * visitId, and both flags stay false when their keys are missing.
 */
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class ValidateScheduledVisitTokenResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "userExists")]
        public bool UserExists { get; set; }

        [JsonProperty(PropertyName = "hasRequestingPersonId")]
        public bool HasRequestingPersonId { get; set; }

        [JsonProperty(PropertyName = "visitId")]
        public string ScheduledVisitId { get; set; }
    }
}
