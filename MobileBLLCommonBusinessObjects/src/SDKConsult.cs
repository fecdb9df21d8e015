/*
 * Holds one consult record that Json.NET reads from the SDK's consults JSON array, with property
 * names mapped onto the JSON keys.
 */
using System;
using Newtonsoft.Json;

namespace Mobile.BLL.Common.BusinessObjects
{
    internal class SDKConsult
    {
        public string consult_type { get; set; }

        public string status { get; set; }
        public int consult_id { get; set; }

        public string communication_method { get; set; }

        public DateTime requested_date { get; set; }

        public Boolean is_on_demand { get; set; }

        /// <summary>
        /// Both status flags compare exactly and case-sensitively, and both throw when status is
        /// null.
        /// </summary>
        public Boolean IsStatusLocked
        {
            get
            {
                return status.Equals("Locked");
            }
        }

        public Boolean IsStatusRequested
        {
            get
            {
                return status.Equals("Requested");
            }
        }
    }
}
