/*
 * Part of the clinic backend stand-in: event logging. Video events and video-session events (its
 * start, stop, trace...) of a signed-in user or of a visit participant (by the invitation token
 * that the visits area issued), and generic client events. Each one is kept, in order, under
 * events.log, with its Kind (VideoEvents, Generic, or the session event's name) and who logged it.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Events
    {
        private static readonly string[] SessionEvents = { "Initialize", "SessionStart", "SessionEnd", "TraceError", "TraceMessage" };

        public static void Map(WebApplication app, State state)
        {
            app.MapPost("/api/v3/logs/user/video", (HttpContext context) => ByUser(state, context, VideoEvents));
            app.MapPost("/api/v1/Logging/LogVideoSession", (HttpContext context) => ByUser(state, context, SessionEvent));
            app.MapPost("/api/v1/logevents", (HttpContext context) => ByUser(state, context, body => string.IsNullOrEmpty((string)body["Message"]) ? null : "Generic"));
            app.MapPost("/api/v3/logs/participant/video", (HttpContext context) => ByParticipant(state, context, VideoEvents));
            app.MapPost("/api/v1/Logging/LogVideoSessionForParticipant", (HttpContext context) => ByParticipant(state, context, SessionEvent));
        }

        private static string VideoEvents(JObject body)
        {
            return body["Messages"] is JArray messages && messages.Count > 0 ? "VideoEvents" : null;
        }

        private static string SessionEvent(JObject body)
        {
            return SessionEvents.FirstOrDefault(name => body[name] is JObject);
        }

        private static IResult ByUser(State state, HttpContext context, Func<JObject, string> kindOf)
        {
            var body = State.Body(context);
            return state.ForCaller(context, account =>
            {
                return Log(state, body, kindOf(body), "UserIdEncrypted", account["UserIdEncrypted"]);
            });
        }

        private static IResult ByParticipant(State state, HttpContext context, Func<JObject, string> kindOf)
        {
            var body = State.Body(context);
            lock (state.Data)
            {
                var token = (string)body["InvitationToken"];
                if (string.IsNullOrEmpty(token) || State.Find(state.List("visits", "participants"), "InvitationToken", token) == null)
                {
                    return State.Error("participant_token_invalid", "The invitation is not valid.", StatusCodes.Status401Unauthorized);
                }
                return Log(state, body, kindOf(body), "InvitationToken", token);
            }
        }

        private static IResult Log(State state, JObject body, string kind, string by, JToken who)
        {
            if (kind == null)
            {
                return State.Error("log_event_empty", "There is no event to log.");
            }
            var entry = (JObject)body.DeepClone();
            entry["Kind"] = kind;
            entry[by] = who;
            entry["Logged"] = DateTime.UtcNow;
            state.List("events", "log").Add(entry);
            return State.Ok(new JObject());
        }
    }
}
