/*
 * Adds patient retail insurance records to ServiceResponse, read from the JSON key insurances, the
 * key GetInsuranceInfoResponse also uses.
 */
using System.Collections.Generic;
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetPatientInsuranceInfoResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "insurances")]
        public List<PatientRetailInsuranceInfo> PatientRetailInsuranceInfo { get; set; }
    }
}
