/*
 * Carries a list of integer visit status codes; the list starts null.
 */
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class GetVisistsRequest
    {
        public List<int> VisitStatuses { get; set; }
    }
}
