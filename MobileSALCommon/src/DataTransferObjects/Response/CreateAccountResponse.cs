/*
 * Nests a full BearerTokenResponse, itself a ServiceResponse, inside another ServiceResponse.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class CreateAccountResponse : ServiceResponse
    {
        public BearerTokenResponse Token { get; set; }
    }
}
