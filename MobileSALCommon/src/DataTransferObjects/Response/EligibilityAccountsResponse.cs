/*
 * Extends ServiceResponse with eligibility accounts and a subscriber id prompt, read from the JSON
 * keys accounts and subscriberIdPrompt rather than the property names.
 */
using System.Collections.Generic;
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class EligibilityAccountsResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "accounts")]
        public List<EligibilityAccount> EligibilityAccount { get; set; }
        [JsonProperty(PropertyName = "subscriberIdPrompt")]
        public string SubscriberIdPrompt { get; set; }
    }
}
