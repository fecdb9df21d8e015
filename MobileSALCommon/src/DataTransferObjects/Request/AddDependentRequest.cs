/*
 * Holds the fields of an add-dependent request as plain settable properties with no validation;
 * DateOfBirth, EmployerAccountId and the numeric ids are non-nullable, so unset ones read as type
 * defaults.
 */
using System;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class AddDependentRequest
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public long RelationshipTypeId { get; set; }

        public string Gender { get; set; }

        public DateTime DateOfBirth { get; set; }

        public Guid EmployerAccountId { get; set; }

        public string SubscriberId { get; set; }

        public long PatientLanguageId { get; set; }

        public bool IsHearingImpaired { get; set; }
    }
}
