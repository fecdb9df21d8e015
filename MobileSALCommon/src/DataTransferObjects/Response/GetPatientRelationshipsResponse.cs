/*
 * Adds registration relationships to ServiceResponse under the JSON key relationships, the element
 * type RegistrationOptionsResponse also uses.
 */
using Mobile.DOL.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetPatientRelationshipsResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "relationships")]
        public List<RegistrationRelationship> Relationships { get; set; }
    }
}
