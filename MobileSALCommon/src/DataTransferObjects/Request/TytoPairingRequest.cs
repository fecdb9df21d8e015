/*
 * Pairing data: a station id, a patient id, and a network SSID with its password.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class TytoPairingRequest
    {
        public string StationId { get; set; }

        public string PatientId { get; set; }

        public string Ssid { get; set; }

        public string SsidPassword { get; set; }
    }
}
