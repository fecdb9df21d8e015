/*
 * Extends AddPaymentOptionRequest with the saved option's id, an active flag and an encrypted card
 * number.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdatePaymentOptionRequest : AddPaymentOptionRequest
    {
        public long UserPaymentOptionId { get; set; }
        public bool IsActive { get; set; }
        public string CardNumberEncrypted { get; set; }
    }
}
