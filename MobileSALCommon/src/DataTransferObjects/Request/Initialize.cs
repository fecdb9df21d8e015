/*
 * Payload for LogEventRequest's Initialize entry: a provider name and a message.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class Initialize
    {
        public string Provider { get; set; }

        public string Message { get; set; }
    }
}
