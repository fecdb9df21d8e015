/*
 * Adds a patient id and integer height and weight, each 0 when unset, to the inherited visit.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdatePatientRequest: GenericVisitRequest
    {
        public string PatientIdEncrypted { get; set; }

        public int Height { get; set; }

        public int Weight { get; set; }
    }
}
