/*
 * Adds one boolean to ServiceResponse, false unless the payload sets it.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class EmailAddressExistsResponse : ServiceResponse
    {
        public bool EmailExists { get; set; }
    }
}
