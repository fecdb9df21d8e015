/*
 * Carries a grant type and refresh token pair.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class RefreshTokenRequest
    {
        /// <summary>
        /// Json.NET uses these attribute names, so renaming the properties keeps the JSON keys
        /// grantType and refreshToken.
        /// </summary>
        [JsonProperty("grantType")]
        public string GrantType { get; set; }
        [JsonProperty("refreshToken")]
        public string RefreshToken { get; set; }
    }
}
