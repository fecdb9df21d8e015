/*
 * Holds one patient insurance record on ServiceResponse and is marked Serializable; every property
 * except isRTE is bound by JsonProperty to a camelCase key, while isRTE keeps its own name and the
 * IsAddRow field is kept out of JSON.
 */
using Mobile.DOL.Common;
using Newtonsoft.Json;
using System;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    /// <summary>
    /// Update Insruance
    /// </summary>
    [Serializable]
    public class UpdatePatientRetailInsuranceResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "patientInsuranceId")]
        public string PatientInsuranceId { get; set; }                          // Patients record id
        [JsonProperty(PropertyName = "insuranceId")]
        public string InsuranceId { get; set; }                                 // Insurnace Id
        [JsonProperty(PropertyName = "insuranceName")]
        public string InsuranceName { get; set; }
        [JsonProperty(PropertyName = "subscriberId")]
        public string SubscriberId { get; set; }                                // SubscriberId
        [JsonProperty(PropertyName = "subscriberFirstName")]
        public string SubscriberFirstName { get; set; }                         // FistName for subscriber
        [JsonProperty(PropertyName = "subscriberLastName")]
        public string SubscriberLastName { get; set; }                          // LastNAme for subscriber
        /// <summary>
        /// Nullable, so a missing or null date of birth stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "subscriberDateOfBirth")]
        public DateTime? SubscriberDob { get; set; }                            // Dob for subscriber
        [JsonProperty(PropertyName = "alternateInsuranceName")]
        public string AlternateInsuranceName { get; set; }                      // AlternateInsuranceName 
        [JsonProperty(PropertyName = "subscriberGroupNumber")]
        public string SubscriberGroupNumber { get; set; }
        [JsonProperty(PropertyName = "isMissingRequiredInformation")]
        public bool IsMissingRequiredInformation { get; set; }
        /// <summary>
        /// Exists only in memory, since JsonIgnore keeps this public field out of both
        /// serialization and deserialization.
        /// </summary>
        [JsonIgnore]
        public bool IsAddRow;
        /// <summary>
        /// The C# name ends in Id but the key is relationshipToSubscriber, so the value is whatever
        /// string the payload sends under that key.
        /// </summary>
        [JsonProperty(PropertyName = "relationshipToSubscriber")]
        public string RelationshipToSubscriberId { get; set; }
        public bool isRTE { get; set; }
    }
}
