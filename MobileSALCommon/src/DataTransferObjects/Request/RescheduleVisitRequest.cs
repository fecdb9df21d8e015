/*
 * Adds a force flag, false unless set, to the inherited visit id.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class RescheduleVisitRequest : GenericVisitRequest
    {
        public bool ForceReschedule { get; set; }
    }
}
