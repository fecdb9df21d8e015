/*
 * Holds one message entry that Json.NET reads from the SDK's messages JSON array.
 * ParseMessagesAndConsults uses consultation_id, message_id, viewed, latest_message and
 * latest_message_sender.
 */
using System;
using Newtonsoft.Json;

namespace Mobile.BLL.Common.BusinessObjects
{
    internal class SDKMessage
    {
        public int consultation_id { get; set; }
        public bool is_primary { get; set; }
        public string latest_message { get; set; }
        public string latest_message_sender { get; set; }
        public string member_first_nm { get; set; }
        public long message_id { get; set; }
        public string subject { get; set; }
        public long thread_count { get; set; }
        public string thread_title { get; set; }
        public string topic_type { get; set; }
        public DateTime updated_at { get; set; }
        public bool viewed { get; set; }
    }
}
