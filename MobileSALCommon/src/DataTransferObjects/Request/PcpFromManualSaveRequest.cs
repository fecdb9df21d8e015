/*
 * Carries a manually entered physician for a patient, plus a flag saying whether the patient has
 * one.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class PcpFromManualSaveRequest
    {
        public string PatientIdEncrypted { get; set; }

        public bool HasPrimaryPhysician { get; set; }

        public PrimaryCarePhysician Physician { get; set; }
    }
}
