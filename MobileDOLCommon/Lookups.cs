/*
 * Lookup lists the backend serves: states, patient languages, relationship types and
 * medical specialties, plus the geocoded position of an address.
 */
namespace Mobile.DOL.Common
{
    public class State
    {
        public int StateId { get; set; }

        public string Name { get; set; }

        public string Abbreviation { get; set; }
    }

    public class Language
    {
        public long PatientLanguageId { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }
    }

    public class Relationship
    {
        public long RelationshipTypeId { get; set; }

        public string Name { get; set; }
    }

    public class MedicalSpecialty
    {
        public long MedicalSpecialtyId { get; set; }

        public string Name { get; set; }
    }

    public class GeoLocation
    {
        public float Latitude { get; set; }

        public float Longitude { get; set; }
    }
}
