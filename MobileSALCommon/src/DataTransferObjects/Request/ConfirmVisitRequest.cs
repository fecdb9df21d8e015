/*
 * Extends the inherited visit id with notification routing, the video platform version and flags
 * for video, microphone and speaker capability, each false unless set.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class ConfirmVisitRequest : GenericVisitRequest
    {
        public string NotificationDeviceType { get; set; }

        public string NotificationToken { get; set; }

        public string VideoPlatformVersion { get; set; }

        public bool IsDeviceVideoCapable { get; set; }

        public bool IsDeviceMicrophoneCapable { get; set; }

        public bool IsDeviceSpeakerCapable { get; set; }
    }
}
