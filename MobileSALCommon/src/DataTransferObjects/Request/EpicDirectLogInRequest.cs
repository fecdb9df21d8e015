/*
 * Internal login payload sent with the JSON keys code and platform; AuthorizationCode goes out
 * under code.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    class EpicDirectLogInRequest
    {
        [Newtonsoft.Json.JsonProperty("code")]
        public string AuthorizationCode { get; set; }

        [Newtonsoft.Json.JsonProperty("platform")]
        public string Platform { get; set; }
    }
}
