/*
 * Uploads raw image bytes under a file name for a visit named by its encrypted id.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UploadPatientVisitImageRequest
    {
        public string PatientVisitIdEncrypted { get; set; }
        public string FileName { get; set; }
        public byte[] Image { get; set; }
    }
}
