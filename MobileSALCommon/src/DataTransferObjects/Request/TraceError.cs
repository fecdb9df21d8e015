/*
 * Holds the message text for LogEventRequest's TraceError slot.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class TraceError
    {
        public string Message { get; set; }
    }
}
