/*
 * Adds an encrypted patient id to ServiceResponse, read from and written to the JSON key
 * patientId.
 */
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class AddPatientResponse : ServiceResponse
    {
        // Encrypted patient id
        [JsonProperty("patientId")]
        public string PatientIdEncryped { get; set; }
    }
}
