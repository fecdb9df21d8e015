using System;
using System.Collections.Generic;
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    /// <summary>
    /// Registration options response.
    /// </summary>
    [Serializable]
    public class RegistrationOptionsResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the accounts.
        /// </summary>
        /// <value>The accounts.</value>
        [JsonProperty("accounts")]
        public List<RegistrationAccount> Accounts { get; set; }

        /// <summary>
        /// Gets or sets the care authorization.
        /// </summary>
        /// <value>The care authorization.</value>
        [JsonProperty("careAuthorization")]
        public RegistrationCareAuthorization CareAuthorization { get; set; }

        /// <summary>
        /// Gets or sets the genders.
        /// </summary>
        /// <value>The genders.</value>
        [JsonProperty("genders")]
        public List<RegistrationGender> Genders { get; set; }

        /// <summary>
        /// Gets or sets the languages.
        /// </summary>
        /// <value>The languages.</value>
        [JsonProperty("languages")]
        public List<RegistrationLanguage> Languages { get; set; }

        /// <summary>
        /// Gets or sets the configurable fields.
        /// </summary>
        /// <value>The configurable fields.</value>
        [JsonProperty("configurableFields")]
        public List<RegistrationConfigurableField> ConfigurableFields { get; set; }

        /// <summary>
        /// Gets or sets the relationships.
        /// </summary>
        /// <value>The relationships.</value>
        [JsonProperty("relationships")]
        public List<RegistrationRelationship> Relationships { get; set; }

        [JsonProperty("settings")]
        public RegistrationSetting Settings { get; set; }

        [JsonProperty("registration")]
        public RegistrationEligibility Eligibility { get; set; }
    }
}
