/*
 * Extends ServiceResponse with doctor, payment authorization and video provider objects, each null
 * until set.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class AuthorizeVisitPaymentResponse : ServiceResponse
    {
        public Doctor Doctor { get; set; }
        public PaymentAuthorization PaymentAuthorization { get; set; }
        public VideoProvider VideoProvider { get; set; }
    }
}
