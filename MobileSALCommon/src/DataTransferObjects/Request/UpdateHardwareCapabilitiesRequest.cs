/*
 * Updates the inherited visit with microphone, speaker and video flags, each false unless set, and
 * a video platform version.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdateHardwareCapabilitiesRequest: GenericVisitRequest
    {
        public bool IsMicrophoneCapable { get; set; }

        public bool IsSpeakerCapable { get; set; }

        public bool IsVideoCapable { get; set; }

        public string VideoPlatformVersion { get; set; }
    }
}
