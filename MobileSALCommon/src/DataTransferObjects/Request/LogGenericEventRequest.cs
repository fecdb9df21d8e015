/*
 * Holds one generic log event as four strings, each null unless set.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class LogGenericEventRequest
    {
        public string Application { get; set; }
        public string Severity { get; set; }
        public string Message { get; set; }
        public string Content { get; set; }
    }
}
