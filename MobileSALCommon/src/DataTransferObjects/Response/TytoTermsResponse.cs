/*
 * Adds terms-and-conditions and privacy-policy strings, named in lowercase camelCase, to
 * ServiceResponse.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class TytoTermsResponse : ServiceResponse
    {
        public string termsAndConditions { get; set; }
        public string privacyPolicy { get; set; }
    }
}
