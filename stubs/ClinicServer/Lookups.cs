/*
 * Part of the clinic backend stand-in: the lookup lists (relationships, languages, security questions,
 * medications and primary care physicians searched by a term, medical specialties and on-demand
 * providers by state and service line) and the app version per platform with its identity providers.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Lookups
    {
        public static void Map(WebApplication app, State state)
        {
            app.MapGet("/api/v1/Lookup/Medications", (HttpContext context, string search) => Authorized(state, context, () =>
                new JArray(state.List("lookups", "medications").Where(m => Matches(search, m, "Name")))));

            app.MapPost("/api/v1/Lookup/GetPatientRelationships", () =>
            {
                lock (state.Data)
                {
                    return State.Ok(new JObject { ["RelationshipTypes"] = state.List("lookups", "relationships") });
                }
            });

            app.MapPost("/api/v1/Lookup/GetSecurityQuestionList", (HttpContext context) => Authorized(state, context, () =>
                state.List("securityQuestions")));

            app.MapGet("/api/v3/patientlanguages", (HttpContext context) => Authorized(state, context, () =>
                new JObject { ["Languages"] = state.List("lookups", "languages") }));

            app.MapGet("/api/v3/medicalspecialties/ondemand", (HttpContext context) => Authorized(state, context, () =>
            {
                var offered = state.List("lookups", "onDemandProviders").Select(p => (string)p["MedicalSpecialty"]).ToList();
                return new JArray(state.List("lookups", "medicalSpecialties").Where(s => offered.Contains((string)s["Name"])));
            }));

            app.MapGet("/api/v3/providers/ondemand/{stateAbbreviation}/{serviceLineId}", (HttpContext context, string stateAbbreviation, string serviceLineId) =>
                Authorized(state, context, () => new JArray(state.List("lookups", "onDemandProviders")
                    .Where(p => p["States"].Values<string>().Contains(stateAbbreviation, StringComparer.OrdinalIgnoreCase)
                        && p["ServiceLineIds"].Values<string>().Contains(serviceLineId))
                    .Select(p =>
                    {
                        var provider = (JObject)p.DeepClone();
                        provider.Remove("States");
                        provider.Remove("ServiceLineIds");
                        return provider;
                    }))));

            app.MapPost("/api/v1/Lookup/AppVersion", (HttpContext context) =>
            {
                var appName = (string)State.Body(context)["AppName"];
                lock (state.Data)
                {
                    var version = State.Find(state.List("lookups", "appVersions"), "AppName", appName);
                    if (version == null)
                    {
                        return State.Error("app_platform_unknown", "No app is published for that platform.");
                    }
                    var answer = (JObject)version.DeepClone();
                    answer.Remove("AppName");
                    answer["IdentityProviders"] = state.List("lookups", "identityProviders");
                    return State.Ok(answer);
                }
            });
        }

        private static bool Matches(string term, JToken item, params string[] fields)
        {
            return !string.IsNullOrWhiteSpace(term)
                && fields.Any(f => ((string)item[f] ?? "").Contains(term.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private static IResult Authorized(State state, HttpContext context, Func<JToken> answer)
        {
            return state.ForCaller(context, account => State.Ok(answer()));
        }
    }
}
