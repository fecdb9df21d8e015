/*
 * Lookup lists the backend serves: states, patient languages, relationship types and
 * medical specialties, plus the geocoded position of an address.
 */
namespace Mobile.DOL.Common
{
    public class State
    {
        public string Abbreviation { get; set; }
    }

    public class Language
    {
        public string Code { get; set; }
    }

    public class Relationship
    {
        public long RelationshipTypeId { get; set; }

        public string Name { get; set; }
    }

    public class MedicalSpecialty
    {
        public string Name { get; set; }
    }

    public class GeoLocation
    {
        public float Latitude { get; set; }

        public float Longitude { get; set; }
    }
}
