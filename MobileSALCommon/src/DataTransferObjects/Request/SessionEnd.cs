/*
 * Session end log entry with a session id, a numeric user id and a message.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class SessionEnd
    {
        public string SessionId { get; set; }

        public long UserId { get; set; }

        public string Message { get; set; }
    }
}
