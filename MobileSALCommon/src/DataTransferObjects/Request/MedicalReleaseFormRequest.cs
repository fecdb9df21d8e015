/*
 * Pairs a visit's encrypted id with the email address for its release form.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class MedicalReleaseFormRequest
    {
        public string PatientVisitIdEncrypted { get; set; }
        public string EmailAddress { get; set; }
    }
}
