/*
 * The signed-in user's patient details on the backend: here, whether the patient has core services.
 */
using System.Threading.Tasks;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.ServiceAccess;

namespace Mobile.BLL.Common.BusinessObjects
{
    public static class PatientDetails
    {
        public static Task<VerifyCoreServicesResponse> VerifyCoreServices()
        {
            return new PatientDetailService(User.Instance.UserName, User.Instance.Password).VerifyCoreServices();
        }
    }
}
