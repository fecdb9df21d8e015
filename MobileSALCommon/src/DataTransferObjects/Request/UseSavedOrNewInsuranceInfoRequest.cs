/*
 * Carries a patientInsuranceId along with insurance and subscriber details and card images, plus a
 * nullable save flag. Every property has a fixed camelCase JSON key from its Newtonsoft.Json
 * attribute.
 */
using System;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UseSavedOrNewInsuranceInfoRequest
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "patientInsuranceId")]
        public string PatientInsuranceId { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "insuranceId")]
        public string InsuranceId { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "subscriberId")]
        public string SubscriberId { get; set; }

        /// <summary>
        /// Serialized as save. Because it is nullable, it can be sent as null, which is distinct
        /// from an explicit false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "save")]
        public bool? SaveInsurance { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "subscriberFirstName")]
        public string SubscriberFirstName { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "subscriberLastName")]
        public string SubscriberLastName { get; set; }

        /// <summary>
        /// Nullable, so a missing date goes out as null rather than DateTime.MinValue.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subscriberDateOfBirth")]
        public DateTime? SubscriberDateOfBirth { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "alternateInsuranceName")]
        public string AlternateInsuranceName { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "subscriberGroupNumber")]
        public string SubscriberGroupNumber { get; set; }

        /// <summary>
        /// Sent as relationshipToSubscriber, without the Id suffix of the property name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "relationshipToSubscriber")]
        public string RelationshipToSubscriberId { get; set; }

        /// <summary>
        /// Both card image fields are strings, not byte arrays like
        /// UploadPatientVisitImageRequest.Image.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "insuranceCardImageDataFront")]
        public string InsuranceCardImageDataFront { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "insuranceCardImageDataBack")]
        public string InsuranceCardImageDataBack { get; set; }
    }
}
