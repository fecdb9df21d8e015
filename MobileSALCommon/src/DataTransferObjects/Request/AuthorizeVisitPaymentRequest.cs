/*
 * Carries a payment authorization for a visit: the saved payment option, the amount, whether to
 * enter the waiting room, and notification and device details.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class AuthorizeVisitPaymentRequest
    {
        /// <summary>
        /// A plain long, so an unset option arrives as 0.
        /// </summary>
        public long UserPaymentOptionId { get; set; }

        public string PatientVisitIdEncrypted { get; set; }

        public float Amount { get; set; }

        public bool EnterWaitingRoom { get; set; }

        public string NotificationDeviceType { get; set; }

        public string NotificationToken { get; set; }

        public string VideoPlatformVersion { get; set; }

        public string VisitAppVersion { get; set; }

        public string VisitDeviceModel { get; set; }

        public string VisitDeviceOSVersion { get; set; }
    }
}
