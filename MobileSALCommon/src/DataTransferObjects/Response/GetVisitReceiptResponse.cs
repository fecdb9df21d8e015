/*
 * Wraps a single Receipt object onto ServiceResponse, null until set.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetVisitReceiptResponse : ServiceResponse
    {
        public Receipt Receipt { get; set; }
    }
}
