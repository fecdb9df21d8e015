/*
 * Carries card details or a payment nonce for confirming a visit request, along with app and
 * device data. It inherits ServiceResponse's members and is marked Serializable for .NET runtime
 * serialization.
 */
using Mobile.DOL.Common;
using System;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    [Serializable()]
    public class ConfirmVisitRequestRequest : ServiceResponse
    {
        public string ApplePayNonce { get; set; }
        public string AppVersion { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// The nullable fields here let unset values go out as null rather than 0.
        /// </summary>
        public decimal? Copay { get; set; }
        public string CVV2 { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceOsVersion { get; set; }
        public int? ExpirationMonth { get; set; }
        public int? ExpirationYear { get; set; }
        public string NameOnCard { get; set; }
        public int? PaymentOptionId { get; set; }
        public Boolean SavePaymentOption { get; set; }
        public string ZipCode { get; set; }
    }
}
