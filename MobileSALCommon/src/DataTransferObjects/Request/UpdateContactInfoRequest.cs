/*
 * Updates a patient's contact and profile data: address, email, gender, hearing flag, language,
 * home and mobile phones, state, zip code, stated height and weight, and a sync origin.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdateContactInfoRequest
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        /// <summary>
        /// Nullable ids can go out as null, unlike the plain bool IsHearingImpaired, which defaults
        /// to false.
        /// </summary>
        public long? AddressId { get; set; }

        public string City { get; set; }

        public string EmailAddress { get; set; }

        public string Gender { get; set; }

        public bool IsHearingImpaired { get; set; }

        public long? PatientLanguageId { get; set; }

        public string HomePhone { get; set; }

        public long? HomePhoneId { get; set; }

        public string MobilePhone { get; set; }

        public long? MobilePhoneId { get; set; }

        public string PatientIdEncrypted { get; set; }

        public string State { get; set; }

        public string UserIdEncrypted { get; set; }

        public string ZipCode { get; set; }

        public int? StatedHeight { get; set; }

        public int? StatedWeight { get; set; }

        public string PatientSyncOrigin { get; set; }
    }
}
