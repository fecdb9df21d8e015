/*
 * Adds one UserNameValidation object under the lowercase property name validation.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetUserNameValidationResponse : ServiceResponse
    {
        public UserNameValidation validation { get; set; }
    }
}
