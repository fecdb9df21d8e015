/*
 * Extends ServiceResponse with a list of password requirements, a list of account security
 * questions and one account creation settings object.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetAccountCreationOptionsResponse : ServiceResponse
    {
        public List<PasswordRequirements> PasswordRequirements { get; set; }
        public List<CreateAccountSecurityQuestion> SecurityQuestions { get; set; }
        public CreateAccountSettings Settings { get; set; }
    }
}
