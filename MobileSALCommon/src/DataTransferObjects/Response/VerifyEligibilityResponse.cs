/*
 * Wraps a single NewUserEligibility object onto ServiceResponse, null until set.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class VerifyEligibilityResponse : ServiceResponse
    {
        public NewUserEligibility NewUserEligibility { get; set; }
    }
}
