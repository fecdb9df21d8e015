/*
 * Carries an email address to look up, together with an encrypted patient id and a CrmContactId.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class EmailAddressExistsRequest
    {
        public string Email { get; set; }

        public string PatientIdEncrypted { get; set; }

        public string CrmContactId { get; set; }
    }
}
