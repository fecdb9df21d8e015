/*
 * Uses public fields instead of properties; Newtonsoft binds hasPrimaryPhysician to a nullable
 * flag, null when absent, and provider to Pcp.
 */
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class PatientPcpResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "hasPrimaryPhysician")]
        public bool? HasPrimaryCarePhysician;

        [JsonProperty(PropertyName = "provider")]
        public PrimaryCarePhysician Pcp;
    }
}
