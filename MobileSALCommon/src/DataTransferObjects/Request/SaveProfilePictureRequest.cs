/*
 * GenericPatientRequest holds an encrypted patient id. SaveProfilePictureRequest extends it with
 * image data as a string and a temporary file name.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class GenericPatientRequest
    {
        public string PatientIdEncrypted { get; set; }
    }

    public class SaveProfilePictureRequest : GenericPatientRequest
    {
        public string ImageData { get; set; }
        public string TemporaryFileName { get; set; }
    }
}
