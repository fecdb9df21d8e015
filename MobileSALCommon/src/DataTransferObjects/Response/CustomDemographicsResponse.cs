/*
 * Carries demographic questions and answers as two separate lists with nothing here linking them.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class CustomDemographicsResponse : ServiceResponse
    {
        public List<DemographicQuestion> Questions { get; set; }

        public List<DemographicAnswer> Answers { get; set; } 
    }
}
