/*
 * Search criteria for pharmacies by name, address parts, phone or NcpdpID, with a flag asking for
 * the address to be geocoded.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class PharmacySearchRequest
    {
        public string City { get; set; }

        public string NcpdpID { get; set; }

        public string PharmacyName { get; set; }

        public string PostalCode { get; set; }

        public string PhoneNumber { get; set; }

        public string State { get; set; }

        public string StreetName { get; set; }

        public bool GeoCodeAddress { get; set; }
    }
}
