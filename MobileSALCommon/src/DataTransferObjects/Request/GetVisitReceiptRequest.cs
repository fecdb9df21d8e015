/*
 * Names the visit whose receipt is requested, by encrypted id.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request {
    public class GetVisitReceiptRequest {
        public string PatientVisitIdEncrypted { get; set; }
    }
}
