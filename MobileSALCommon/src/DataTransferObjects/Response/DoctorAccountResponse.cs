/*
 * Bundles a login, doctor, current schedule and doctor login settings onto ServiceResponse; each
 * starts null.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class DoctorAccountResponse : ServiceResponse
    {
        public Login Login { get; set; }
        public Doctor Doctor { get; set; }
        public Schedule CurrentSchedule { get; set; }
        public DoctorLoginSettings Settings { get; set; }
    }
}
