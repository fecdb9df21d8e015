/*
 * Sets a visit's pharmacy by id, which is nullable.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdatePharmacyRequest
    {
        public string PatientVisitIdEncrypted { get; set; }
        public long? PharmacyId { get; set; }
    }
}
