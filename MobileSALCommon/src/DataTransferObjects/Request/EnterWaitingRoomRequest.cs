namespace Mobile.SAL.Common.DataTransferObjects.Request
{
	public class EnterWaitingRoomRequest
    {
        public string StationId { get; set; }

        public string PatientVisitIdEncrypted { get; set; }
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

        public string VideoPlatformVersion { get; set; }

        public bool IsDeviceVideoCapable { get; set; }

        public bool IsDeviceMicrophoneCapable { get; set; }

        public bool IsDeviceSpeakerCapable { get; set; }

        public string VisitAppVersion { get; set; }
        public string VisitDeviceModel { get; set; }
        public string VisitDeviceOSVersion { get; set; }
    }
}
