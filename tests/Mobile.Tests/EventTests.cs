/*
 * Drives the signed-in EventService and the UnsecureEventService against the shared test server,
 * then reads the server's kept event log back and checks which kinds of event were stored, in what
 * order and with which fields. The log is shared by every test in the collection, so each test
 * puts a unique id into its calls and filters the log on that id. Every read or write of the
 * server state locks its Data object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.ServiceAccess;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// Tests in the "server" collection share one ServerFixture and are not run in parallel with
    /// each other, so state one test writes is still there for the next.
    /// </summary>
    [Collection("server")]
    public class EventTests
    {
        private readonly ServerFixture _server;

        public EventTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task SignedInUsersEventsAreKept()
        {
            var events = new EventService(ServerFixture.UserName, ServerFixture.Password);
            // This fresh id is put into every call below so that Log can pick out this run's
            // events from the shared log.
            var token = ClinicServer.State.NewId("log");

            Assert.True((await events.LogVideoEvents(Messages(token))).Successful);
            Assert.True((await events.LogVideoSessionInit("V1", "init", token)).Successful);
            Assert.True((await events.LogVideoSessionStart("V1", "S1", 7, "start", token)).Successful);
            Assert.True((await events.LogVideoSessionStop("V1", "S1", 7, "stop", token)).Successful);
            Assert.True((await events.LogVideoSessionTraceMessage("V1", "trace", token)).Successful);
            Assert.True((await events.LogGenericEvent("Error", "camera failed " + token, new Dictionary<string, string> { { "Screen", "Waiting room" } })).Successful);
            // A wrong password must fail, and nothing is stored for it, so the expected list below
            // has only six kinds.
            Assert.False((await new EventService(ServerFixture.UserName, "wrong").LogVideoSessionInit("V1", "init", token)).Successful);

            var kept = Log(token);
            // The kinds are expected in the same order as the calls above, so the log keeps
            // entries in the order they arrive.
            Assert.Equal(new[] { "VideoEvents", "Initialize", "SessionStart", "SessionEnd", "TraceMessage", "Generic" }, kept.Select(e => (string)e["Kind"]));
            // Every kept event must carry the same fixed encrypted user id, so the signed-in
            // account is resolved for every kind of call.
            Assert.All(kept, e => Assert.Equal("U7f3a9c21d4e0", (string)e["UserIdEncrypted"]));
            Assert.Equal("camera failed " + token, (string)kept[5]["Message"]);
            // Content starts with the entries of the dictionary passed in, followed by client
            // details the service adds; only the start of the text is checked.
            Assert.StartsWith("[Screen, Waiting room], [Client OS Version, ", (string)kept[5]["Content"]);
        }

        [Fact]
        public async Task ParticipantEventsNeedAKnownInvitationToken()
        {
            var invitation = ClinicServer.State.NewId("I");
            // The invitation must be in the participants list before any call below, or the calls
            // would be refused as unknown.
            lock (_server.Server.State.Data)
            {
                _server.Server.State.List("visits", "participants").Add(new JObject { ["InvitationToken"] = invitation });
            }
            var events = new UnsecureEventService();

            Assert.True((await events.LogVideoEvents(invitation, Messages("log-2"))).Successful);
            Assert.True((await events.LogVideoSessionInit("V1", "init", "log-2", invitation)).Successful);
            Assert.True((await events.LogVideoSessionStart("V1", "S2", 8, "start", "log-2", invitation)).Successful);
            Assert.True((await events.LogVideoSessionStop("V1", "S2", 8, "stop", "log-2", invitation)).Successful);
            Assert.True((await events.LogVideoSessionTraceMessage("V1", "trace", "log-2", invitation)).Successful);
            // A token that is not in the participants list gives its own error code.
            Assert.Equal("participant_token_invalid", (await events.LogVideoSessionInit("V1", "init", "log-2", "unknown")).Messages.Single().Code);
            // An empty message list is refused even when the invitation is known.
            Assert.Equal("log_event_empty", (await events.LogVideoEvents(invitation, new List<VideoEventMessage>())).Messages.Single().Code);

            // The filter uses the invitation id, which is new each run, not the fixed logging
            // token "log-2".
            var kept = Log(invitation);
            Assert.Equal(new[] { "VideoEvents", "Initialize", "SessionStart", "SessionEnd", "TraceMessage" }, kept.Select(e => (string)e["Kind"]));
            // Messages are stored as sent, so the first entry's first message is the one built by
            // Messages.
            Assert.Equal("connected", (string)kept[0]["Messages"][0]["Event"]);
        }

        private static List<VideoEventMessage> Messages(string loggingToken)
        {
            // A single message is enough to pass the empty-list check; its logging token is what
            // lets Log find the batch.
            return new List<VideoEventMessage> { new VideoEventMessage { ConferenceLoggingToken = loggingToken, Event = "connected", StatusCode = "200", Timestamp = DateTime.UtcNow } };
        }

        /// <summary>The events kept by the stand-in that mention the given token.</summary>
        private JObject[] Log(string token)
        {
            lock (_server.Server.State.Data)
            {
                // The match is on each entry's whole JSON text, so the token may sit in any field;
                // ToArray copies the result while the lock is still held.
                return _server.Server.State.List("events", "log").OfType<JObject>().Where(e => e.ToString().Contains(token)).ToArray();
            }
        }
    }
}
