/*
 * Part of the clinic backend stand-in: account creation (options, user-name check, new account with
 * a bearer token), registration (start from an eligibility contact, e-mail check, eligibility check
 * against the held records, invitations, new user from a verified eligibility), and adding a patient
 * to the signed-in account (registration options, eligibility accounts).
 * State under "registration": settings, passwordRequirements, genders, careAuthorization,
 * eligibilityTypes, accounts, subscriberIdPrompt, configurableFields (Property names the request
 * field checked), eligibility records, invitations {Token, EmailAddress, FirstName, LastName,
 * PatientIdEncrypted?} and verified eligibilities {Token, EligibilityInformation, EmailAddress, InvitationToken}.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Registration
    {
        public static void Map(WebApplication app, State state)
        {
            app.MapGet("/api/v1/useraccounts/options", () =>
            {
                lock (state.Data)
                {
                    var settings = Settings(state);
                    return State.Ok(new JObject
                    {
                        ["PasswordRequirements"] = state.List("registration", "passwordRequirements"),
                        ["SecurityQuestions"] = state.List("securityQuestions"),
                        ["Settings"] = new JObject { ["MinimumAge"] = settings["MinimumAge"], ["RequiredSecurityQuestionCount"] = settings["RequiredSecurityQuestionCount"] }
                    });
                }
            });

            app.MapPost("/api/v1/useraccounts/validateusername", (HttpContext context) =>
            {
                var userName = (string)State.Body(context)["UserName"];
                lock (state.Data)
                {
                    var message = string.IsNullOrWhiteSpace(userName) ? "Please enter a user name."
                        : State.Find(state.List("accounts"), "UserName", userName) != null ? "That user name is taken." : null;
                    return State.Ok(new JObject { ["validation"] = new JObject { ["IsValid"] = message == null, ["Message"] = message } });
                }
            });

            app.MapPost("/api/v1/useraccounts", (HttpContext context) =>
            {
                var body = State.Body(context);
                lock (state.Data)
                {
                    var settings = Settings(state);
                    var answers = ((JArray)body["SecurityQuestionAnswers"] ?? new JArray()).OfType<JObject>().ToList();
                    if (string.IsNullOrWhiteSpace((string)body["FirstName"]) || string.IsNullOrWhiteSpace((string)body["LastName"]))
                    {
                        return State.Error("acct_name_required", "Please enter a first and last name.");
                    }
                    if ((DateTime)body["DateOfBirth"] > DateTime.Today.AddYears(-(int)settings["MinimumAge"]))
                    {
                        return State.Error("acct_too_young", $"You must be at least {settings["MinimumAge"]} years old.");
                    }
                    if (answers.Count < (int)settings["RequiredSecurityQuestionCount"] || answers.Any(a => string.IsNullOrWhiteSpace((string)a["Answer"])
                        || State.Find(state.List("securityQuestions"), "SecurityQuestionId", (string)a["SecurityQuestionId"]) == null))
                    {
                        return State.Error("acct_security_questions", $"Please answer {settings["RequiredSecurityQuestionCount"]} security questions.");
                    }
                    var refused = RefuseAccount(state, (string)body["UserName"], (string)body["Password"], (string)body["EmailAddress"]);
                    if (refused != null)
                    {
                        return refused;
                    }
                    var account = AddAccount(state, body, body);
                    account["UserSecurityQuestions"] = new JArray(answers.Select(a => new JObject { ["SecurityQuestionId"] = a["SecurityQuestionId"], ["Answer"] = a["Answer"] }));
                    return State.Ok(new JObject { ["Token"] = Accounts.IssueToken(state, account) });
                }
            });

            app.MapGet("/api/v1/Registration/Start", (string contactId) =>
            {
                lock (state.Data)
                {
                    var settings = Settings(state);
                    var answer = new JObject { ["HipaaUrl"] = settings["HipaaUrl"], ["TermsAndConditionsUrl"] = settings["TermsAndConditionsUrl"] };
                    if (contactId != null)
                    {
                        var contact = State.Find(state.List("registration", "eligibility"), "ContactId", contactId);
                        if (contact == null)
                        {
                            return State.Error("reg_contact_unknown", "No registration is open for that contact.");
                        }
                        answer["CrmContactId"] = contactId;
                        foreach (var field in new[] { "FirstName", "LastName", "DateOfBirth", "EmailAddress" })
                        {
                            answer[field] = contact[field];
                        }
                    }
                    return State.Ok(answer);
                }
            });

            app.MapPost("/api/v1/Registration/EmailExists", (HttpContext context) =>
            {
                var email = (string)State.Body(context)["Email"];
                lock (state.Data)
                {
                    if (string.IsNullOrWhiteSpace(email))
                    {
                        return State.Error("reg_email_required", "Please enter an e-mail address.");
                    }
                    return State.Ok(new JObject { ["EmailExists"] = State.Find(state.List("accounts"), "EmailAddress", email.Trim()) != null });
                }
            });

            app.MapPost("/api/v3/users/verifyeligibility", (HttpContext context) =>
            {
                var person = State.Body(context);
                lock (state.Data)
                {
                    var record = state.List("registration", "eligibility").OfType<JObject>().FirstOrDefault(r =>
                        Same(r, person, "FirstName") && Same(r, person, "LastName")
                        && person["DateOfBirth"]?.Type == JTokenType.Date && ((DateTime)r["DateOfBirth"]).Date == ((DateTime)person["DateOfBirth"]).Date
                        && (r["EmployerAccountId"] == null || Same(r, person, "EmployerAccountId"))
                        && (r["SubscriberId"] == null || Same(r, person, "SubscriberId")));
                    if (record == null)
                    {
                        return State.Error("reg_not_eligible", "We could not find coverage for this person. Please check the details.");
                    }
                    return State.Ok(Verified(state, person, (string)record["EmailAddress"], null));
                }
            });

            app.MapPost("/api/v3/users/verifyeligibility/{inviteToken}", (string inviteToken) =>
            {
                lock (state.Data)
                {
                    var invitation = State.Find(state.List("registration", "invitations"), "Token", inviteToken);
                    if (invitation == null)
                    {
                        return State.Error("reg_invitation_invalid", "The invitation is not valid.");
                    }
                    var person = new JObject { ["FirstName"] = invitation["FirstName"], ["LastName"] = invitation["LastName"] };
                    var patient = state.List("accounts").SelectMany(a => a["Patients"]).FirstOrDefault(p =>
                        invitation["PatientIdEncrypted"] != null && (string)p["PatientIdEncrypted"] == (string)invitation["PatientIdEncrypted"]);
                    if (patient != null)
                    {
                        person["DateOfBirth"] = patient["DateOfBirth"];
                    }
                    var answer = Verified(state, person, (string)invitation["EmailAddress"], inviteToken);
                    var settings = Settings(state);
                    answer["UserExists"] = State.Find(state.List("accounts"), "EmailAddress", (string)invitation["EmailAddress"]) != null;
                    answer["HipaaUrl"] = settings["HipaaUrl"];
                    answer["TermsAndConditionsUrl"] = settings["TermsAndConditionsUrl"];
                    return State.Ok(answer);
                }
            });

            app.MapPost("/api/v3/patients", (HttpContext context) =>
            {
                var body = State.Body(context);
                lock (state.Data)
                {
                    var verified = State.Find(state.List("registration", "verified"), "Token", (string)body["EligibilityVerifiedToken"]);
                    if (verified == null)
                    {
                        return State.Error("reg_eligibility_not_verified", "Please verify eligibility first.");
                    }
                    var refused = RefuseAccount(state, (string)body["UserName"], (string)body["Password"], (string)body["EmailAddress"]);
                    if (refused != null)
                    {
                        return refused;
                    }
                    var person = (JObject)verified["EligibilityInformation"].DeepClone();
                    person["DateOfBirth"] ??= body["EligibilityInformation"]?["DateOfBirth"];
                    var account = AddAccount(state, body, person);
                    State.Find(state.List("registration", "invitations"), "Token", (string)verified["InvitationToken"])?.Remove();
                    verified.Remove();
                    return State.Ok(Accounts.AccountView(account));
                }
            });

            app.MapGet("/api/v1/registrations/options", (HttpContext context) =>
            {
                lock (state.Data)
                {
                    if (state.Caller(context) == null)
                    {
                        return State.Unauthorized();
                    }
                    return State.Ok(new JObject
                    {
                        ["accounts"] = state.List("registration", "accounts"),
                        ["careAuthorization"] = state.Data["registration"]["careAuthorization"],
                        ["genders"] = state.List("registration", "genders"),
                        ["languages"] = new JArray(state.List("lookups", "languages").Select(l =>
                            new JObject { ["Id"] = (string)l["PatientLanguageId"], ["Name"] = l["Name"] })),
                        ["configurableFields"] = state.List("registration", "configurableFields"),
                        ["relationships"] = new JArray(state.List("lookups", "relationships").Select(r =>
                            new JObject { ["Id"] = (string)r["RelationshipTypeId"], ["Code"] = r["Code"], ["Name"] = r["Name"] })),
                        ["settings"] = new JObject { ["MinimumAge"] = Settings(state)["MinimumAge"] },
                        ["registration"] = new JObject { ["Types"] = state.List("registration", "eligibilityTypes") }
                    });
                }
            });

            app.MapPost("/api/v1/registrations", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    var person = body["Demographics"] as JObject ?? new JObject();
                    var eligibility = body["Eligibility"] as JObject ?? new JObject();
                    var relationship = State.Find(state.List("lookups", "relationships"), "RelationshipTypeId", (string)body["RelationshipId"]);
                    if (string.IsNullOrWhiteSpace((string)person["FirstName"]) || string.IsNullOrWhiteSpace((string)person["LastName"]))
                    {
                        return State.Error("reg_name_required", "Please enter a first and last name.");
                    }
                    if (relationship == null)
                    {
                        return State.Error("reg_relationship_unknown", "Please choose the patient's relationship to you.");
                    }
                    if ((string)relationship["Code"] == "SELF" && account["Patients"].Any(p => (long)p["RelationshipId"] == (long)relationship["RelationshipTypeId"]))
                    {
                        return State.Error("reg_self_exists", "You are already registered as a patient.");
                    }
                    foreach (var field in state.List("registration", "configurableFields"))
                    {
                        var value = (string)(person[(string)field["Property"]] ?? eligibility[(string)field["Property"]]);
                        if (string.IsNullOrEmpty(value) && (bool)field["IsRequired"])
                        {
                            return State.Error("reg_field_required", $"Please enter the {((string)field["Label"]).ToLowerInvariant()}.");
                        }
                        var missed = string.IsNullOrEmpty(value) ? null : field["Requirements"].FirstOrDefault(r => !Regex.IsMatch(value, (string)r["Expression"]));
                        if (missed != null)
                        {
                            return State.Error("reg_field_invalid", (string)missed["Message"]);
                        }
                    }
                    if (!string.IsNullOrEmpty((string)eligibility["AccountId"]))
                    {
                        var employer = State.Find(state.List("registration", "accounts"), "Id", (string)eligibility["AccountId"]);
                        if (employer == null)
                        {
                            return State.Error("reg_account_unknown", "That account is not known.");
                        }
                        if ((bool)employer["IsSubscriberIdRequired"] && string.IsNullOrWhiteSpace((string)eligibility["SubscriberId"]))
                        {
                            return State.Error("reg_subscriber_id_required", (string)state.Data["registration"]["subscriberIdPrompt"] + " is required.");
                        }
                    }
                    var language = State.Find(state.List("lookups", "languages"), "PatientLanguageId", (string)person["LanguageId"]);
                    var patient = NewPatient(person, relationship["RelationshipTypeId"], language?["PatientLanguageId"], (bool?)body["CareAuthorizationAccepted"] == true);
                    patient["MiddleName"] = person["MiddleName"];
                    ((JArray)account["Patients"]).Add(patient);
                    // Kept where PatientDetail/ContactInfo reads the patient's contact details.
                    Patients.Profile(state, patient)["Contact"] = new JObject
                    {
                        ["ZipCode"] = person["ZipCode"],
                        ["MobilePhone"] = person["PhoneNumber"],
                        ["EmailAddress"] = person["EmailAddress"]
                    };
                    return State.Ok(new JObject { ["patientId"] = patient["PatientIdEncrypted"] });
                });
            });

            app.MapGet("/api/v1/eligibility/accounts", (HttpContext context) =>
            {
                lock (state.Data)
                {
                    if (state.Caller(context) == null)
                    {
                        return State.Unauthorized();
                    }
                    return State.Ok(new JObject
                    {
                        ["accounts"] = new JArray(state.List("registration", "accounts").Select(a =>
                            new JObject { ["EmployerAccountId"] = a["Id"], ["Name"] = a["Name"], ["IsSubscriberIdRequired"] = a["IsSubscriberIdRequired"] })),
                        ["subscriberIdPrompt"] = state.Data["registration"]["subscriberIdPrompt"]
                    });
                }
            });
        }

        private static JObject Settings(State state)
        {
            return (JObject)state.Data["registration"]["settings"];
        }

        private static bool Same(JToken a, JToken b, string field)
        {
            return string.Equals(((string)a[field])?.Trim(), ((string)b[field])?.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Holds a verified eligibility and answers it as NewUserEligibility.</summary>
        private static JObject Verified(State state, JObject person, string email, string invitationToken)
        {
            var verified = new JObject
            {
                ["Token"] = State.NewId("E"),
                ["EligibilityInformation"] = person,
                ["EmailAddress"] = email,
                ["InvitationToken"] = invitationToken
            };
            state.List("registration", "verified").Add(verified);
            return new JObject { ["EligibilityInformation"] = person, ["EligibilityVerifiedToken"] = verified["Token"], ["EmailAddress"] = email };
        }

        /// <summary>A missing or taken user name, a password short of a requirement, or a missing or taken e-mail; else null.</summary>
        private static IResult RefuseAccount(State state, string userName, string password, string email)
        {
            var accounts = state.List("accounts");
            if (string.IsNullOrWhiteSpace(userName) || State.Find(accounts, "UserName", userName) != null)
            {
                return State.Error("acct_username_taken", "That user name is not available.");
            }
            var missed = state.List("registration", "passwordRequirements").FirstOrDefault(r => !Regex.IsMatch(password ?? "", (string)r["Expression"]));
            if (missed != null)
            {
                return State.Error("acct_password_weak", (string)missed["Message"]);
            }
            if (string.IsNullOrWhiteSpace(email) || State.Find(accounts, "EmailAddress", email.Trim()) != null)
            {
                return State.Error("acct_email_taken", "Please use an e-mail address that no account has.");
            }
            return null;
        }

        /// <summary>A new account from the request's credentials, with the person as its own patient.</summary>
        private static JObject AddAccount(State state, JObject credentials, JObject person)
        {
            var self = State.Find(state.List("lookups", "relationships"), "Code", "SELF");
            var account = new JObject
            {
                ["UserIdEncrypted"] = State.NewId("U"),
                ["UserName"] = credentials["UserName"],
                ["Password"] = credentials["Password"],
                ["EmailAddress"] = ((string)credentials["EmailAddress"]).Trim(),
                ["UserSecurityQuestions"] = new JArray(),
                ["Patients"] = new JArray(NewPatient(person, self["RelationshipTypeId"], null, true))
            };
            state.List("accounts").Add(account);
            return account;
        }

        private static JObject NewPatient(JObject person, JToken relationshipId, JToken languageId, bool careAuthorizationAccepted)
        {
            return new JObject
            {
                ["PatientIdEncrypted"] = State.NewId("P"),
                ["ContactId"] = State.NewId("C"),
                ["FirstName"] = person["FirstName"],
                ["LastName"] = person["LastName"],
                ["Gender"] = person["Gender"],
                ["DateOfBirth"] = person["DateOfBirth"],
                ["RelationshipId"] = relationshipId,
                ["PatientLanguageId"] = languageId,
                ["IsHearingImpaired"] = false,
                ["CareAuthorizationAccepted"] = careAuthorizationAccepted
            };
        }
    }
}
