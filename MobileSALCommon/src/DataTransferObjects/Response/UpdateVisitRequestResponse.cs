/*
 * Wraps one UpdateVisitRequest object, exposed through the property GetUpdateVisitRequestResponse.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class UpdateVisitRequestResponse : ServiceResponse
    {
        public UpdateVisitRequest GetUpdateVisitRequestResponse{ get; set; }
    }
}
