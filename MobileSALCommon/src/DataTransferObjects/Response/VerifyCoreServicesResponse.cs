using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class VerifyCoreServicesResponse : ServiceResponse
    {
        /// <summary>
        /// Gets or sets the dorvora core services.
        /// </summary>
        /// <value>
        /// The dorvora core services.
        /// </value>
        public DorvoraCoreServices DorvoraCoreServices { get; set; }
    }
}
