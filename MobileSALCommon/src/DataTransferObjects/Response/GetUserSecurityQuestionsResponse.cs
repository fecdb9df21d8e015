/*
 * Carries two lists, one of UserSecurityQuestion and one of SecurityQuestion, kept as separate
 * types on ServiceResponse.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetUserSecurityQuestionsResponse : ServiceResponse
    {
        public List<UserSecurityQuestion> UserSecurityQuestions { get; set; }
        public List<SecurityQuestion> SecurityQuestions { get; set; }
    }
}
