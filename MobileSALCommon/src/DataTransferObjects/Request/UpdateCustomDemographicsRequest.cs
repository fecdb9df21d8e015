/*
 * Wraps a list of DemographicAnswer items to save.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{ 
    public class UpdateCustomDemographicsRequest
    {
        public List<DemographicAnswer> Answers { get; set; }
    }
}
