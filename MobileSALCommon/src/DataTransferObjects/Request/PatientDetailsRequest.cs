/*
 * Names the patient whose details are requested, by encrypted id.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class PatientDetailsRequest
    {
        public string PatientIdEncrypted { get; set; }
    }
}
