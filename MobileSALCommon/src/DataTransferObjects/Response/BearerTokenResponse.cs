/*
 * Maps a token payload onto ServiceResponse; each property is bound by JsonProperty to a
 * snake_case or dot-prefixed key such as access_token or .issued, so renaming a C# property leaves
 * the wire format unchanged.
 */
using Mobile.DOL.Common;
using Newtonsoft.Json;
using System;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class BearerTokenResponse : ServiceResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// Whole-number lifetime that stays zero when the key is absent.
        /// </summary>
        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonProperty("audience")]
        public string Audience { get; set; }

        [JsonProperty(".issued")]
        public DateTime Issued { get; set; }

        [JsonProperty(".expires")]
        public DateTime Expires { get; set; }
    }
}
