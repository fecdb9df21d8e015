using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class AppVersionResponse : ServiceResponse
    {
        /// <summary>
        /// Get or sets Version
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Get or sets AppUrl
        /// </summary>
        public string AppUrl { get; set; }

        /// <summary>
        /// Get or sets GoogleAnalyticsId
        /// </summary>
        public string GoogleAnalyticsId { get; set; }

        public string MinimumSupportedVersion { get; set; }

        public List<IdentityProvider> IdentityProviders { get; set; }

        public string ClientPhoneSupport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to prevent password login. Default is false.
        /// </summary>
        public bool? ForceSsoLogin { get; set; }
    }
}
