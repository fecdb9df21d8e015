/*
 * Carries a message, reason code and title as three plain strings on ServiceResponse.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class VerifyScheduledVisitConnectionStatusResponse : ServiceResponse
    {
        public string Message { get; set; }
        public string ReasonCode { get; set; }
        public string Title { get; set; }
    }
}
