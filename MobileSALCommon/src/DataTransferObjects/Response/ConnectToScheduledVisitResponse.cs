/*
 * Extends ServiceResponse with a visit fee, named ConnectToScheduleVisit, and provider licensed
 * states.
 */
using System.Collections.Generic;

using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class ConnectToScheduledVisitResponse : ServiceResponse
    {
        public VisitFee ConnectToScheduleVisit { get; set; }
        public List<State> ProviderLicensedStates { get; set; }
    }
}
