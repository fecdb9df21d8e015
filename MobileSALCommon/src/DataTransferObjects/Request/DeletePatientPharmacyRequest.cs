/*
 * Names a pharmacy by numeric id and a patient by encrypted id string.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class DeletePatientPharmacyRequest
    {
        public string PatientIdEncrypted { get; set; }

        public long PharmacyId { get; set; }
    }
}
