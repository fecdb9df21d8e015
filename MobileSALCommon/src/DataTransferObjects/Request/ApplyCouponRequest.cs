/*
 * Pairs a coupon code with the encrypted visit id inherited from GenericVisitRequest.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class ApplyCouponRequest : GenericVisitRequest
    {
        public string CouponCode { get; set; }
    }
}
