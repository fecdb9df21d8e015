/*
 * Part of the clinic backend stand-in: pharmacy search (zip, city and state, location within a
 * radius, mail order; by type and by the visit's state), the patients' pharmacies, the pharmacies
 * of a state, and prescriptions recorded against a visit (submitted, unsubmitted for the
 * interaction check) and the prescribers' saved prescriptions. Also the helpers that the billing
 * and event areas share: a list inside a section of the state, a caller's patient and visit.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Pharmacies
    {
        public static void Map(WebApplication app, State state)
        {
            app.MapGet("/api/v1/pharmacies/search", (HttpContext context) =>
            {
                var query = context.Request.Query;
                lock (state.Data)
                {
                    if (state.Caller(context) == null)
                    {
                        return State.Unauthorized();
                    }
                    var type = (string)query["type"];
                    var found = state.List("pharmacies", "list").OfType<JObject>();
                    if (type == "MailOrder" || type == "Retail")
                    {
                        found = found.Where(p => (string)p["Type"] == type);
                    }
                    else if (type != "All")
                    {
                        return State.Error("pharmacy_search_type_invalid", "Please choose the type of pharmacy.");
                    }
                    if (type != "MailOrder")
                    {
                        if (!string.IsNullOrEmpty(query["zipcode"]))
                        {
                            found = found.Where(p => (string)p["Zip"] == query["zipcode"]);
                        }
                        else if (!string.IsNullOrEmpty(query["city"]) && !string.IsNullOrEmpty(query["state"]))
                        {
                            found = found.Where(p => Same(p["City"], query["city"]) && Same(p["State"], query["state"]));
                        }
                        else if (Number(query["latitude"], out var lat) && Number(query["longitude"], out var lng) && Number(query["radius"], out var radius))
                        {
                            found = found.Where(p => Miles(lat, lng, (double)p["Latitude"], (double)p["Longitude"]) <= radius);
                        }
                        else
                        {
                            return State.Error("pharmacy_search_terms_required", "Please enter a zip code, a city and state, or a location and radius.");
                        }
                    }
                    if (query["filterByVisitState"] == "true")
                    {
                        found = found.Where(p => Same(p["State"], query["visitStateAbbreviation"]));
                    }
                    return State.Ok(new JObject { ["Pharmacies"] = new JArray(found) });
                }
            });

            app.MapPost("/api/v1/PatientPharmacy/List", (HttpContext context) => PatientPharmacies(state, context, (ids, body) => null));

            app.MapPost("/api/v1/PatientPharmacy/Add", (HttpContext context) => PatientPharmacies(state, context, (ids, body) =>
            {
                var pharmacy = State.Find(state.List("pharmacies", "list"), "PharmacyId", (long?)(body["Pharmacy"] as JObject)?["PharmacyId"]);
                if (pharmacy == null)
                {
                    return State.Error("pharmacy_not_found", "The pharmacy was not found.");
                }
                if (!ids.Any(id => (long)id == (long)pharmacy["PharmacyId"]))
                {
                    ids.Add(pharmacy["PharmacyId"]);
                }
                return null;
            }));

            app.MapPost("/api/v1/PatientPharmacy/Delete", (HttpContext context) => PatientPharmacies(state, context, (ids, body) =>
            {
                var id = ids.FirstOrDefault(i => (long)i == ((long?)body["PharmacyId"] ?? 0));
                if (id == null)
                {
                    return State.Error("pharmacy_not_found", "The pharmacy is not one of the patient's pharmacies.");
                }
                id.Remove();
                return null;
            }));

            app.MapGet("/api/v1/Pharmacy/StateInfo", (HttpContext context) =>
            {
                var stateAbbreviation = (string)context.Request.Query["stateAbbreviation"];
                lock (state.Data)
                {
                    if (state.Caller(context) == null)
                    {
                        return State.Unauthorized();
                    }
                    if (string.IsNullOrEmpty(stateAbbreviation))
                    {
                        return State.Error("pharmacy_state_required", "Please choose a state.");
                    }
                    var brief = state.List("pharmacies", "list").OfType<JObject>().Where(p => Same(p["State"], stateAbbreviation))
                        .Select(p => new JObject { ["PharmacyId"] = p["PharmacyId"], ["Name"] = p["Name"], ["City"] = p["City"], ["State"] = p["State"] });
                    return State.Ok(new JObject { ["Pharmacies"] = new JArray(brief) });
                }
            });

            app.MapPost("/api/v1/prescriptions", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    var visit = Visits.FindVisit(state, account, (string)body["visitId"]);
                    if (visit == null)
                    {
                        return State.Error("visit_not_found", "The visit was not found.");
                    }
                    if (State.Find(state.List("pharmacies", "list"), "NcpdpId", (string)body["ncpdpId"]) == null)
                    {
                        return State.Error("pharmacy_not_found", "The pharmacy was not found.");
                    }
                    return Record(state, visit, body["prescriptions"] as JArray, "Submitted", body);
                });
            });

            app.MapPost("/api/v3/visits/{visitId}/unsubmittedprescriptions", (HttpContext context, string visitId) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    var visit = Visits.FindVisit(state, account, visitId);
                    if (visit == null)
                    {
                        return State.Error("visit_not_found", "The visit was not found.");
                    }
                    // What is passed replaces what the visit had unsubmitted.
                    foreach (var old in state.List("pharmacies", "prescriptions").OfType<JObject>()
                        .Where(p => (string)p["PatientVisitIdEncrypted"] == visitId && (string)p["Status"] == "Unsubmitted").ToList())
                    {
                        old.Remove();
                    }
                    return Record(state, visit, body["prescriptions"] as JArray, "Unsubmitted", body);
                });
            });

            app.MapDelete("/api/v1/savedprescriptions/{providerErxId}/{savedPrescriptionId}", (HttpContext context, string providerErxId, string savedPrescriptionId) =>
            {
                lock (state.Data)
                {
                    if (state.Caller(context) == null)
                    {
                        return State.Unauthorized();
                    }
                    var saved = state.List("pharmacies", "savedPrescriptions").OfType<JObject>()
                        .FirstOrDefault(s => (string)s["ProviderErxId"] == providerErxId && (string)s["SavedPrescriptionId"] == savedPrescriptionId);
                    if (saved == null)
                    {
                        return State.Error("saved_prescription_not_found", "The saved prescription was not found.");
                    }
                    saved.Remove();
                    return State.Ok(new JObject());
                }
            });
        }

        private static IResult PatientPharmacies(State state, HttpContext context, Func<JArray, JObject, IResult> change)
        {
            var body = State.Body(context);
            return state.ForCaller(context, account =>
            {
                var patient = (string)body["PatientIdEncrypted"];
                if (State.PatientOf(account, patient) == null)
                {
                    return State.Error("patient_not_found", "The patient was not found.");
                }
                var ids = state.Entry<JArray>("pharmacies", "patients", patient);
                var refused = change(ids, body);
                if (refused != null)
                {
                    return refused;
                }
                var list = state.List("pharmacies", "list");
                return State.Ok(new JObject { ["Pharmacies"] = new JArray(ids.Select(id => State.Find(list, "PharmacyId", (long)id)).Where(p => p != null)) });
            });
        }

        private static IResult Record(State state, JObject visit, JArray prescriptions, string status, JObject body)
        {
            if (prescriptions == null || prescriptions.Count == 0)
            {
                return State.Error("prescriptions_required", "Please add a prescription.");
            }
            var recorded = state.List("pharmacies", "prescriptions");
            foreach (var prescription in prescriptions)
            {
                recorded.Add(new JObject
                {
                    ["PatientVisitIdEncrypted"] = visit["PatientVisitIdEncrypted"],
                    ["Status"] = status,
                    ["NcpdpId"] = body["ncpdpId"],
                    ["ProviderErxId"] = body["providerErxId"],
                    ["Prescription"] = prescription
                });
            }
            return State.Ok(new JObject());
        }

        private static bool Same(JToken value, string text)
        {
            return string.Equals(((string)value ?? "").Trim(), (text ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static bool Number(string text, out double value)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>Great-circle distance in miles.</summary>
        private static double Miles(double lat1, double lng1, double lat2, double lng2)
        {
            double Rad(double degrees) => degrees * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lng2 - lng1) / 2), 2);
            return 3958.8 * 2 * Math.Asin(Math.Sqrt(a));
        }
    }
}
