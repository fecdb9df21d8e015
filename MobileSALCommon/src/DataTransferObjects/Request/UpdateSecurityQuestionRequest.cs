/*
 * Wraps the list of UserSecurityQuestion items to save for the user.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdateSecurityQuestionRequest
    {
        public List<UserSecurityQuestion> UserSecurityQuestions { get; set; }
    }
}
