/*
 * Sends a single primary physician id under the JSON key primaryPhysicianId.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class PcpFromSearchSaveRequest
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "primaryPhysicianId")]
        public string PrimaryPhysicianId { get; set; }
    }
}
