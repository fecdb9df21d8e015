/*
 * Extends ServiceResponse with a list of retail insurance records and the label strings that go
 * with them; every property is tied by JsonProperty to a camelCase key, and several C# names
 * differ from their keys, such as RetailInsuranceInfo read from insurances and SubscriberDOBLabel
 * from subscriberDateOfBirthLabel.
 */
using System.Collections.Generic;
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    /// <summary>
    /// Get or Send Insurance Information
    /// </summary>
    public class GetInsuranceInfoResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "insurances")]
        public List<RetailInsuranceInfo> RetailInsuranceInfo { get; set; }
        [JsonProperty(PropertyName = "subscriberIdLabel")]
        public string SubscriberIdLabel { get; set; }
        [JsonProperty(PropertyName = "insuranceNameLabel")]
        public string InsuranceNameLabel { get; set; }
        [JsonProperty(PropertyName = "subscriberDateOfBirthLabel")]
        public string SubscriberDOBLabel { get; set; }
        [JsonProperty(PropertyName = "subscriberFirstNameLabel")]
        public string SubscriberFirstNameLabel { get; set; }
        [JsonProperty(PropertyName = "subscriberLastNameLabel")]
        public string SubscriberLastNameLabel { get; set; }
        /// <summary>
        /// Unlike its neighbours this is a boolean default rather than a label, and it stays false
        /// when the key is missing.
        /// </summary>
        [JsonProperty(PropertyName = "insuranceSaveForFutureVisitsDefaultValue")]
        public bool InsuranceSaveForFutureVisitsDefaultValue { get; set; }
        [JsonProperty(PropertyName = "subscriberGroupNumberLabel")]
        public string SubscriberGroupNumberLabel { get; set; }
        [JsonProperty(PropertyName = "insuranceRelationshipToSubscriberLabel")]
        public string InsuranceRelationshipToSubscriberLabel { get; set; }

    }
}
