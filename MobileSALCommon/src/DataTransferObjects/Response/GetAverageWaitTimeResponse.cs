/*
 * Wraps a single AverageWaitTime object onto ServiceResponse, null until set.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetAverageWaitTimeResponse : ServiceResponse
    {
        public AverageWaitTime AverageWaitTime { get; set; }
    }
}
