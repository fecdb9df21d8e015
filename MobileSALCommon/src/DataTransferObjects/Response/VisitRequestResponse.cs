/*
 * Pairs a list of service lines with a visit id string on ServiceResponse.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class VisitRequestResponse : ServiceResponse
    {
        public List<ServiceLine> ServiceLines { get; set; }

        public string VisitId { get; set; }
    }
}
