/*
 * Wraps a single encrypted patient visit id string, null until set.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class GetDischargeRequest
    {
        public string PatientVisitIdEncrypted { get; set; }
    }
}
