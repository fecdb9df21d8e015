/*
 * Groups the device's notification type, app version, model, OS version and notification token
 * into one request object, as five settable strings with no validation attributes.
 */
using System.ComponentModel.DataAnnotations;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class ParticipantEnterExamRoomRequest
    {
        public string NotificationDeviceType { get; set; }
        public string VisitDeviceAppVersion { get; set; }
        public string VisitDeviceModel { get; set; }
        public string VisitDeviceOSVersion { get; set; }
        public string NotificationToken { get; set; }
    }
}
