/*
 * Holds card details for an add-payment-option request as plain properties with no validation;
 * expiration month and year are separate ints, so an unset one reads as 0.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class AddPaymentOptionRequest
    {
        public string CardNumber { get; set; }

        public string CVV2 { get; set; }

        public int ExpirationDateMonth { get; set; }

        public int ExpirationDateYear { get; set; }

        public string FullName { get; set; }

        public long PaymentOptionTypeId { get; set; }

        public string PostalCode { get; set; }

        public bool IsDefault { get; set; }
    }
}
