/*
 * Adds one Doctor object, null until set, to ServiceResponse.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetDoctorOnCallResponse : ServiceResponse
    {
        public Doctor DoctorOnCall { get; set; }
    }
}
