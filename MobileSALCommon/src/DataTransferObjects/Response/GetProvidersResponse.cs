/*
 * Adds a list of Provider objects to ServiceResponse, null until set.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetProvidersResponse : ServiceResponse
    {
        public List<Provider> Providers { get; set; }
    }
}
