/*
 * Returns a patient insurance record and a nullable copay, bound to the PascalCase JSON keys
 * Insurance and Copay rather than camelCase ones.
 */
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class UseSavedOrNewInsuranceInfoResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "Insurance")]
        public PatientRetailInsuranceInfo PatientRetailInsuranceInfo { get; set; }
        [JsonProperty(PropertyName = "Copay")]
        public decimal? Copay { get; set; }
    }
}
