/*
 * Session start log entry, with the same shape as SessionEnd.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class SessionStart
    {
        public string SessionId { get; set; }

        public long UserId { get; set; }

        public string Message { get; set; }
    }
}
