/*
 * Sends a patient's medications, allergies, conditions and social history. SocialHistory binds to
 * this namespace's own class, which C# finds before types imported by using.
 */
using System.Collections.Generic;
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class PatientDetailsUpdateRequest
    {
        public string PatientIdEncrypted { get; set; }

        public List<Medication> PatientMedications { get; set; }

        public List<Allergy> PatientAllergies { get; set; }

        public List<MedicalCondition> PatientMedicalConditions { get; set; }

        public SocialHistory SocialHistory { get; set; }
    }
}
