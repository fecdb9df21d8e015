/*
 * Describes a listed but unregistered dependent as plain properties; unlike AddDependentRequest,
 * DateOfBirth is a string and PatientLanguageId is nullable, so no date parsing happens here.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UnregisteredDependent
    {
        public string CrmContactId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string DateOfBirth { get; set; }

        public string Gender { get; set; }

        public long RelationshipTypeId { get; set; }

        public long? PatientLanguageId { get; set; }

        public bool IsHearingImpaired { get; set; }

        public bool CareAuthorizationAccepted { get; set; }
    }
}
