/*
 * Internal login payload that sends its Iss property under the authority_url key, alongside
 * launch_token.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    class EpicThirdPartyLogInRequest
    {
        [Newtonsoft.Json.JsonProperty("authority_url")]
        public string Iss { get; set; }

        [Newtonsoft.Json.JsonProperty("launch_token")]
        public string LaunchToken { get; set; }
    }
}
