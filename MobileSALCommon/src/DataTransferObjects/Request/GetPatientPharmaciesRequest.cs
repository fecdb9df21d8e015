/*
 * Wraps a single encrypted patient id string, null until it is set.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class GetPatientPharmaciesRequest
    {
        public string PatientIdEncrypted { get; set; }
    }
}
