/*
 * Registration data: the add-a-patient options and request (v1/registrations), the start of a
 * registration, eligibility checks and the new user they yield (v3/users/verifyeligibility, v3/patients).
 */
using System;
using System.Collections.Generic;

namespace Mobile.DOL.Common
{
    public class CreateRegistration
    {
        public CreateRegistrationDemographics Demographics { get; set; }

        public string RelationshipId { get; set; }

        public CreateRegistrationEligibility Eligibility { get; set; }

        public bool CareAuthorizationAccepted { get; set; }
    }

    public class CreateRegistrationDemographics
    {
        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public DateTime DateOfBirth { get; set; }

        public string Gender { get; set; }

        public string EmailAddress { get; set; }

        public string PhoneNumber { get; set; }

        public string ZipCode { get; set; }

        public string LanguageId { get; set; }
    }

    public class CreateRegistrationEligibility
    {
        public string Code { get; set; }

        public string AccountId { get; set; }

        public string AccountCode { get; set; }

        public string SubscriberId { get; set; }

        public string GroupNumber { get; set; }

        public string InsuranceName { get; set; }

        public string UniqueCode { get; set; }
    }

    public class RegistrationAccount
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public bool IsSubscriberIdRequired { get; set; }
    }

    public class RegistrationCareAuthorization
    {
        public string Title { get; set; }

        public string Text { get; set; }
    }

    public class RegistrationGender
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class RegistrationLanguage
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    public class RegistrationConfigurableField
    {
        public string Code { get; set; }

        public string Label { get; set; }

        public bool IsRequired { get; set; }

        public List<ValidationExpression> Requirements { get; set; }
    }

    public class ValidationExpression
    {
        public string Expression { get; set; }

        public string Message { get; set; }
    }

    public class RegistrationRelationship
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class RegistrationSetting
    {
        public int MinimumAge { get; set; }
    }

    public class RegistrationEligibility
    {
        public List<RegistrationEligibilityType> Types { get; set; }
    }

    public class RegistrationEligibilityType
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class RegistrationStart
    {
        public string CrmContactId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string EmailAddress { get; set; }

        public string HipaaUrl { get; set; }

        public string TermsAndConditionsUrl { get; set; }
    }

    public class PatientRegistration
    {
    }

    public enum EligibilityStatus
    {
    }

    public class EligibilityAccount
    {
        public Guid EmployerAccountId { get; set; }

        public string Name { get; set; }

        public bool IsSubscriberIdRequired { get; set; }
    }

    public class EligibilityInformation
    {
        public DateTime DateOfBirth { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public Guid? EmployerAccountId { get; set; }

        public string SubscriberId { get; set; }

        public string RegistrationCode { get; set; }

        public long RelationshipType { get; set; }

        public string PrimaryFirstName { get; set; }

        public string PrimaryMiddleName { get; set; }

        public string PrimaryLastName { get; set; }

        public DateTime? PrimaryDateOfBirth { get; set; }
    }

    public class NewUserEligibility
    {
        public EligibilityInformation EligibilityInformation { get; set; }

        public string EligibilityVerifiedToken { get; set; }

        public string EmailAddress { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool AgreeToHipaa { get; set; }

        public bool AgreeToTermsOfUse { get; set; }

        public string DeviceType { get; set; }

        public string OsVersion { get; set; }

        public string ApplicationVersion { get; set; }
    }
}
