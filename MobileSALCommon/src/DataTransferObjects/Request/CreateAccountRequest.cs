/*
 * Holds the fields of an account-creation request as plain properties with no checks.
 * SecurityQuestionAnswers has no initializer and starts null, so code adding answers must assign a
 * list first. The token and scheduled-visit fields are optional strings that may stay null.
 */
using System;
using System.Collections.Generic;
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class CreateAccountRequest
    {
        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public DateTime DateOfBirth { get; set; }

        public string EmailAddress { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public List<CreateAccountSecurityQuestion> SecurityQuestionAnswers { get; set; }

        public string InvitationToken { get; set; }

        public string ScheduledVisitToken { get; set; }

        public string ScheduledVisitId { get; set; }
    }
}
