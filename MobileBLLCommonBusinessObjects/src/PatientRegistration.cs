/*
 * Holds one patient registration in progress as a lazily created, process-wide instance: the
 * options fetched from the lookup service, the registration data being built, and whether the user
 * is registering themselves. GetRegistrationOptions must run first, because it clears any earlier
 * state and loads the options that GetRelationships, GetSelectedRelationshipId,
 * ShowEligibilityScreen and ValidateOptionalField read. UpdateDemographicData creates the
 * registration data that UpdateEligibilityData, IsAdult and AddPatient then use. Most validators
 * return a localized error message, or null when the input passes. Service failures are logged and
 * returned as unsuccessful responses rather than thrown.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Mobile.Util.Common;
using Mobile.Util.Common.Logging;
using Mobile.Util.Common.Localization;
using Mobile.DOL.Common;
using System.Threading.Tasks;

namespace Mobile.BLL.Common.BusinessObjects
{
    #region Patient Registration



    public class PatientRegistration
    {
        // NEW: replacing ONLY_UNLISTED_NOT_SELF and default(which was previously only showing care authorization).
        public const string ELIGIBILITY_CODE_UNLISTED_DEPENDENT_OF_SELF = "unlisteddependentofself";

        /// <summary>
        /// Relationship code for the user themselves: GetRelationships filters it out, and
        /// GetSelectedRelationshipId looks it up directly when _registeringMyself is true.
        /// </summary>
        public const string RELATIONSHIP_SELF_CODE = "SELF";

        /// <summary>
        /// Codes of configurable fields; ValidateOptionalField finds a field by an exact,
        /// case-sensitive match on its Code.
        /// </summary>
        public const string CONFIG_FIELD_MIDDLE_NAME = "middleName";
        public const string CONFIG_FIELD_PHONE_NUMBER = "phoneNumber";
        public const string CONFIG_FIELD_UNIQUE_CODE = "uniqueCode"; //IDM
        public const string CONFIG_FIELD_ZIP_CODE = "zip";

        /// <summary>
        /// Eligibility type codes that ShowEligibilityScreen switches on, compared
        /// case-sensitively, when exactly one eligibility type is offered.
        /// </summary>
        public const string ELIGIBILITY_CODE_LISTED = "listed";
        public const string ELIGIBILITY_CODE_UNLISTED = "unlisted";
        public const string ELIGIBILITY_CODE_UNLISTED_DEPENDENT = "unlisteddependent";
        public const string ELIGIBILITY_CODE_DEFAULT = "default";



        /// <summary>
        /// Volatile so that a thread taking the unlocked null check in Instance sees a fully
        /// constructed object.
        /// </summary>
        private static volatile PatientRegistration _instance;
        private static readonly object SyncRoot = new Object();
        public static PatientRegistration Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        // Second check inside the lock: two threads can both pass the outer check,
                        // and only the first to enter creates the instance.
                        if (_instance == null)
                            _instance = new PatientRegistration();
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Changes the rules in ValidateDOB, ShowEligibilityScreen and GetSelectedRelationshipId,
        /// so it should be set before those are called.
        /// </summary>
        public bool _registeringMyself { get; set; }
        /// <summary>
        /// Null until GetRegistrationOptions succeeds; members that read it throw
        /// NullReferenceException before then.
        /// </summary>
        public Mobile.SAL.Common.DataTransferObjects.Response.RegistrationOptionsResponse _regOptions { get; private set; }
        public CreateRegistration _regData { get; set; }

        /// <summary>
        /// Resets the flow so a new registration does not inherit the previous one's choices or
        /// options.
        /// </summary>
        private void ClearExistingData()
        {
            _registeringMyself = false;
            _regOptions = null;
            _regData = null;
        }

        /// <summary>
        /// Creates _regData on first use, so this must be called before UpdateEligibilityData,
        /// IsAdult or AddPatient, none of which create it.
        /// </summary>
        public void UpdateDemographicData(CreateRegistrationDemographics demographics, string relationshipId)
        {
            if (this._regData == null)
            {
                this._regData = new CreateRegistration();
            }

            this._regData.Demographics = demographics;
            this._regData.RelationshipId = relationshipId;
        }

        public void UpdateEligibilityData(CreateRegistrationEligibility eligibility, bool careAuthorized)
        {

            // Throws NullReferenceException if _regData has not yet been created by
            // UpdateDemographicData, or was cleared by a later GetRegistrationOptions.
            this._regData.Eligibility = eligibility;
            this._regData.CareAuthorizationAccepted = careAuthorized;
        }

        public async Task<Mobile.SAL.Common.DataTransferObjects.Response.RegistrationOptionsResponse> GetRegistrationOptions()
        {
            try
            {
                // State is cleared before the service call, so if the call fails, _regOptions
                // stays null and the earlier data is already gone.
                ClearExistingData();
                // A new service is built per call from the current user's stored credentials.
                var lookupService = new Mobile.SAL.Common.ServiceAccess.LookupService(User.Instance.UserName, User.Instance.Password);
                var regOptions = await lookupService.GetRegistrationOptions();
                this._regOptions = regOptions;
                return regOptions;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "PatientRegistration::GetRegistrationOptions failed");
                // A failure becomes a response with Successful = false and nothing else set, so
                // callers must check Successful before reading other members.
                return new Mobile.SAL.Common.DataTransferObjects.Response.RegistrationOptionsResponse()
                {
                    Successful = false
                };
            }
        }

        public async Task<Mobile.SAL.Common.DataTransferObjects.Response.AddPatientResponse> AddPatient()
        {
            try
            {
                var lookupService = new Mobile.SAL.Common.ServiceAccess.LookupService(User.Instance.UserName, User.Instance.Password);
                // Sends _regData exactly as assembled by the Update methods; nothing is validated
                // here.
                var response = await lookupService.AddPatient(_regData);

                if (response.Successful)
                {
                    // Reload user
                    var userAccount = new UserAccount();
                    // After a successful add, logging in again refreshes the user data; if that
                    // login fails, only a warning is logged and the successful add response is
                    // still returned.
                    var logonResponse = await userAccount.LogIn(User.Instance.UserName, User.Instance.Password, AppInfo.GetAppVersion(), false);

                    if (!logonResponse.Successful)
                    {
                        Logger.Instance.Warn("Unable to update User data.");
                    }
                }

                return response;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "PatientRegistration::AddPatient failed");
                return new Mobile.SAL.Common.DataTransferObjects.Response.AddPatientResponse()
                {
                    Successful = false
                };
            }
        }

        public List<RegistrationRelationship> GetRelationships()
        {
            var resultRelationships = new List<RegistrationRelationship>();

            // The SELF entry is dropped and order is kept, so list positions shown to the user map
            // back through GetSelectedRelationshipId.
            foreach (var relationship in this._regOptions.Relationships)
            {
                if (relationship.Code != RELATIONSHIP_SELF_CODE)
                    resultRelationships.Add(relationship);
            }

            return resultRelationships;
        }

        public string GetSelectedRelationshipId(int position)
        {
            // List.Find returns null when no SELF relationship exists, which makes the .Id access
            // throw; in the other branch an out-of-range position throws
            // ArgumentOutOfRangeException.
            if (_registeringMyself)
                return this._regOptions.Relationships.Find(r => r.Code == RELATIONSHIP_SELF_CODE).Id;
            else
                return GetRelationships()[position].Id;
        }

        public bool IsAdult()
        {
            const int age = 18;

            // The comparison uses <=, so someone born exactly 18 years before today counts as an
            // adult; missing demographics count as not adult.
            if (this._regData.Demographics != null)
                return this._regData.Demographics.DateOfBirth <= DateTime.Today.AddYears(-age);
            else
                return false;
        }

        public enum EligibilityScreenOption
        {
            DO_NOT_SHOW,
            CARE_AUTHORIZATION_ONLY,
            SHOW
        }

        public EligibilityScreenOption ShowEligibilityScreen()
        {
            // Zero or several eligibility types skip every special case and fall through to SHOW.
            if (this._regOptions.Eligibility.Types.Count == 1)
            {
                // this is to clean up how the appSetting is set versus the logic.
                // Since there is a bunch of logic and check concerning the options of registerling yourself/adult to show care authorized, if the logic is major
                // (and not just mobile) we may need to log an epic, which will take a while.
                bool isAdult = IsAdult();
                switch (this._regOptions.Eligibility.Types[0].Code)
                {
                    // This case can show care auth and then the eligibility section after like outlined below.
                    case ELIGIBILITY_CODE_LISTED:
                        // Several accounts, or a single account that requires a subscriber ID,
                        // force the full screen; otherwise the care-authorization rule below
                        // decides.
                        if (_regOptions.Accounts != null && _regOptions.Accounts.Count > 0)
                        {
                            if (_regOptions.Accounts.Count != 1)
                            {
                                return EligibilityScreenOption.SHOW;
                            }

                            if (_regOptions.Accounts[0].IsSubscriberIdRequired)
                            {
                                return EligibilityScreenOption.SHOW;
                            }
                        }

                        // Example: one account with no subscriber ID needed, registering someone
                        // else aged 10, returns CARE_AUTHORIZATION_ONLY; registering yourself
                        // returns DO_NOT_SHOW.
                        if (!this._registeringMyself && !isAdult)
                        {
                            return EligibilityScreenOption.CARE_AUTHORIZATION_ONLY;
                        }
                        else
                        {
                            return EligibilityScreenOption.DO_NOT_SHOW;
                        }
                    case ELIGIBILITY_CODE_UNLISTED:
                    case ELIGIBILITY_CODE_UNLISTED_DEPENDENT:
                        return EligibilityScreenOption.SHOW;
                    // This new case takes all new logic into the check. When the eligibilityType Code = default, the new logic just skips the default eligibility that just has care auth on it,
                    // to allow the user to proceed to the next screen.
                    case ELIGIBILITY_CODE_UNLISTED_DEPENDENT_OF_SELF:
                    // Same care-authorization rule as the listed case, but no account checks
                    // apply.
                    case ELIGIBILITY_CODE_DEFAULT:
                        if (!this._registeringMyself && !isAdult)
                        {
                            return EligibilityScreenOption.CARE_AUTHORIZATION_ONLY;
                        }
                        else
                        {
                            return EligibilityScreenOption.DO_NOT_SHOW;
                        }
                    default:
                        // Any unrecognized code shows the full screen.
                        return EligibilityScreenOption.SHOW;
                }
            }

            return EligibilityScreenOption.SHOW;
        }

        /// <summary>
        /// Optional fields get optionalString appended after a space; required fields show the bare
        /// label.
        /// </summary>
        public string GetDynamicLabel(RegistrationConfigurableField field, string optionalString)
        {
            if (!field.IsRequired)
            {
                return field.Label + " " + optionalString;
            }
            else
            {
                return field.Label;
            }
        }

        public string ValidateFirstName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return Mobile.Util.Common.Localization.Localize.ErrorTitleFirstNameEmpty.t(
                    global::Android.App.Application.Context.ApplicationContext);

            return null;
        }

        public string ValidateLastName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return Mobile.Util.Common.Localization.Localize.ErrorTitleLastNameEmpty.t(
                    global::Android.App.Application.Context.ApplicationContext);

            return null;
        }

        public string ValidateDOB(string dob, int minimumAge)
        {
            if (string.IsNullOrEmpty(dob))
                return Mobile.Util.Common.Localization.Localize.ErrorTitleDobEmpty.t(
                    global::Android.App.Application.Context.ApplicationContext);

            DateTime dobDate;
            // DateTime.TryParse without a format provider uses the current culture, so the
            // accepted date order depends on device settings.
            if (!DateTime.TryParse(dob.Trim(), out dobDate))
                return Mobile.Util.Common.Localization.Localize.ErrorTitleDateInvalid.t(
                    global::Android.App.Application.Context.ApplicationContext);

            if (this._registeringMyself)
            {
                // Compared against DateTime.Now, including the time of day. Example: with
                // minimumAge 18, a date of birth 17 years ago returns the message formatted with
                // 18.
                if (dobDate > DateTime.Now.AddYears(-minimumAge))
                    return string.Format(
                        Mobile.Util.Common.Localization.Localize.ErrorTitleDobInvalid.t(
                            global::Android.App.Application.Context.ApplicationContext), minimumAge);
            }

            // For someone else, only future dates are rejected, so any past date, however recent,
            // passes.
            if (!this._registeringMyself && dobDate > DateTime.Today)
                return Mobile.Util.Common.Localization.Localize.ErrorTitleDobInFuture.t(
                    global::Android.App.Application.Context.ApplicationContext);

            return null;
        }

        public string ValidateEmail(string email)
        {
            if (!string.IsNullOrEmpty(email) && !System.Text.RegularExpressions.Regex.IsMatch(email, @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$"))
                return Mobile.Util.Common.Localization.Localize.ErrorTitleEmailInvalid.t(
                    global::Android.App.Application.Context.ApplicationContext);

            return null;
        }

        public string ValidateOptionalField(string code, string value)
        {
            // A code with no matching field returns null, meaning valid.
            var field = _regOptions.ConfigurableFields.Find(p => p.Code.Equals(code));

            if (field != null)
            {
                // An empty value skips the requirements only when the field is optional; a
                // required field's value is checked against every requirement, and a null value
                // there makes Regex.IsMatch throw ArgumentNullException.
                if (!field.IsRequired && string.IsNullOrEmpty(value))
                {
                    return null;
                }

                if (field != null && field.Requirements != null && field.Requirements.Count > 0)
                {
                    foreach (ValidationExpression i in field.Requirements)
                    {
                        // Requirements are checked in list order, and the first failing
                        // expression's own message is returned, not a localized one.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(value, i.Expression))
                        {
                            return i.Message;
                        }
                    }
                }
            }

            return null;
        }

        public string ValidateAccountCode(string accountCode)
        {
            if (string.IsNullOrEmpty(accountCode))
                return Mobile.Util.Common.Localization.Localize.ErrorTitleAccountCodeEmpty.t(
                    global::Android.App.Application.Context.ApplicationContext);

            return null;
        }

        public string ValidateSubscriberId(string subscriberId)
        {
            if (string.IsNullOrEmpty(subscriberId))
                return Mobile.Util.Common.Localization.Localize.ErrorTitleSubscriberIdEmpty.t(
                    global::Android.App.Application.Context.ApplicationContext);

            return null;
        }

        public string ValidateGroupNumber(string susbcriberGroupNumber)
        {
            if (string.IsNullOrEmpty(susbcriberGroupNumber))
                return Mobile.Util.Common.Localization.Localize.ErrorTitleGroupNumberEmpty.t(
                    global::Android.App.Application.Context.ApplicationContext);

            return null;
        }

        public string ValidateCareAuthorization(bool authorized)
        {
            // Care authorization must be accepted; false always yields the error.
            if (!authorized)
                return Mobile.Util.Common.Localization.Localize.ErrorTitleCareNotAuthorized.t(
                    global::Android.App.Application.Context.ApplicationContext);

            return null;
        }

        public string ValidateInsuranceName(string insuranceName)
        {
            if (string.IsNullOrEmpty(insuranceName))
                return Mobile.Util.Common.Localization.Localize.ErrorTitleInsuranceNameIdEmpty.t(
                    global::Android.App.Application.Context.ApplicationContext);

            return null;
        }

    }
    #endregion

}
#pragma warning restore 1591
