/*
 * Carries a pharmacy object and an encrypted patient id string, so one request can link the two.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class AssociatePatientToPharmacyRequest
    {
        public Pharmacy Pharmacy { get; set; }

        public string PatientIdEncrypted { get; set; }
    }
}
