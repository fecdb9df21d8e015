/*
 * Carries an optional state id; null leaves the state unspecified.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class GetDoctorOnCallRequest
    {
        public long? StateId { get; set; }
    }
}
