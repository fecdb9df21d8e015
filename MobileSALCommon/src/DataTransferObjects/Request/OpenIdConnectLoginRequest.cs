/*
 * Internal payload that sends an OpenID Connect access token under the access_token key.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    class OpenIdConnectLoginRequest
    {
        [Newtonsoft.Json.JsonProperty("access_token")]
        public string OpenIdConnectAccessToken { get; set; }
    }
}
