/*
 * Wraps a single PatientSettings object onto ServiceResponse, null until set.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetPatientSettingsResponse : ServiceResponse
    {
        public PatientSettings PatientSettings { get; set; }
    }
}
