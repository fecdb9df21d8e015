/*
 * Pharmacy data: a pharmacy as searched, listed and associated with a patient, the short form
 * of a state's pharmacies, and the pending prescriptions sent for submission or interaction checks.
 */
namespace Mobile.DOL.Common
{
    public class Pharmacy
    {
        public long PharmacyId { get; set; }

        public string NcpdpId { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Phone { get; set; }

        /// <summary>
        /// "Retail" or "MailOrder".
        /// </summary>
        public string Type { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class PharmacyBrief
    {
        public long PharmacyId { get; set; }

        public string Name { get; set; }

        public string City { get; set; }

        public string State { get; set; }
    }

    public class PrescriptionPending
    {
        public string MedicationName { get; set; }

        public string Dosage { get; set; }

        public int Quantity { get; set; }

        public int Refills { get; set; }

        public string Directions { get; set; }
    }

    public class PrescriptionPendingForDdi
    {
        public string MedicationName { get; set; }

        public string Ndc { get; set; }

        public string Dosage { get; set; }
    }
}
