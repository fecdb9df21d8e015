using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
	public class BillingAuthorizationRequest
    {
        public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Address1 { get; set; }
		public string City { get; set; }
		public string PostalCode { get; set; }
		public string StateAbbreviation { get; set; }
		public string CardNumber { get; set; }
		public int ExpirationDateMonth { get; set; }
		public int ExpirationDateYear { get; set; }
		public string CVV2 { get; set; }
		public string PatientVisitIdEncrypted { get; set; }
		public decimal? Amount { get; set; }
		/// <summary>
		/// Gets or sets the notification type.
		/// </summary>
		/// <value>
		/// The notification type.
		/// </value>
		public string NotificationDeviceType { get; set; }
		/// <summary>
		/// Gets or sets the notification token.
		/// </summary>
		/// <value>
		/// The notification token.
		/// </value>
		public string NotificationToken { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to save payment type on completion.
        /// </summary>
        /// <value>
        /// The save payment option.
        /// </value>
        public bool SavePaymentOption { get; set; }
        public string VideoPlatformVersion { get; set; }
        public string ApplePayDataDescriptor { get; set; }
        public string ApplePayDataValue { get; set; }

        public bool EnterWaitingRoom { get; set; }

        public string VisitAppVersion { get; set; }
        public string VisitDeviceModel { get; set; }
        public string VisitDeviceOSVersion { get; set; }
    }
}
