/*
 * Pairs a visit's encrypted id with a phone number.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdatePhoneNumberRequest
    {
        public string PatientVisitIdEncrypted { get; set; }
        public string PhoneNumber { get; set; }
    }
}
