/*
 * Adds a list of SecurityQuestion objects to ServiceResponse, null until the payload sets it.
 */
using System.Collections.Generic;

using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class PatientSecurityQuestionsResponse : ServiceResponse
    {
        public List<SecurityQuestion> SecurityQuestions { get; set; }
    }
}
