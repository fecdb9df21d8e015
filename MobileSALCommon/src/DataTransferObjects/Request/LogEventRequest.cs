/*
 * Bundles one visit's logging data: slots for initialize, session start, session end, trace error
 * and trace message entries, plus conference logging and invitation tokens.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class LogEventRequest
    {
        public string PatientVisitIdEncrypted { get; set; }
        public Initialize Initialize { get; set; }
        public SessionStart SessionStart { get; set; }
        public SessionEnd SessionEnd { get; set; }
        public TraceError TraceError { get; set; }
        public TraceMessage TraceMessage { get; set; }
        public string ConferenceLoggingToken { get; set; }
        public string InvitationToken { get; set; }
    }
}
