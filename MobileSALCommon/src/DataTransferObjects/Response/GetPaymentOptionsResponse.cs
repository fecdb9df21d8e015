/*
 * Carries payment options and payment option types as two separate lists on ServiceResponse.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetPaymentOptionsResponse : ServiceResponse
    {
        public List<PaymentOption> PaymentOptions { get; set; }
        public List<PaymentOptionType> PaymentOptionsTypes { get; set; }
    }
}
