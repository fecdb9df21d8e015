/*
 * Carries the fields for registering a new user: consent flags, identity, plan and employer ids,
 * the primary member's details, credentials and device data.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class AddUserRequest
    {
        public bool AgreeToTermsOfUse { get; set; }

        public bool AgreeToHipaa { get; set; }

        public string CrmAccountId { get; set; }

        public string CrmClassId { get; set; }

        public string CRMContactId { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime DateOfBirth { get; set; }

        /// <summary>
        /// EmployerId and PlanId are plain longs, so unset values arrive as 0.
        /// </summary>
        public long EmployerId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public long PlanId { get; set; }

        public string Relation { get; set; }

        public long RelationshipTypeId { get; set; }

        public string PrimaryFirstName { get; set; }

        public string PrimaryLastName { get; set; }

        /// <summary>
        /// Nullable, unlike DateOfBirth, so the primary member's birth date can be left out.
        /// </summary>
        public System.DateTime? PrimaryDateOfBirth { get; set; }

        public string PrimaryCRMContactId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string ConfirmPassword { get; set; }

        public string EmailAddress { get; set; }

        public string DeviceType { get; set; }

        public string OsVersion { get; set; }

        public string AppVersion { get; set; }
    }
}
