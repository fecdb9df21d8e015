/*
 * Extends ServiceResponse with an email-invite flag, relationship type names as plain strings,
 * patient registration data and plan information.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class AddUserResponse : ServiceResponse
    {
        public bool IsEmailInvite { get; set; }
        public List<string> RelationshipTypes { get; set; }
        public PatientRegistration PatientRegistration { get; set; }
        public PlanInfo PlanInfo { get; set; }
    }
}
