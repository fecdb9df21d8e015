/*
 * Exposes results as the public field PcpList, bound to the JSON key providers, using
 * PatientPcpResponse's element type.
 */
using System.Collections.Generic;
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class PrimaryCarePhysicianSearchResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "providers")]
        public List<PrimaryCarePhysician> PcpList;
    }
}
