/*
 * Nests the new email address in an UpdateEmail object inside the request, so it serializes one
 * level deep.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdateEmail
    {
        public string EmailAddress { get; set; }
    }
    
    public class UpdateEmailRequest
    {
        public UpdateEmail UpdateEmail { get; set; }
    }
}
