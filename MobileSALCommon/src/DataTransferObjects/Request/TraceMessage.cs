/*
 * Holds the message text for LogEventRequest's TraceMessage slot.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class TraceMessage
    {
        public string Message { get; set; }
    }
}
