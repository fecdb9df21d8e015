/*
 * Adds a single-precision copay value to ServiceResponse; it defaults to zero.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class ApplyCouponResponse : ServiceResponse
    {
        public float Copay { get; set; }
    }
}
