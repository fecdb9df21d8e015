/*
 * Billing data: the card payment of a visit, the patient's stored payment options and their
 * types, and the result of a payment authorization.
 */
namespace Mobile.DOL.Common
{
    public class Billing
    {
        public string PatientVisitIdEncrypted { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Address1 { get; set; }

        public string City { get; set; }

        public string StateAbbreviation { get; set; }

        public string PostalCode { get; set; }

        public string CardNumber { get; set; }

        public string CVV2 { get; set; }

        public int ExpirationDateMonth { get; set; }

        public int ExpirationDateYear { get; set; }

        public decimal? Amount { get; set; }

        public bool SavePaymentOption { get; set; }
    }

    public class PaymentOption
    {
        public long UserPaymentOptionId { get; set; }

        public long PaymentOptionTypeId { get; set; }

        public string FullName { get; set; }

        public string CardNumber { get; set; }

        public string CardNumberEncrypted { get; set; }

        public string CVV2 { get; set; }

        public int ExpirationDateMonth { get; set; }

        public int ExpirationDateYear { get; set; }

        public string PostalCode { get; set; }

        public bool IsDefault { get; set; }

        public bool IsActive { get; set; }
    }

    public class PaymentOptionType
    {
        public long PaymentOptionTypeId { get; set; }

        public string Name { get; set; }
    }

    public class PaymentAuthorization
    {
        public bool IsAuthorized { get; set; }

        public string AuthorizationCode { get; set; }

        public decimal? Amount { get; set; }
    }
}
