/*
 * Carries a nullable decimal copay, null when absent, with service line and visit ids as strings.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class ServiceLineWithRteResponse : ServiceResponse
    {
        public decimal? Copay { get; set; }

        public string ServiceLineId { get; set; }

        public string VisitId { get; set; }
    }
}
