/*
 * Part of the clinic backend stand-in: the patient's visits. The visit flow (Initiate, Start, the
 * Update* calls, coupons, the doctor on call, close and cancel), visit requests with their service
 * lines and their confirmation (BillingService.ConfirmVisitRequest), the waiting room and its
 * advertisements, visit participants and their mailed invitations, the seeded scheduled visit,
 * visit images, and the discharge, receipt, medical release form and visit list.
 * Visits are kept in Data["visits"]["list"]; FindVisit and UnknownVisit are there for the insurance
 * area too, FindVisit, EnterWaitingRoom and RecordPayment for the billing area.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Visits
    {
        private const string PV = "/api/v2/PatientVisit/";

        /// <summary>The fields of a stored visit that the client reads as a PatientVisit.</summary>
        private static readonly string[] VisitFields =
        {
            "PatientVisitIdEncrypted", "PatientIdEncrypted", "DoctorIdEncrypted", "ProviderIdEncrypted", "Status", "VisitStateId",
            "VisitReason", "CommunicationMethod", "AudioMethod", "StartDate", "Copay", "CouponCode", "CallBackPhoneNumber", "PharmacyId",
            "VisitHeight", "VisitWeight", "LastDoctorVisitDate", "IsVideoCapable", "IsMicrophoneCapable", "IsSpeakerCapable",
            "VideoPlatformVersion", "VideoStartedDate", "SurveyIssued"
        };

        /// <summary>The fields of Start's request (SAL StartPatientVisitRequest): all that a started visit takes from it.</summary>
        private static readonly string[] StartFields =
        {
            "PatientIdEncrypted", "DoctorIdEncrypted", "VisitStateId", "VisitReason", "CallBackPhoneNumber", "IsVideoCapable", "IsMicrophoneCapable",
            "IsSpeakerCapable", "NotificationDeviceType", "NotificationToken", "VideoPlatformVersion", "VisitWeight", "VisitHeight",
            "LastDoctorVisitDate", "CommunicationMethod", "AudioMethod"
        };

        /// <summary>The names of a visit request (DOL UpdateVisitRequest) and the visit fields they stand for.</summary>
        private static readonly (string Request, string Visit)[] RequestFields =
        {
            ("AudioMethod", "AudioMethod"), ("CommunicationMethod", "CommunicationMethod"), ("LastDoctorVisitDate", "LastDoctorVisitDate"),
            ("PharmacyId", "PharmacyId"), ("PhoneNumber", "CallBackPhoneNumber"), ("Reason", "VisitReason"), ("ServiceLineId", "ServiceLineId"),
            ("patientId", "PatientIdEncrypted"), ("providerId", "ProviderIdEncrypted"), ("requestingPerson", "RequestingPerson"),
            ("scheduledEnd", "ScheduledEnd"), ("scheduledStart", "ScheduledStart"), ("stateId", "VisitStateId"), ("visitType", "VisitType")
        };

        public static void Map(WebApplication app, State state)
        {
            // The seeded scheduled visits start some minutes after the server does.
            foreach (var visit in state.List("visits", "list").OfType<JObject>().Where(v => v["StartsInMinutes"] != null))
            {
                visit["ScheduledStart"] = DateTime.UtcNow.AddMinutes((int)visit["StartsInMinutes"]);
                visit["ScheduledEnd"] = ((DateTime)visit["ScheduledStart"]).AddMinutes((int)visit["DurationMinutes"]);
            }

            // The visit flow.
            app.MapGet(PV + "Initiate", (HttpContext context) =>
            {
                var visitId = (string)context.Request.Query["patientVisitIdEncrypted"];
                return state.ForCaller(context, account =>
                {
                    var answer = (JObject)Seed(state)["consent"].DeepClone();
                    answer["Patients"] = account["Patients"].DeepClone();
                    answer["VisitReasons"] = Seed(state)["visitReasons"].DeepClone();
                    answer["States"] = Seed(state)["states"].DeepClone();
                    if (!string.IsNullOrEmpty(visitId))
                    {
                        if (FindVisit(state, account, visitId) == null)
                        {
                            return UnknownVisit();
                        }
                        answer["PatientVisitIdEncrypted"] = visitId;
                    }
                    // The client runs Regex.Unescape over this answer: no value may hold a backslash or a quote.
                    foreach (var value in answer.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.String).ToList())
                    {
                        value.Value = new string(((string)value).Where(c => c != '\\' && c != '"' && c >= ' ').ToArray());
                    }
                    return State.Ok(answer);
                });
            });

            app.MapPost(PV + "Start", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    if (State.PatientOf(account, (string)body["PatientIdEncrypted"]) == null)
                    {
                        return UnknownPatient();
                    }
                    if (StateOf(state, body["VisitStateId"]) == null)
                    {
                        return UnknownState();
                    }
                    if (string.IsNullOrWhiteSpace((string)body["VisitReason"]))
                    {
                        return State.Error("visit_reason_required", "Please give the reason for the visit.");
                    }
                    var doctor = string.IsNullOrEmpty((string)body["DoctorIdEncrypted"]) ? OnCall(state, body["VisitStateId"])
                        : State.Find(state.List("visits", "doctors"), "DoctorIdEncrypted", (string)body["DoctorIdEncrypted"]);
                    if (doctor == null)
                    {
                        return State.Error("visit_doctor_unavailable", "No doctor is available for this visit.");
                    }
                    var visit = new JObject(StartFields.Where(f => body[f] != null).Select(f => new JProperty(f, body[f])));
                    visit["PatientVisitIdEncrypted"] = State.NewId("V");
                    visit["DoctorIdEncrypted"] = doctor["DoctorIdEncrypted"];
                    visit["Status"] = "Started";
                    visit["VisitType"] = "OnDemand";
                    visit["StartDate"] = DateTime.UtcNow;
                    visit["Fee"] = Seed(state)["fee"];
                    Price(state, visit);
                    state.List("visits", "list").Add(visit);
                    return State.Ok(new JObject
                    {
                        ["PatientVisit"] = VisitView(visit),
                        ["Doctor"] = DoctorView(doctor),
                        ["VideoProvider"] = Video(state, visit)
                    });
                });
            });

            Update(app, state, "UpdateHardwareCapabilities", "IsMicrophoneCapable", "IsSpeakerCapable", "IsVideoCapable", "VideoPlatformVersion");
            Update(app, state, "UpdatePharmacy", "PharmacyId");
            Update(app, state, "UpdateProvider", "ProviderIdEncrypted");
            Update(app, state, "UpdateLastDoctorVisitDate", "LastDoctorVisitDate");

            VisitPost(app, state, PV + "UpdatePatient", true, (account, visit, body) =>
            {
                if (State.PatientOf(account, (string)body["PatientIdEncrypted"]) == null)
                {
                    return UnknownPatient();
                }
                visit["PatientIdEncrypted"] = body["PatientIdEncrypted"];
                visit["VisitHeight"] = body["Height"];
                visit["VisitWeight"] = body["Weight"];
                return State.Ok(new JObject());
            });

            VisitPost(app, state, PV + "UpdateReason", true, (account, visit, body) =>
            {
                if (string.IsNullOrWhiteSpace((string)body["VisitReason"]))
                {
                    return State.Error("visit_reason_required", "Please give the reason for the visit.");
                }
                visit["VisitReason"] = body["VisitReason"];
                return State.Ok(new JObject());
            });

            VisitPost(app, state, PV + "UpdateState", true, (account, visit, body) =>
            {
                if (StateOf(state, body["StateId"]) == null)
                {
                    return UnknownState();
                }
                visit["VisitStateId"] = body["StateId"];
                return State.Ok(new JObject());
            });

            VisitPost(app, state, PV + "UpdateCommunicationMethods", true, (account, visit, body) =>
            {
                var method = (string)body["CommunicationMethod"];
                if (method != "Video" && method != "Phone")
                {
                    return State.Error("visit_communication_method_unknown", "Please choose video or phone.");
                }
                visit["CommunicationMethod"] = method;
                visit["AudioMethod"] = body["AudioMethod"];
                return State.Ok(new JObject());
            });

            VisitPost(app, state, PV + "UpdatePhone", true, (account, visit, body) =>
            {
                if (string.IsNullOrWhiteSpace((string)body["PhoneNumber"]))
                {
                    return State.Error("visit_phone_required", "Please give a phone number to call back.");
                }
                visit["CallBackPhoneNumber"] = body["PhoneNumber"];
                return State.Ok(new JObject());
            });

            VisitPost(app, state, PV + "PatientStartWebCam", true, (account, visit, body) =>
            {
                visit["VideoStartedDate"] = DateTime.UtcNow;
                return State.Ok(new JObject());
            });

            VisitPost(app, state, PV + "SurveyIssued", false, (account, visit, body) =>
            {
                visit["SurveyIssued"] = true;
                return State.Ok(new JObject());
            });

            VisitPost(app, state, PV + "ApplyCoupon", true, (account, visit, body) =>
            {
                var coupon = State.Find(state.List("visits", "coupons"), "CouponCode", (string)body["CouponCode"] ?? "");
                if (coupon == null)
                {
                    return State.Error("coupon_invalid", "The coupon code is not valid.");
                }
                visit["CouponCode"] = coupon["CouponCode"];
                Price(state, visit);
                return State.Ok(new JObject { ["Copay"] = visit["Copay"] });
            });

            app.MapPost(PV + "GetDoctorOnCall", (HttpContext context) =>
            {
                var body = State.Body(context);
                lock (state.Data)
                {
                    if (state.Caller(context) == null)
                    {
                        return State.Unauthorized();
                    }
                    var doctor = OnCall(state, body["StateId"]);
                    if (doctor == null)
                    {
                        return State.Error("visit_doctor_unavailable", "No doctor is on call for this state.");
                    }
                    return State.Ok(new JObject { ["DoctorOnCall"] = DoctorView(doctor) });
                }
            });

            VisitPost(app, state, "/api/v1/Scheduling/PatientVisitClose", true, (account, visit, body) =>
            {
                if (string.IsNullOrWhiteSpace((string)body["DispositionType"]))
                {
                    return State.Error("visit_disposition_required", "The visit's disposition is missing.");
                }
                foreach (var field in new[] { "DispositionType", "VisitCancelReasonIdEncrypted", "VisitCancelReasonOther" })
                {
                    visit[field] = body[field];
                }
                visit["Status"] = "Closed";
                visit["ClosedDate"] = DateTime.UtcNow;
                return State.Ok(new JObject());
            });

            app.MapPost("/api/v3/visits/{visitId}/cancel", (HttpContext context, string visitId) =>
                WithVisit(state, context, visitId, true, (account, visit) => Cancel(visit)));

            VisitPost(app, state, "/api/v1/Scheduling/PatientVisitCancelled", true, (account, visit, body) =>
                visit["ScheduledStart"] == null ? NotScheduled() : Cancel(visit));

            app.MapPost(PV + "GetVisits", (HttpContext context) =>
            {
                return state.ForCaller(context, account =>
                {
                    var visits = state.List("visits", "list").OfType<JObject>().Where(v => State.PatientOf(account, (string)v["PatientIdEncrypted"]) != null);
                    return State.Ok(new JObject { ["PatientVisits"] = new JArray(visits.Select(VisitView)) });
                });
            });

            // Visit requests.
            app.MapPost("/api/v3/visitrequests", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    if (State.PatientOf(account, (string)body["patientId"]) == null)
                    {
                        return UnknownPatient();
                    }
                    if (StateOf(state, body["stateId"]) == null)
                    {
                        return UnknownState();
                    }
                    var lines = Seed(state)["serviceLines"][(string)body["visitType"] ?? ""];
                    if (lines == null)
                    {
                        return State.Error("visitrequest_type_unknown", "The clinic does not offer this kind of visit.");
                    }
                    var visit = new JObject
                    {
                        ["PatientVisitIdEncrypted"] = State.NewId("V"),
                        ["PatientIdEncrypted"] = body["patientId"],
                        ["RequestingPerson"] = account["Patients"][0]["PatientIdEncrypted"],
                        ["VisitStateId"] = body["stateId"],
                        ["DoctorIdEncrypted"] = OnCall(state, body["stateId"])?["DoctorIdEncrypted"],
                        ["VisitType"] = body["visitType"],
                        ["TimeZone"] = (string)context.Request.Headers["X-Time-Zone"],
                        ["Status"] = "Requested"
                    };
                    state.List("visits", "list").Add(visit);
                    return State.Ok(new JObject { ["VisitId"] = visit["PatientVisitIdEncrypted"], ["ServiceLines"] = lines.DeepClone() });
                });
            });

            app.MapGet("/api/v3/visitrequests/{visitId}", (HttpContext context, string visitId) =>
                WithVisit(state, context, visitId, false, (account, visit) => State.Ok(RequestView(visit))));

            app.MapPost("/api/v3/visitrequests/{visitId}", (HttpContext context, string visitId) =>
            {
                var body = State.Body(context);
                return WithVisit(state, context, visitId, true, (account, visit) =>
                {
                    if (Given(body["patientId"]) && State.PatientOf(account, (string)body["patientId"]) == null)
                    {
                        return UnknownPatient();
                    }
                    if (Given(body["stateId"]) && StateOf(state, body["stateId"]) == null)
                    {
                        return UnknownState();
                    }
                    var line = ServiceLine(state, visit, (string)body["ServiceLineId"]);
                    if (Given(body["ServiceLineId"]) && line == null)
                    {
                        return UnknownServiceLine();
                    }
                    foreach (var (request, field) in RequestFields.Where(f => Given(body[f.Request])))
                    {
                        visit[field] = body[request];
                    }
                    if (line != null)
                    {
                        ChooseServiceLine(state, visit, line);
                    }
                    if (Given(body["stateId"]))
                    {
                        visit["DoctorIdEncrypted"] = OnCall(state, body["stateId"])?["DoctorIdEncrypted"];
                    }
                    if (Given(body["scheduledStart"]))
                    {
                        visit["ScheduledVisitToken"] ??= State.NewId("svt-");
                    }
                    return State.Ok(new JObject { ["GetUpdateVisitRequestResponse"] = RequestView(visit) });
                });
            });

            app.MapGet("/api/v3/visitrequests/{visitId}/servicelines", (HttpContext context, string visitId) =>
                WithVisit(state, context, visitId, false, (account, visit) => State.Ok(new JObject
                {
                    ["VisitId"] = visitId,
                    ["ServiceLines"] = Seed(state)["serviceLines"][(string)visit["VisitType"] ?? ""]?.DeepClone() ?? new JArray()
                })));

            app.MapGet("/api/v3/visitrequests/{visitId}/servicelines/{serviceLineId}", (HttpContext context, string visitId, string serviceLineId) =>
                WithVisit(state, context, visitId, true, (account, visit) =>
                {
                    var line = ServiceLine(state, visit, serviceLineId);
                    if (line == null)
                    {
                        return UnknownServiceLine();
                    }
                    ChooseServiceLine(state, visit, line);
                    return State.Ok(new JObject { ["Copay"] = visit["Copay"], ["ServiceLineId"] = serviceLineId, ["VisitId"] = visitId });
                }));

            app.MapPost("/api/v3/visitrequests/{visitId}/confirm", (HttpContext context, string visitId) =>
            {
                var body = State.Body(context);
                return WithVisit(state, context, visitId, true, (account, visit) =>
                {
                    if ((string)visit["Status"] != "Requested")
                    {
                        return State.Error("visitrequest_not_open", "The visit request was already confirmed.");
                    }
                    if (visit["ServiceLineId"] == null)
                    {
                        return State.Error("visitrequest_serviceline_required", "Please choose a service line first.");
                    }
                    if (PaymentDue(visit) > 0)
                    {
                        var method = !string.IsNullOrEmpty((string)body["ApplePayNonce"]) ? "Apple Pay"
                            : body["PaymentOptionId"]?.Type == JTokenType.Integer ? "Saved payment option"
                            : !string.IsNullOrEmpty((string)body["CardNumber"]) ? "Card" : null;
                        if (method == null)
                        {
                            return State.Error("billing_payment_required", "Please give a way to pay the copay.");
                        }
                        if (!state.BillingApproves)
                        {
                            return Billing.Declined();
                        }
                        RecordPayment(visit, PaymentDue(visit), method);
                    }
                    visit["Status"] = "Confirmed";
                    return State.Ok(new JObject());
                });
            });

            // The waiting room and the visit's participants.
            VisitPost(app, state, PV + "EnterWaitingRoom", true, (account, visit, body) =>
            {
                if (!new[] { "Started", "Confirmed", "WaitingRoom" }.Contains((string)visit["Status"]))
                {
                    return State.Error("visit_not_ready", "The visit can't enter the waiting room now.");
                }
                if (PaymentDue(visit) > 0)
                {
                    return State.Error("visit_payment_required", "The visit's copay must be paid first.");
                }
                Capabilities(visit, body);
                visit["StationId"] = body["StationId"];
                return State.Ok(EnterWaitingRoom(state, visit));
            });

            app.MapGet(PV + "GetAverageWaitTime", (HttpContext context) =>
            {
                var visitId = (string)context.Request.Query["patientVisitIdEncrypted"];
                return state.ForCaller(context, account =>
                {
                    var waiting = state.List("visits", "list").OfType<JObject>().Where(v => (string)v["Status"] == "WaitingRoom")
                        .OrderBy(v => (DateTime)v["WaitingSince"]).ToList();
                    var ahead = waiting.Count;
                    if (!string.IsNullOrEmpty(visitId))
                    {
                        var visit = FindVisit(state, account, visitId);
                        if (visit == null)
                        {
                            return UnknownVisit();
                        }
                        ahead = waiting.Contains(visit) ? waiting.IndexOf(visit) : ahead;
                    }
                    return State.Ok(new JObject
                    {
                        ["AverageWaitTime"] = new JObject
                        {
                            ["Minutes"] = (ahead + 1) * (int)Seed(state)["minutesPerWaitingVisit"],
                            ["Description"] = ahead == 1 ? "1 patient ahead of you" : $"{ahead} patients ahead of you"
                        }
                    });
                });
            });

            app.MapGet("/api/v3/advertisements/visit/{visitId}", (HttpContext context, string visitId) =>
                WithVisit(state, context, visitId, false, (account, visit) => State.Ok(Seed(state)["advertisements"].DeepClone())));

            app.MapGet("/api/v3/visitparticipants/visit/{visitId}", (HttpContext context, string visitId) =>
                WithVisit(state, context, visitId, false, (account, visit) =>
                    State.Ok(new JObject { ["AllParticipants"] = Participants(state, visitId) })));

            app.MapPost("/api/v3/visitparticipants", (HttpContext context) =>
            {
                var body = State.Body(context);
                return WithVisit(state, context, (string)body["VisitIdEncrypted"], true, (account, visit) =>
                {
                    var participant = new JObject
                    {
                        ["ParticipantIdEncrypted"] = State.NewId("VP"),
                        ["VisitIdEncrypted"] = visit["PatientVisitIdEncrypted"],
                        ["InvitationToken"] = State.NewId("PT")
                    };
                    var refused = Participant(participant, body, false);
                    if (refused == null)
                    {
                        state.List("visits", "participants").Add(participant);
                    }
                    return refused ?? State.Ok(ParticipantView(participant));
                });
            });

            app.MapPut("/api/v3/visitparticipants/{participantId}", (HttpContext context, string participantId) =>
            {
                var body = State.Body(context);
                bool.TryParse(context.Request.Query["resendOnlyOnChange"], out var resendOnlyOnChange);
                lock (state.Data)
                {
                    var participant = State.Find(state.List("visits", "participants"), "ParticipantIdEncrypted", participantId);
                    if (participant == null)
                    {
                        return UnknownParticipant();
                    }
                    return WithVisit(state, context, (string)participant["VisitIdEncrypted"], true, (account, visit) =>
                        Participant(participant, body, resendOnlyOnChange) ?? State.Ok(ParticipantView(participant)));
                }
            });

            app.MapDelete("/api/v3/visitparticipants/{participantId}", (HttpContext context, string participantId) =>
            {
                lock (state.Data)
                {
                    var participant = State.Find(state.List("visits", "participants"), "ParticipantIdEncrypted", participantId);
                    if (participant == null)
                    {
                        return UnknownParticipant();
                    }
                    return WithVisit(state, context, (string)participant["VisitIdEncrypted"], false, (account, visit) =>
                    {
                        participant.Remove();
                        return State.Ok(new JObject());
                    });
                }
            });

            app.MapGet("/api/v3/visitparticipants/token/{token}", (string token) =>
            {
                lock (state.Data)
                {
                    var participant = State.Find(state.List("visits", "participants"), "InvitationToken", token);
                    var visit = participant == null ? null : State.Find(state.List("visits", "list"), "PatientVisitIdEncrypted", (string)participant["VisitIdEncrypted"]);
                    if (visit == null || Ended(visit))
                    {
                        return State.Error("participant_token_invalid", "The invitation is not valid any more.");
                    }
                    var answer = new JObject
                    {
                        ["Participant"] = participant.DeepClone(),
                        ["AllParticipants"] = Participants(state, (string)participant["VisitIdEncrypted"]),
                        ["VideoProvider"] = Video(state, visit)
                    };
                    return State.Ok(answer);
                }
            });

            // Succeeds with an empty body: the client takes anything else as a failure.
            app.MapPost("/api/v3/visitparticipants/{participantId}/visits/{visitId}/enter", (HttpContext context, string participantId, string visitId) =>
            {
                var body = State.Body(context);
                lock (state.Data)
                {
                    var participant = State.Find(state.List("visits", "participants"), "ParticipantIdEncrypted", participantId);
                    var visit = participant == null || (string)participant["VisitIdEncrypted"] != visitId ? null : State.Find(state.List("visits", "list"), "PatientVisitIdEncrypted", visitId);
                    if (visit == null || Ended(visit))
                    {
                        return UnknownParticipant();
                    }
                    participant["EnteredExamRoomDate"] = DateTime.UtcNow;
                    participant["VisitDeviceModel"] = body["VisitDeviceModel"];
                    return Results.Ok();
                }
            });

            // Scheduled visits.
            app.MapGet("/api/v3/visittokens/{visitId}/validate/{token}", (string visitId, string token) =>
            {
                lock (state.Data)
                {
                    var visit = State.Find(state.List("visits", "list"), "PatientVisitIdEncrypted", visitId);
                    if (visit == null || visit["ScheduledVisitToken"] == null || (string)visit["ScheduledVisitToken"] != token || Ended(visit))
                    {
                        return State.Error("visittoken_invalid", "The link to the visit is not valid.");
                    }
                    return State.Ok(new JObject
                    {
                        ["userExists"] = state.List("accounts").OfType<JObject>().Any(a => State.PatientOf(a, (string)visit["PatientIdEncrypted"]) != null),
                        ["hasRequestingPersonId"] = visit["RequestingPerson"] != null,
                        ["visitId"] = visitId
                    });
                }
            });

            VisitPost(app, state, PV + "ConnectToScheduledVisit", true, (account, visit, body) =>
            {
                var refused = visit["ScheduledStart"] == null ? NotScheduled() : OutOfWindow(state, visit);
                if (refused != null)
                {
                    return refused;
                }
                visit["ConnectedDate"] = DateTime.UtcNow;
                var doctor = Doctor(state, visit);
                var licensed = ((JArray)doctor?["StateIds"] ?? new JArray()).Select(id => StateOf(state, id));
                return State.Ok(new JObject
                {
                    ["ConnectToScheduleVisit"] = new JObject
                    {
                        ["PatientVisitIdEncrypted"] = visit["PatientVisitIdEncrypted"],
                        ["Copay"] = visit["Copay"],
                        ["IsPaymentRequired"] = PaymentDue(visit) > 0
                    },
                    ["ProviderLicensedStates"] = new JArray(licensed)
                });
            });

            VisitPost(app, state, "/api/v1/Scheduling/PatientVisitConfirmed", true, (account, visit, body) =>
            {
                if (visit["ScheduledStart"] == null)
                {
                    return NotScheduled();
                }
                if (visit["ConnectedDate"] == null)
                {
                    return State.Error("visit_not_connected", "Please connect to the visit first.");
                }
                Capabilities(visit, body);
                visit["Status"] = "Confirmed";
                return State.Ok(new JObject());
            });

            app.MapGet(PV + "VerifyScheduledVisitConnectionStatus", (HttpContext context) =>
                WithVisit(state, context, (string)context.Request.Query["visitIdEncrypted"], false, (account, visit) =>
                {
                    if (visit["ScheduledStart"] == null)
                    {
                        return NotScheduled();
                    }
                    var status = (string)visit["Status"];
                    var reason = Ended(visit) || status == "RescheduleRequested" ? status : OutOfWindow(state, visit) == null ? "Ready"
                        : DateTime.UtcNow < (DateTime)visit["ScheduledStart"] ? "TooEarly" : "Missed";
                    var messages = new JObject
                    {
                        ["Ready"] = "Your visit is ready to join.",
                        ["TooEarly"] = $"Your visit starts at {visit["ScheduledStart"]:u}; you can join {Seed(state)["connectWindowMinutes"]} minutes before.",
                        ["Missed"] = "The time of your visit has passed.",
                        ["RescheduleRequested"] = "Your visit is being rescheduled.",
                        ["Closed"] = "Your visit has ended.",
                        ["Cancelled"] = "Your visit was cancelled."
                    };
                    return State.Ok(new JObject
                    {
                        ["ViewModel"] = new JObject { ["ReasonCode"] = reason, ["Title"] = "Scheduled visit", ["Message"] = messages[reason] }
                    });
                }));

            VisitPost(app, state, "/api/v1/Scheduling/PatientVisitReschedule", true, (account, visit, body) =>
            {
                if (visit["ScheduledStart"] == null)
                {
                    return NotScheduled();
                }
                if ((bool?)body["ForceReschedule"] != true && OutOfWindow(state, visit) == null)
                {
                    return State.Error("visit_reschedule_late", "The visit starts soon. Reschedule it anyway?");
                }
                visit["Status"] = "RescheduleRequested";
                State.Mail((string)account["EmailAddress"], "Your visit will be rescheduled",
                    $"The clinic will call you to find a new time for visit {visit["PatientVisitIdEncrypted"]}.");
                return State.Ok(new JObject());
            });

            VisitPost(app, state, PV + "SendReminder", true, (account, visit, body) =>
            {
                if (visit["ScheduledStart"] == null)
                {
                    return NotScheduled();
                }
                visit["RemindersSent"] = ((int?)visit["RemindersSent"] ?? 0) + 1;
                State.Mail((string)account["EmailAddress"], "Reminder of your visit",
                    $"Your visit starts at {visit["ScheduledStart"]:u}: /visittokens/{visit["PatientVisitIdEncrypted"]}/validate/{visit["ScheduledVisitToken"]}");
                return State.Ok(new JObject());
            });

            // Visit images.
            VisitPost(app, state, "/api/v1/Image/PatientVisitImageAdd", true, (account, visit, body) =>
            {
                var fileName = (string)body["FileName"];
                if (string.IsNullOrWhiteSpace(fileName) || string.IsNullOrEmpty((string)body["Image"]))
                {
                    return State.Error("image_required", "Please choose an image.");
                }
                var images = Images(visit);
                State.Find(images, "FileName", fileName)?.Remove();
                images.Add(new JObject { ["FileName"] = fileName, ["Image"] = body["Image"], ["CreatedDate"] = DateTime.UtcNow });
                return ImageList(visit);
            });

            VisitPost(app, state, "/api/v1/Image/PatientVisitImageList", false, (account, visit, body) => ImageList(visit));

            VisitPost(app, state, PV + "RemoveImage", true, (account, visit, body) =>
            {
                var image = State.Find(Images(visit), "FileName", (string)body["FileName"] ?? "");
                if (image == null || (string)body["PatientIdEncrypted"] != (string)visit["PatientIdEncrypted"])
                {
                    return State.Error("image_not_found", "The visit has no such image.");
                }
                image.Remove();
                return ImageList(visit);
            });

            // After the visit.
            VisitPost(app, state, PV + "GetDischarge", false, (account, visit, body) =>
            {
                if ((string)visit["Status"] != "Closed")
                {
                    return NotFinished();
                }
                var doctor = Doctor(state, visit);
                return State.Ok(new JObject
                {
                    ["Discharge"] = new JObject
                    {
                        ["PatientVisitIdEncrypted"] = visit["PatientVisitIdEncrypted"],
                        ["DoctorName"] = doctor == null ? null : $"{doctor["FirstName"]} {doctor["LastName"]}, {doctor["Credentials"]}",
                        ["DischargeDate"] = visit["ClosedDate"]
                    },
                    ["Pharmacy"] = Given(visit["PharmacyId"]) ? new JObject { ["PharmacyId"] = visit["PharmacyId"] } : null,
                    ["ReferenceMaterials"] = new JArray()
                });
            });

            VisitPost(app, state, PV + "GetReceipt", false, (account, visit, body) =>
            {
                if ((string)visit["Status"] != "Closed")
                {
                    return NotFinished();
                }
                var fee = (decimal?)visit["Fee"] ?? 0;
                return State.Ok(new JObject
                {
                    ["Receipt"] = new JObject
                    {
                        ["PatientVisitIdEncrypted"] = visit["PatientVisitIdEncrypted"],
                        ["VisitDate"] = visit["StartDate"] ?? visit["ScheduledStart"],
                        ["Fee"] = fee,
                        ["Discount"] = fee - ((decimal?)visit["Copay"] ?? fee),
                        ["AmountPaid"] = (decimal?)visit["AmountPaid"] ?? 0,
                        ["PaymentMethod"] = visit["PaymentMethod"]
                    }
                });
            });

            VisitPost(app, state, PV + "RequestMedicalReleaseForm", false, (account, visit, body) =>
            {
                var email = (string)body["EmailAddress"];
                if (string.IsNullOrWhiteSpace(email) || !email.Contains('@'))
                {
                    return State.Error("medicalrelease_email_required", "Please give the e-mail address to send the form to.");
                }
                State.Mail(email, "Medical release form", $"The medical release form for visit {visit["PatientVisitIdEncrypted"]} is attached.");
                return State.Ok(new JObject());
            });
        }

        /// <summary>The caller's visit with that id (its patient is one of the account's), or null.</summary>
        public static JObject FindVisit(State state, JObject account, string visitId)
        {
            var visit = string.IsNullOrEmpty(visitId) ? null : State.Find(state.List("visits", "list"), "PatientVisitIdEncrypted", visitId);
            return visit != null && State.PatientOf(account, (string)visit["PatientIdEncrypted"]) != null ? visit : null;
        }

        /// <summary>
        /// Moves the visit into the waiting room (Status "WaitingRoom") and answers its doctor and video
        /// provider as { Doctor, VideoProvider }. Checks nothing: the caller decides that it may.
        /// </summary>
        public static JObject EnterWaitingRoom(State state, JObject visit)
        {
            if ((string)visit["Status"] != "WaitingRoom")
            {
                visit["Status"] = "WaitingRoom";
                visit["WaitingSince"] = DateTime.UtcNow;
            }
            var doctor = Doctor(state, visit);
            return new JObject { ["Doctor"] = doctor == null ? null : DoctorView(doctor), ["VideoProvider"] = Video(state, visit) };
        }

        /// <summary>Records a payment of the visit's copay (shown on its receipt as AmountPaid and PaymentMethod).</summary>
        public static void RecordPayment(JObject visit, decimal amount, string method)
        {
            visit["AmountPaid"] = ((decimal?)visit["AmountPaid"] ?? 0) + amount;
            visit["PaymentMethod"] = method;
        }

        /// <summary>What is left to pay of the visit's copay.</summary>
        public static decimal PaymentDue(JObject visit)
        {
            return ((decimal?)visit["Copay"] ?? 0) - ((decimal?)visit["AmountPaid"] ?? 0);
        }

        private static JObject Seed(State state)
        {
            return (JObject)state.Data["visits"];
        }

        private static JObject StateOf(State state, JToken stateId)
        {
            return stateId?.Type == JTokenType.Integer ? State.Find(state.List("visits", "states"), "StateId", (long)stateId) : null;
        }

        private static JObject OnCall(State state, JToken stateId)
        {
            return StateOf(state, stateId) == null ? null
                : state.List("visits", "doctors").OfType<JObject>().FirstOrDefault(d => d["StateIds"].Values<long>().Contains((long)stateId));
        }

        private static JObject Doctor(State state, JObject visit)
        {
            return State.Find(state.List("visits", "doctors"), "DoctorIdEncrypted", (string)visit["ProviderIdEncrypted"] ?? "")
                ?? State.Find(state.List("visits", "doctors"), "DoctorIdEncrypted", (string)visit["DoctorIdEncrypted"] ?? "");
        }

        private static JObject DoctorView(JObject doctor)
        {
            var view = (JObject)doctor.DeepClone();
            view.Remove("StateIds");
            return view;
        }

        private static JObject Video(State state, JObject visit)
        {
            visit["VideoSessionId"] ??= State.NewId("S");
            var video = (JObject)Seed(state)["videoProvider"].DeepClone();
            video["SessionId"] = visit["VideoSessionId"];
            video["Token"] = State.NewId("T");
            return video;
        }

        private static JObject VisitView(JObject visit)
        {
            return new JObject(VisitFields.Where(f => visit[f] != null).Select(f => new JProperty(f, visit[f])));
        }

        private static JObject RequestView(JObject visit)
        {
            return new JObject(RequestFields.Select(f => new JProperty(f.Request, visit[f.Visit])));
        }

        private static JObject ServiceLine(State state, JObject visit, string serviceLineId)
        {
            var lines = Seed(state)["serviceLines"][(string)visit["VisitType"] ?? ""] as JArray;
            return lines == null || string.IsNullOrEmpty(serviceLineId) ? null : State.Find(lines, "ServiceLineId", serviceLineId);
        }

        private static void ChooseServiceLine(State state, JObject visit, JObject line)
        {
            visit["ServiceLineId"] = line["ServiceLineId"];
            visit["Fee"] = line["Copay"];
            Price(state, visit);
        }

        /// <summary>The copay: the visit's fee less its coupon's discount.</summary>
        private static void Price(State state, JObject visit)
        {
            var coupon = State.Find(state.List("visits", "coupons"), "CouponCode", (string)visit["CouponCode"] ?? "");
            visit["Copay"] = Math.Max(0, ((decimal?)visit["Fee"] ?? 0) - ((decimal?)coupon?["Discount"] ?? 0));
        }

        private static bool Given(JToken value)
        {
            return value != null && value.Type != JTokenType.Null;
        }

        private static bool Ended(JObject visit)
        {
            return (string)visit["Status"] == "Closed" || (string)visit["Status"] == "Cancelled";
        }

        private static IResult Cancel(JObject visit)
        {
            visit["Status"] = "Cancelled";
            visit["CancelledDate"] = DateTime.UtcNow;
            return State.Ok(new JObject());
        }

        private static void Capabilities(JObject visit, JObject body)
        {
            visit["IsVideoCapable"] = body["IsDeviceVideoCapable"];
            visit["IsMicrophoneCapable"] = body["IsDeviceMicrophoneCapable"];
            visit["IsSpeakerCapable"] = body["IsDeviceSpeakerCapable"];
            visit["VideoPlatformVersion"] = body["VideoPlatformVersion"];
            visit["NotificationToken"] = body["NotificationToken"];
            visit["NotificationDeviceType"] = body["NotificationDeviceType"];
        }

        /// <summary>Null while the scheduled visit may be joined (from some minutes before its start to its end), else the refusal.</summary>
        private static IResult OutOfWindow(State state, JObject visit)
        {
            var now = DateTime.UtcNow;
            if (now < ((DateTime)visit["ScheduledStart"]).AddMinutes(-(int)Seed(state)["connectWindowMinutes"]))
            {
                return State.Error("visit_too_early", "The visit can't be joined yet.");
            }
            return now > (DateTime)visit["ScheduledEnd"] ? State.Error("visit_missed", "The time of the visit has passed.") : null;
        }

        private static JArray Participants(State state, string visitId)
        {
            return new JArray(state.List("visits", "participants").OfType<JObject>().Where(p => (string)p["VisitIdEncrypted"] == visitId).Select(ParticipantView));
        }

        /// <summary>A participant as the inviting patient sees it: without the invitation token.</summary>
        private static JObject ParticipantView(JObject participant)
        {
            var view = (JObject)participant.DeepClone();
            view.Remove("InvitationToken");
            return view;
        }

        /// <summary>Sets the participant's name and e-mail address and mails the invitation if asked to; answers a refusal or null.</summary>
        private static IResult Participant(JObject participant, JObject body, bool resendOnlyOnChange)
        {
            var name = (string)body["ParticipantName"];
            var email = (string)body["ParticipantEmail"];
            if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(email) || !email.Contains('@'))
            {
                return State.Error("participant_name_email_required", "Please give the participant's name and e-mail address.");
            }
            var changed = (string)participant["ParticipantName"] != name || (string)participant["ParticipantEmail"] != email;
            participant["ParticipantName"] = name;
            participant["ParticipantEmail"] = email;
            participant["IsExternalProvider"] = (bool?)body["IsExternalProvider"] ?? false;
            if ((bool?)body["SendInvitationNow"] == true && (changed || !resendOnlyOnChange))
            {
                State.Mail(email, "You are invited to join a visit", $"/visitparticipants/token/{participant["InvitationToken"]}");
            }
            return null;
        }

        private static JArray Images(JObject visit)
        {
            if (!(visit["Images"] is JArray images))
            {
                visit["Images"] = images = new JArray();
            }
            return images;
        }

        private static IResult ImageList(JObject visit)
        {
            return State.Ok(new JObject
            {
                ["PatientVisitImages"] = new JArray(Images(visit).Select(i => new JObject { ["FileName"] = i["FileName"], ["CreatedDate"] = i["CreatedDate"] }))
            });
        }

        /// <summary>Maps a POST whose body names the caller's visit by PatientVisitIdEncrypted.</summary>
        private static void VisitPost(WebApplication app, State state, string path, bool open, Func<JObject, JObject, JObject, IResult> act)
        {
            app.MapPost(path, (HttpContext context) =>
            {
                var body = State.Body(context);
                return WithVisit(state, context, (string)body["PatientVisitIdEncrypted"], open, (account, visit) => act(account, visit, body));
            });
        }

        /// <summary>Maps a POST that copies the given body fields into the visit.</summary>
        private static void Update(WebApplication app, State state, string name, params string[] fields)
        {
            VisitPost(app, state, PV + name, true, (account, visit, body) =>
            {
                foreach (var field in fields)
                {
                    visit[field] = body[field];
                }
                return State.Ok(new JObject());
            });
        }

        /// <summary>Runs act on the caller's visit; refuses an unknown caller or visit, and an ended visit where it must be open.</summary>
        private static IResult WithVisit(State state, HttpContext context, string visitId, bool open, Func<JObject, JObject, IResult> act)
        {
            return state.ForCaller(context, account =>
            {
                var visit = FindVisit(state, account, visitId);
                if (visit == null)
                {
                    return UnknownVisit();
                }
                if (open && Ended(visit))
                {
                    return State.Error("visit_ended", "The visit has ended.");
                }
                return act(account, visit);
            });
        }

        public static IResult UnknownVisit()
        {
            return State.Error("visit_not_found", "No such visit.");
        }

        private static IResult UnknownPatient()
        {
            return State.Error("visit_patient_unknown", "The patient is not one of this account's.");
        }

        private static IResult UnknownState()
        {
            return State.Error("visit_state_unknown", "Please choose the state you are in.");
        }

        private static IResult UnknownParticipant()
        {
            return State.Error("participant_unknown", "No such participant of an open visit.");
        }

        private static IResult UnknownServiceLine()
        {
            return State.Error("visitrequest_serviceline_unknown", "The visit offers no such service line.");
        }

        private static IResult NotScheduled()
        {
            return State.Error("visit_not_scheduled", "The visit is not a scheduled visit.");
        }

        private static IResult NotFinished()
        {
            return State.Error("visit_not_finished", "The visit has not finished.");
        }
    }
}
