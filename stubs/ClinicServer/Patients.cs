/*
 * Part of the clinic backend stand-in: the patient's profile (contact details, medical details, custom
 * demographics, settings, picture, service codes, security questions and e-mail), the account's
 * dependents (added, listed-but-not-registered ones registered, adults invited, removed), insurance
 * (plans, relationships, the patient's saved insurances, the insurance chosen for a visit request, cards
 * sent to the EHR), the primary care physician and its search, and Tyto device pairing.
 * Per-patient data is kept under "profiles"/"patients" and "insurance"/"patients" by PatientIdEncrypted.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Patients
    {
        private static readonly string[] ContactFields =
        {
            "Address1", "Address2", "AddressId", "City", "State", "ZipCode", "HomePhone", "HomePhoneId",
            "MobilePhone", "MobilePhoneId", "StatedHeight", "StatedWeight", "EmailAddress"
        };

        private static readonly string[] PatientFields = { "Gender", "PatientLanguageId", "IsHearingImpaired" };

        private static readonly string[] InsuranceFields =
        {
            "insuranceId", "subscriberId", "subscriberFirstName", "subscriberLastName", "subscriberDateOfBirth",
            "subscriberGroupNumber", "alternateInsuranceName", "relationshipToSubscriber"
        };

        public static void Map(WebApplication app, State state)
        {
            MapProfile(app, state);
            MapDependents(app, state);
            MapInsurance(app, state);
            MapPhysicianAndDevices(app, state);
        }

        private static void MapProfile(WebApplication app, State state)
        {
            app.MapPost("/api/v1/PatientDetail/ContactInfo", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientIdEncrypted"], (account, patient) => State.Ok(ContactView(state, account, patient)));
            });

            app.MapPost("/api/v1/PatientDetail/UpdateContactInfo", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientIdEncrypted"], (account, patient) =>
                {
                    var missing = new[] { "Address1", "City", "State", "ZipCode" }.FirstOrDefault(f => string.IsNullOrWhiteSpace((string)body[f]));
                    if (missing != null)
                    {
                        return State.Error("contact_required", $"Please enter the {missing}.");
                    }
                    var email = (string)body["EmailAddress"];
                    if (!string.IsNullOrEmpty(email) && !IsEmail(email))
                    {
                        return InvalidEmail();
                    }
                    var refused = !string.IsNullOrEmpty(email) && IsSelf(patient) ? SetEmail(state, account, email) : null;
                    if (refused != null)
                    {
                        return refused;
                    }
                    var contact = new JObject();
                    foreach (var field in ContactFields)
                    {
                        contact[field] = body[field];
                    }
                    foreach (var field in PatientFields.Where(f => body[f] != null && body[f].Type != JTokenType.Null))
                    {
                        patient[field] = body[field];
                    }
                    Profile(state, patient)["Contact"] = contact;
                    return State.Ok(ContactView(state, account, patient));
                });
            });

            app.MapPost("/api/v1/UserAdmin/UpdateEmail", (HttpContext context) =>
            {
                var email = (string)(State.Body(context)["UpdateEmail"] as JObject)?["EmailAddress"];
                return state.ForCaller(context, account => SetEmail(state, account, email) ?? State.Ok(new JObject()));
            });

            app.MapPost("/api/v1/PatientDetail/MedicalDetails", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientIdEncrypted"], (account, patient) =>
                {
                    var profiles = state.Data["profiles"];
                    var details = Profile(state, patient)["Details"] as JObject ?? new JObject();
                    var social = (details["SocialHistory"] as JObject)?.DeepClone() as JObject ?? new JObject();
                    social["Questions"] = new JArray(((JArray)profiles["socialHistoryQuestions"]).Select(q => new JObject
                    {
                        ["SocialHistoryId"] = q["SocialHistoryId"],
                        ["Question"] = q["Question"],
                        ["AnswerValue"] = social[(string)q["SocialHistoryId"]]
                    }));
                    var answer = new JObject
                    {
                        ["Allergies"] = profiles["allergies"],
                        ["MedicalConditions"] = profiles["conditions"],
                        ["MedicationFrequencyDirectionsLookups"] = profiles["frequencies"],
                        ["SocialHistory"] = social
                    };
                    foreach (var list in new[] { "PatientMedications", "PatientAllergies", "PatientMedicalConditions" })
                    {
                        answer[list] = details[list] ?? new JArray();
                        answer["Has" + list] = details[list] == null ? null : (JToken)(((JArray)details[list]).Count > 0);
                    }
                    return State.Ok(answer);
                });
            });

            app.MapPost("/api/v1/PatientDetail/UpdateMedicalDetails", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientIdEncrypted"], (account, patient) =>
                {
                    var profile = Profile(state, patient);
                    var details = new JObject { ["SocialHistory"] = body["SocialHistory"] is JObject social ? social : profile["Details"]?["SocialHistory"] };
                    foreach (var (list, lookup, key) in new[] { ("PatientMedications", null, "MedicationId"), ("PatientAllergies", "allergies", "AllergyId"), ("PatientMedicalConditions", "conditions", "MedicalConditionId") })
                    {
                        var entries = body[list] as JArray ?? new JArray();
                        foreach (var entry in entries.OfType<JObject>())
                        {
                            var known = lookup == null ? null : State.Find((JArray)state.Data["profiles"][lookup], key, (string)entry[key]);
                            if (known != null)
                            {
                                entry["Name"] = known["Name"];
                            }
                            if (string.IsNullOrWhiteSpace((string)entry["Name"]))
                            {
                                return State.Error("meddet_name_required", "Every medication, allergy and condition needs a name.");
                            }
                        }
                        details[list] = entries;
                    }
                    profile["Details"] = details;
                    return State.Ok(new JObject());
                });
            });

            app.MapGet("/api/v3/patients/{p}/customdemographics", (string p, HttpContext context) =>
                ForPatient(state, context, p, (account, patient) => State.Ok(DemographicsView(state, patient))));

            app.MapPost("/api/v3/patients/{p}/customdemographics", (string p, HttpContext context) =>
            {
                var answers = State.Body(context)["Answers"] as JArray ?? new JArray();
                return ForPatient(state, context, p, (account, patient) =>
                {
                    var questions = (JArray)state.Data["profiles"]["demographicQuestions"];
                    var unknown = answers.Any(a => State.Find(questions, "DemographicQuestionId", (string)a["DemographicQuestionId"]) == null);
                    var wrong = questions.FirstOrDefault(q =>
                    {
                        var text = (string)State.Find(answers, "DemographicQuestionId", (string)q["DemographicQuestionId"])?["Answer"];
                        return string.IsNullOrWhiteSpace(text) ? (bool)q["IsRequired"] : q["Options"] is JArray options && !options.Any(o => (string)o == text);
                    });
                    if (unknown || wrong != null)
                    {
                        return State.Error("demographics_answer_invalid", wrong == null ? "The answer is to an unknown question." : $"Please answer: {wrong["Question"]}");
                    }
                    Profile(state, patient)["Demographics"] = answers;
                    return State.Ok(DemographicsView(state, patient));
                });
            });

            app.MapGet("/api/v3/settings/patient", (HttpContext context) =>
                state.ForCaller(context, account => State.Ok(state.Data["profiles"]["settings"])));

            app.MapPost("/api/v3/patients/{p}/lastprofileupdate", (string p, HttpContext context) =>
                ForPatient(state, context, p, (account, patient) =>
                {
                    Profile(state, patient)["LastProfileUpdate"] = DateTime.UtcNow;
                    return State.Ok(new JObject());
                }));

            app.MapPost("/api/v1/PatientDetail/SaveProfilePicture", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientIdEncrypted"], (account, patient) =>
                {
                    if (!IsBase64((string)body["ImageData"]))
                    {
                        return State.Error("picture_unreadable", "The picture is missing or cannot be read.");
                    }
                    var name = string.IsNullOrWhiteSpace((string)body["TemporaryFileName"]) ? State.NewId("pic") + ".jpg" : Path.GetFileName((string)body["TemporaryFileName"]);
                    var picture = new JObject { ["FileName"] = name, ["Path"] = $"profilepictures/{patient["PatientIdEncrypted"]}/{name}" };
                    Profile(state, patient)["Picture"] = new JObject(picture) { ["ImageData"] = body["ImageData"] };
                    return State.Ok(picture);
                });
            });

            app.MapPost("/api/v1/PatientDetail/ClearProfilePicture", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientIdEncrypted"], (account, patient) =>
                {
                    Profile(state, patient).Remove("Picture");
                    return State.Ok(new JObject());
                });
            });

            app.MapPost("/api/v1/enrollpatient/{p}/{code}", (string p, string code, HttpContext context) =>
                ForPatient(state, context, p, (account, patient) =>
                {
                    var known = State.Find((JArray)state.Data["profiles"]["serviceCodes"], "Code", code?.Trim());
                    if (known == null)
                    {
                        return State.Error("servicecode_invalid", "That service code is not valid.");
                    }
                    var services = Profile(state, patient)["Services"] as JArray ?? (JArray)(Profile(state, patient)["Services"] = new JArray());
                    if (!services.Any(s => (string)s == (string)known["Service"]))
                    {
                        services.Add(known["Service"]);
                    }
                    return State.Ok(new JObject());
                }));

            app.MapPost("/api/v1/UserAdmin/UpdateUserSecurityQuestions", (HttpContext context) =>
            {
                var given = State.Body(context)["UserSecurityQuestions"] as JArray ?? new JArray();
                return state.ForCaller(context, account =>
                {
                    var kept = new JArray();
                    foreach (var question in given)
                    {
                        var id = (string)question["SecurityQuestionId"];
                        if (State.Find(state.List("securityQuestions"), "SecurityQuestionId", id) == null || State.Find(kept, "SecurityQuestionId", id) != null
                            || string.IsNullOrWhiteSpace((string)question["Answer"]))
                        {
                            return State.Error("secq_invalid", "Each security question must be a different known question with an answer.");
                        }
                        kept.Add(new JObject { ["SecurityQuestionId"] = question["SecurityQuestionId"], ["Answer"] = ((string)question["Answer"]).Trim() });
                    }
                    if (kept.Count == 0)
                    {
                        return State.Error("secq_required", "Please answer at least one security question.");
                    }
                    account["UserSecurityQuestions"] = kept;
                    return State.Ok(new JObject());
                });
            });

            app.MapGet("/api/v1/UserAdmin/GetUserSecurityQuestions", (HttpContext context) =>
                state.ForCaller(context, account => State.Ok(new JArray(((JArray)account["UserSecurityQuestions"] ?? new JArray()).Select(q => new JObject
                {
                    ["SecurityQuestionId"] = q["SecurityQuestionId"],
                    ["Question"] = State.Find(state.List("securityQuestions"), "SecurityQuestionId", (string)q["SecurityQuestionId"])?["Question"],
                    ["Answer"] = q["Answer"]
                })))));
        }

        private static void MapDependents(WebApplication app, State state)
        {
            app.MapGet("/api/v1/Account/Users", (HttpContext context) =>
            {
                var id = (string)context.Request.Query["encryptedUserId"];
                return state.ForCaller(context, account =>
                    id != null && id != (string)account["UserIdEncrypted"] && State.PatientOf(account, id) == null
                        ? NotOnAccount()
                        : State.Ok(DependentsView(state, account["Patients"])));
            });

            app.MapGet("/api/v1/Registration/ListedButNotRegisteredDependents", (HttpContext context) =>
                state.ForCaller(context, account => State.Ok(DependentsView(state, Listed(state, account)))));

            app.MapPost("/api/v1/Registration/AddDependents", (HttpContext context) =>
            {
                JArray given;
                using (var reader = new StreamReader(context.Request.Body))
                {
                    given = JToken.Parse(reader.ReadToEndAsync().Result) as JArray ?? new JArray();
                }
                return state.ForCaller(context, account =>
                {
                    var listed = Listed(state, account);
                    if (given.Count == 0 || given.Any(d => State.Find(listed, "ContactId", (string)d["CrmContactId"]) == null))
                    {
                        return State.Error("dependent_not_listed", "Only the dependents listed for this account can be registered.");
                    }
                    if (given.Any(d => (bool?)d["CareAuthorizationAccepted"] != true))
                    {
                        return State.Error("dependent_care_authorization_required", "Please accept the care authorization for each dependent.");
                    }
                    foreach (var dependent in given)
                    {
                        var person = State.Find(listed, "ContactId", (string)dependent["CrmContactId"]);
                        person.Remove();
                        AddPatient(account, new JObject
                        {
                            ["ContactId"] = person["ContactId"],
                            ["FirstName"] = dependent["FirstName"],
                            ["LastName"] = dependent["LastName"],
                            ["Gender"] = dependent["Gender"],
                            ["DateOfBirth"] = DateTime.TryParse((string)dependent["DateOfBirth"], CultureInfo.InvariantCulture, DateTimeStyles.None, out var born) ? born : person["DateOfBirth"],
                            ["RelationshipId"] = dependent["RelationshipTypeId"],
                            ["PatientLanguageId"] = dependent["PatientLanguageId"],
                            ["IsHearingImpaired"] = dependent["IsHearingImpaired"],
                            ["CareAuthorizationAccepted"] = true
                        });
                    }
                    return State.Ok(DependentsView(state, account["Patients"]));
                });
            });

            app.MapPost("/api/v1/Registration/AddDependent", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    var born = body["DateOfBirth"]?.Type == JTokenType.Date ? (DateTime)body["DateOfBirth"] : DateTime.MinValue;
                    if (new[] { "FirstName", "LastName", "Gender" }.Any(f => string.IsNullOrWhiteSpace((string)body[f])) || born.Year < 1900 || born > DateTime.Today)
                    {
                        return State.Error("dependent_required", "Please enter the dependent's name, gender and date of birth.");
                    }
                    if ((long?)body["RelationshipTypeId"] is null or 1)
                    {
                        return State.Error("dependent_relationship_invalid", "Please choose how the dependent is related to you.");
                    }
                    AddPatient(account, new JObject
                    {
                        ["FirstName"] = body["FirstName"],
                        ["LastName"] = body["LastName"],
                        ["Gender"] = body["Gender"],
                        ["DateOfBirth"] = born,
                        ["RelationshipId"] = body["RelationshipTypeId"],
                        ["PatientLanguageId"] = body["PatientLanguageId"],
                        ["IsHearingImpaired"] = body["IsHearingImpaired"],
                        ["CareAuthorizationAccepted"] = true,
                        ["SubscriberId"] = body["SubscriberId"]
                    });
                    return State.Ok(new JObject { ["Patients"] = account["Patients"] });
                });
            });

            app.MapPost("/api/v1/Registration/InviteAdultDependent", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientIdEncrypted"], (account, patient) =>
                {
                    var email = (string)body["EmailAddress"];
                    if (!IsEmail(email))
                    {
                        return InvalidEmail();
                    }
                    if (IsSelf(patient) || ((DateTime)patient["DateOfBirth"]).AddYears(18) > DateTime.Today)
                    {
                        return State.Error("invite_not_adult_dependent", "Only an adult dependent can be invited to an account of their own.");
                    }
                    var invitations = state.List("registration", "invitations");
                    var token = State.NewId("I");
                    invitations.Add(new JObject
                    {
                        ["Token"] = token,
                        ["EmailAddress"] = email,
                        ["FirstName"] = patient["FirstName"],
                        ["LastName"] = patient["LastName"],
                        ["PatientIdEncrypted"] = patient["PatientIdEncrypted"]
                    });
                    State.Mail(email, "You are invited to your own account", $"/register?inviteToken={token}");
                    return State.Ok(new JObject());
                });
            });

            app.MapPost("/api/v1/Registration/DeleteDependent", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientIdEncrypted"], (account, patient) =>
                    RemoveDependent(state, patient, true) ?? State.Ok(new JObject { ["Patients"] = account["Patients"] }));
            });

            app.MapPost("/api/v3/patients/{p}/removeassociation", (string p, HttpContext context) =>
                ForPatient(state, context, p, (account, patient) => RemoveDependent(state, patient, false) ?? State.Ok(new JObject())));
        }

        private static void MapInsurance(WebApplication app, State state)
        {
            var insurance = state.Data["insurance"];

            app.MapGet("/api/v1/insurances", (HttpContext context) =>
                state.ForCaller(context, account => State.Ok(new JObject((JObject)insurance["labels"]) { ["insurances"] = insurance["plans"] })));

            app.MapGet("/api/v1/insurances/patientrelationship", (HttpContext context) =>
                state.ForCaller(context, account => State.Ok(new JObject { ["relationships"] = insurance["relationships"] })));

            app.MapGet("/api/v1/insurances/{p}", (string p, HttpContext context) =>
            {
                var withRte = string.Equals(context.Request.Query["includeRteInsurances"], "true", StringComparison.OrdinalIgnoreCase);
                return ForPatient(state, context, p, (account, patient) => State.Ok(new JObject
                {
                    ["insurances"] = new JArray(Insurances(state, patient).Where(i => withRte || (bool?)i["isRTE"] != true).Select(InsuranceView))
                }));
            });

            app.MapPost("/api/v1/insurances/{p}", (string p, HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, p, (account, patient) =>
                {
                    var saved = new JObject { ["patientInsuranceId"] = State.NewId("PI") };
                    var refused = FillInsurance(state, saved, body, patient);
                    if (refused != null)
                    {
                        return refused;
                    }
                    Insurances(state, patient).Add(saved);
                    return State.Ok(new JObject());
                });
            });

            app.MapPost("/api/v1/insurances/{p}/{id}", (string p, string id, HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, p, (account, patient) =>
                {
                    var saved = State.Find(Insurances(state, patient), "patientInsuranceId", id);
                    return saved == null ? UnknownInsurance() : FillInsurance(state, saved, body, patient) ?? State.Ok(InsuranceView(saved));
                });
            });

            app.MapDelete("/api/v1/insurances/{p}/{id}", (string p, string id, HttpContext context) =>
                ForPatient(state, context, p, (account, patient) =>
                {
                    var saved = State.Find(Insurances(state, patient), "patientInsuranceId", id);
                    saved?.Remove();
                    return saved == null ? UnknownInsurance() : State.Ok(new JObject());
                }));

            IResult UseSavedOrNew(string v, HttpContext context)
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    if (string.IsNullOrWhiteSpace(v))
                    {
                        return State.Error("visitrequest_required", "The visit request is missing.");
                    }
                    var visit = Visits.FindVisit(state, account, v);
                    if (visit == null)
                    {
                        return Visits.UnknownVisit();
                    }
                    var patient = State.PatientOf(account, (string)visit["PatientIdEncrypted"]);
                    var savedId = (string)body["patientInsuranceId"];
                    var chosen = string.IsNullOrEmpty(savedId) ? new JObject { ["patientInsuranceId"] = State.NewId("PI") } : State.Find(Insurances(state, patient), "patientInsuranceId", savedId);
                    if (chosen == null)
                    {
                        return UnknownInsurance();
                    }
                    var refused = string.IsNullOrEmpty(savedId) ? FillInsurance(state, chosen, body, patient) : null;
                    if (refused != null)
                    {
                        return refused;
                    }
                    if (string.IsNullOrEmpty(savedId) && (bool?)body["save"] == true)
                    {
                        Insurances(state, patient).Add(chosen);
                    }
                    return State.Ok(new JObject
                    {
                        ["Insurance"] = InsuranceView(chosen),
                        ["Copay"] = State.Find((JArray)insurance["plans"], "InsuranceId", (string)chosen["insuranceId"])?["Copay"]
                    });
                });
            }
            app.MapPost("/api/v3/visitrequests/{v}/insurance", UseSavedOrNew);
            // An empty visit request id leaves "visitrequests//insurance", which only a catch-all matches.
            app.MapPost("/api/v3/visitrequests/{**rest:regex(^/insurance$)}", (HttpContext context) => UseSavedOrNew("", context));

            app.MapPost("/api/v1/insurances/sendInsuranceCardToEhr/{id}", (string id, HttpContext context) =>
                state.ForCaller(context, account =>
                {
                    var saved = SavedInsurance(state, account, id);
                    if (saved == null)
                    {
                        return UnknownInsurance();
                    }
                    if (!(saved["card"] is JObject card))
                    {
                        return State.Error("ins_card_missing", "This insurance has no card picture to send.");
                    }
                    card["SentToEhr"] = DateTime.UtcNow;
                    return State.Ok(new JObject());
                }));
        }

        private static void MapPhysicianAndDevices(WebApplication app, State state)
        {
            var profiles = state.Data["profiles"];

            app.MapGet("/api/v1/primarycare/search", (HttpContext context) =>
            {
                var words = ((string)context.Request.Query["term"] ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
                return state.ForCaller(context, account =>
                {
                    if (words.Sum(w => w.Length) < 2)
                    {
                        return State.Error("pcp_search_term_required", "Please enter at least two letters to search for.");
                    }
                    var fields = new[] { "FirstName", "LastName", "PracticeName", "City", "ZipCode" };
                    return State.Ok(new JObject
                    {
                        ["providers"] = new JArray(((JArray)profiles["physicians"]).Where(d =>
                            words.All(w => fields.Any(f => ((string)d[f] ?? "").Contains(w, StringComparison.OrdinalIgnoreCase)))))
                    });
                });
            });

            app.MapGet("/api/v3/patients/{p}/primarycare", (string p, HttpContext context) =>
                ForPatient(state, context, p, (account, patient) => State.Ok(PhysicianView(state, patient))));

            app.MapPost("/api/v3/patients/{p}/primarycare", (string p, HttpContext context) =>
            {
                var id = (string)State.Body(context)["primaryPhysicianId"];
                return ForPatient(state, context, p, (account, patient) =>
                {
                    var physician = State.Find((JArray)profiles["physicians"], "PrimaryPhysicianId", id);
                    return physician == null ? State.Error("pcp_unknown", "That physician was not found.") : SavePhysician(state, patient, true, physician);
                });
            });

            app.MapPost("/api/v1/PatientDetail/UpdatePrimaryCarePhysician", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientIdEncrypted"], (account, patient) =>
                {
                    var has = (bool?)body["HasPrimaryPhysician"] == true;
                    var physician = has ? body["Physician"] as JObject : null;
                    if (has && (physician == null || string.IsNullOrWhiteSpace((string)physician["FirstName"]) || string.IsNullOrWhiteSpace((string)physician["LastName"])))
                    {
                        return State.Error("pcp_name_required", "Please enter the physician's first and last name.");
                    }
                    if (physician != null && string.IsNullOrEmpty((string)physician["PrimaryPhysicianId"]))
                    {
                        physician["PrimaryPhysicianId"] = State.NewId("M");
                    }
                    return SavePhysician(state, patient, has, physician);
                });
            });

            app.MapPost("/api/v3/patients/tytopairing", (HttpContext context) =>
            {
                var body = State.Body(context);
                return ForPatient(state, context, (string)body["PatientId"], (account, patient) => Pairing(body, "patient", (string)body["PatientId"]));
            });

            app.MapPost("/api/v3/stations/tytopairing", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                    State.Find((JArray)profiles["tytoStations"], "StationId", (string)body["StationId"]) == null
                        ? State.Error("tyto_station_unknown", "That station is not known.")
                        : Pairing(body, "station", (string)body["StationId"]));
            });

            app.MapGet("/api/v3/stations/tytoterms", (HttpContext context) =>
                state.ForCaller(context, account => State.Ok(profiles["tytoTerms"])));
        }

        /// <summary>Answers for the caller and the patient of the caller's account named by patientId; another patient is refused.</summary>
        private static IResult ForPatient(State state, HttpContext context, string patientId, Func<JObject, JObject, IResult> answer)
        {
            return state.ForCaller(context, account =>
            {
                var patient = State.PatientOf(account, patientId);
                return patient == null ? NotOnAccount() : answer(account, patient);
            });
        }

        private static IResult NotOnAccount()
        {
            return State.Error("patient_not_found", "The patient is not on this account.");
        }

        private static bool IsSelf(JObject patient)
        {
            return (long?)patient["RelationshipId"] == 1;
        }

        /// <summary>The patient's profile data under "profiles"/"patients", made if missing.</summary>
        public static JObject Profile(State state, JObject patient)
        {
            return state.Entry<JObject>("profiles", "patients", (string)patient["PatientIdEncrypted"]);
        }

        private static JObject ContactView(State state, JObject account, JObject patient)
        {
            var contact = (JObject)Profile(state, patient)["Contact"]?.DeepClone() ?? new JObject();
            contact["PatientIdEncrypted"] = patient["PatientIdEncrypted"];
            contact["UserIdEncrypted"] = account["UserIdEncrypted"];
            foreach (var field in PatientFields)
            {
                contact[field] = patient[field];
            }
            if (IsSelf(patient))
            {
                contact["EmailAddress"] = account["EmailAddress"];
            }
            return new JObject { ["PatientContact"] = contact, ["States"] = state.List("visits", "states") };
        }

        private static bool IsEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        private static IResult InvalidEmail()
        {
            return State.Error("email_invalid", "Please enter a valid e-mail address.");
        }

        /// <summary>Changes the account's e-mail address, or answers why not.</summary>
        private static IResult SetEmail(State state, JObject account, string email)
        {
            if (!IsEmail(email))
            {
                return InvalidEmail();
            }
            var other = State.Find(state.List("accounts"), "EmailAddress", email);
            if (other != null && other != account)
            {
                return State.Error("email_in_use", "That e-mail address belongs to another account.");
            }
            account["EmailAddress"] = email;
            return null;
        }

        private static bool IsBase64(string data)
        {
            return !string.IsNullOrEmpty(data) && Convert.TryFromBase64String(data, new byte[data.Length], out var length) && length > 0;
        }

        private static JObject DemographicsView(State state, JObject patient)
        {
            return new JObject
            {
                ["Questions"] = state.Data["profiles"]["demographicQuestions"],
                ["Answers"] = Profile(state, patient)["Demographics"] ?? new JArray()
            };
        }

        private static JObject DependentsView(State state, JToken patients)
        {
            return new JObject
            {
                ["PlanInfo"] = state.Data["profiles"]["plan"],
                ["Patients"] = patients,
                ["careAuthorization"] = state.Data["profiles"]["careAuthorization"]
            };
        }

        /// <summary>The people listed for the account who are not registered yet.</summary>
        private static JArray Listed(State state, JObject account)
        {
            return state.Entry<JArray>("profiles", "unregistered", (string)account["UserIdEncrypted"]);
        }

        private static void AddPatient(JObject account, JObject patient)
        {
            patient["PatientIdEncrypted"] = State.NewId("P");
            patient["ContactId"] = patient["ContactId"] ?? State.NewId("C");
            ((JArray)account["Patients"]).Add(patient);
        }

        /// <summary>Takes a dependent off the account (deleted: with the data kept for them), or answers why not.</summary>
        private static IResult RemoveDependent(State state, JObject patient, bool deleted)
        {
            if (IsSelf(patient))
            {
                return State.Error("dependent_is_account_holder", "The account holder cannot be removed.");
            }
            patient.Remove();
            if (deleted)
            {
                (state.Data["profiles"]["patients"] as JObject)?.Remove((string)patient["PatientIdEncrypted"]);
                (state.Data["insurance"]["patients"] as JObject)?.Remove((string)patient["PatientIdEncrypted"]);
            }
            return null;
        }

        /// <summary>The patient's saved insurances under "insurance"/"patients", made if missing.</summary>
        private static JArray Insurances(State state, JObject patient)
        {
            return state.Entry<JArray>("insurance", "patients", (string)patient["PatientIdEncrypted"]);
        }

        private static JObject SavedInsurance(State state, JObject account, string patientInsuranceId)
        {
            return account["Patients"].OfType<JObject>().Select(p => State.Find(Insurances(state, p), "patientInsuranceId", patientInsuranceId)).FirstOrDefault(i => i != null);
        }

        private static IResult UnknownInsurance()
        {
            return State.Error("ins_unknown", "That insurance was not found.");
        }

        /// <summary>An insurance as listed: without its card pictures.</summary>
        private static JObject InsuranceView(JToken saved)
        {
            var view = (JObject)saved.DeepClone();
            view.Remove("card");
            return view;
        }

        /// <summary>Checks an insurance body and copies it into saved (the subscriber is the patient for relationship Self), or answers why not.</summary>
        private static IResult FillInsurance(State state, JObject saved, JObject body, JObject patient)
        {
            var insurance = state.Data["insurance"];
            var plan = State.Find((JArray)insurance["plans"], "InsuranceId", (string)body["insuranceId"]);
            var relationship = State.Find((JArray)insurance["relationships"], "Id", (string)body["relationshipToSubscriber"]);
            var self = (string)relationship?["Code"] == "SELF";
            var images = new[] { "insuranceCardImageDataFront", "insuranceCardImageDataBack" }.Select(f => (string)body[f]).ToArray();
            if (plan == null && string.IsNullOrWhiteSpace((string)body["alternateInsuranceName"]))
            {
                return State.Error("ins_plan_unknown", "Please choose an insurance or enter its name.");
            }
            if (string.IsNullOrWhiteSpace((string)body["subscriberId"]))
            {
                return State.Error("ins_subscriber_id_required", "Please enter the subscriber id.");
            }
            if (relationship == null)
            {
                return State.Error("ins_relationship_unknown", "Please choose the patient's relationship to the subscriber.");
            }
            if (!self && (string.IsNullOrWhiteSpace((string)body["subscriberFirstName"]) || string.IsNullOrWhiteSpace((string)body["subscriberLastName"])
                || body["subscriberDateOfBirth"]?.Type != JTokenType.Date))
            {
                return State.Error("ins_subscriber_required", "Please enter the subscriber's name and date of birth.");
            }
            if (images.Any(i => !string.IsNullOrEmpty(i) && !IsBase64(i)))
            {
                return State.Error("ins_card_unreadable", "The card picture cannot be read.");
            }
            foreach (var field in InsuranceFields)
            {
                saved[field] = body[field];
            }
            if (self)
            {
                saved["subscriberFirstName"] = patient["FirstName"];
                saved["subscriberLastName"] = patient["LastName"];
                saved["subscriberDateOfBirth"] = patient["DateOfBirth"];
            }
            saved["insuranceName"] = plan?["InsuranceName"] ?? body["alternateInsuranceName"];
            saved["isRTE"] = (bool?)body["isRTE"] == true;
            if ((bool?)body["deleteImage"] == true)
            {
                saved.Remove("card");
            }
            if (images.Any(i => !string.IsNullOrEmpty(i)))
            {
                saved["card"] = new JObject { ["Front"] = images[0], ["Back"] = images[1] };
            }
            return null;
        }

        private static JObject PhysicianView(State state, JObject patient)
        {
            var profile = Profile(state, patient);
            return new JObject { ["hasPrimaryPhysician"] = profile["HasPrimaryPhysician"], ["provider"] = profile["Pcp"] };
        }

        private static IResult SavePhysician(State state, JObject patient, bool has, JObject physician)
        {
            var profile = Profile(state, patient);
            profile["HasPrimaryPhysician"] = has;
            profile["Pcp"] = physician;
            return State.Ok(PhysicianView(state, patient));
        }

        /// <summary>The pairing QR code's text (base64) for a patient's or a station's device on the given Wi-Fi network.</summary>
        private static IResult Pairing(JObject body, string kind, string id)
        {
            var ssid = (string)body["Ssid"];
            var password = (string)body["SsidPassword"];
            if (string.IsNullOrWhiteSpace(ssid))
            {
                return State.Error("tyto_ssid_required", "Please enter the Wi-Fi network's name.");
            }
            var text = $"WIFI:S:{ssid};T:{(string.IsNullOrEmpty(password) ? "nopass" : "WPA")};P:{password};{kind}:{id};";
            return State.Ok(new JObject { ["qrCode"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) });
        }
    }
}
