/*
 * Sends a batch of video events under one invitation token. Each message carries its own logging
 * token, event name, error flag, detail, status code and timestamp.
 */
using System;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class LogVideoEventRequest
    {
        public String InvitationToken;
        public VideoEventMessage[] Messages;
    }


    public class VideoEventMessage
    {
        public String ConferenceLoggingToken { get; set; }
        public String Event { get; set; }
        public bool IsError { get; set; }
        public String Detail { get; set; }
        public String StatusCode { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
