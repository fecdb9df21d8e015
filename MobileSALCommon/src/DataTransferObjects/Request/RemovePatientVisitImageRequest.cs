/*
 * Names an image file to remove from the inherited visit, along with the patient's encrypted id.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request {
    public class RemovePatientVisitImageRequest : GenericVisitRequest {
        public string FileName { get; set; }
        public string PatientIdEncrypted { get; set; }
    }
}
