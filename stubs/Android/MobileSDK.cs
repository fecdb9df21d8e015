/*
 * Stand-in for the maker's core-services mobile SDK, a Java library that runs on the device and
 * cannot be had:
 * - its Java class com/dorvora/members/sdk/TDTask, which the binding TDTask (BLL) creates and calls
 *   through the JNI handle table: a named task with its start time (when made), its end time (when
 *   completed or cancelled), cancelled and executing flags, and an error code and text;
 * - MobileSDK, with its listener interfaces, which CoreSDKManager calls. It keeps in memory the
 *   members (by the token they sign in with), the signed-in session, and each member's consults
 *   and messages. LoginWithToken needs a non-empty token; a call made signed out fails through
 *   OnFailure. A member's message center starts with one unviewed welcome message that belongs to
 *   no consult. RequestConsult adds a Requested video consult with an unviewed message;
 *   StartVideo(consultId) locks that consult, the provider writing in its thread; StartVideo()
 *   starts an on-demand video consult, locked at once; MessageCenter marks the messages viewed.
 *   GetConsults/GetMessages answer JSONArrays with the SDK's field names. Callbacks are made before
 *   the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Newtonsoft.Json.Linq;
using Org.Json;

namespace Com.Dorvora.Members.Sdk
{
    [Register("com/dorvora/members/sdk/TDTask")]
    internal sealed class TDTask
    {
        private readonly string _name;
        private readonly long _startTime;
        private long _endTime;
        private bool _cancelled;
        private bool _executing;
        private string _cancelReason;
        private bool _failed;
        private int _errorCode;
        private string _errorString;

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public TDTask(string name)
        {
            _name = name;
            _startTime = CurrentTimeMillis();
            _executing = true;
        }

        [Register("getName", "()Ljava/lang/String;", "")]
        public string getName()
        {
            return _name;
        }

        [Register("getStartTime", "()J", "")]
        public long getStartTime()
        {
            return _startTime;
        }

        [Register("getEndTime", "()J", "")]
        public long getEndTime()
        {
            return _endTime;
        }

        [Register("isCancelled", "()Z", "")]
        public bool isCancelled()
        {
            return _cancelled;
        }

        [Register("isExecuting", "()Z", "")]
        public bool isExecuting()
        {
            return _executing;
        }

        [Register("cancel", "()V", "")]
        public void cancel()
        {
            cancel(null);
        }

        [Register("cancel", "(Ljava/lang/String;)V", "")]
        public void cancel(string reason)
        {
            if (_executing)
            {
                _cancelled = true;
                _cancelReason = reason;
                end();
            }
        }

        [Register("complete", "()V", "")]
        public void complete()
        {
            if (_executing)
            {
                end();
            }
        }

        [Register("setError", "()V", "")]
        public void setError()
        {
            _failed = true;
        }

        [Register("setError", "(ILjava/lang/String;)V", "")]
        public void setError(int errorCode, string errorString)
        {
            _failed = true;
            _errorCode = errorCode;
            _errorString = errorString;
        }

        private void end()
        {
            _executing = false;
            _endTime = CurrentTimeMillis();
        }

        private static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}

namespace Mobile.BLL.Common.BusinessObjects
{
    public sealed class MobileSDK : Java.Lang.Object
    {
        private const int ErrorInvalidToken = 400;
        private const int ErrorNotLoggedIn = 401;
        private const int ErrorUnknownConsult = 404;
        private const string NotLoggedIn = "Not logged in.";

        private static readonly MobileSDK Sdk = new MobileSDK();

        private readonly Dictionary<string, Member> _members = new Dictionary<string, Member>();
        private Member _session;
        private int _lastConsultId = 1000;
        private long _lastMessageId;
        private string _apiKey;
        private Java.Lang.Integer[] _colors;

        private MobileSDK()
        {
        }

        public interface IOnCompleteListener
        {
            void OnFailure(int code, string error);
            void OnSuccess();
        }

        public interface IOnCompleteWithJSONArrayListener
        {
            void OnFailure(int code, string error);
            void OnSuccess(JSONArray data);
        }

        public static MobileSDK GetInstance(Context context)
        {
            return Sdk;
        }

        public void SetApiKey(string apiKey)
        {
            _apiKey = apiKey;
        }

        public void SetColors(Java.Lang.Integer primary, Java.Lang.Integer secondary, Java.Lang.Integer tertiary, Java.Lang.Integer error)
        {
            _colors = new[] { primary, secondary, tertiary, error };
        }

        public void LoginWithToken(string token, IOnCompleteListener listener)
        {
            if (string.IsNullOrEmpty(token))
            {
                listener.OnFailure(ErrorInvalidToken, "A token is required to log in.");
                return;
            }
            lock (_members)
            {
                if (!_members.TryGetValue(token, out var member))
                {
                    member = new Member();
                    member.Messages.Add(NewMessage(0, "Welcome", "General", "Welcome! Your care team is here for you.", "Care Team"));
                    _members[token] = member;
                }
                _session = member;
            }
            listener.OnSuccess();
        }

        public void Logout()
        {
            lock (_members)
            {
                _session = null;
            }
        }

        public void GetConsults(IOnCompleteWithJSONArrayListener listener)
        {
            Answer(listener, member => new JSONArray(new JArray(member.Consults.ConvertAll(c => c.DeepClone()))));
        }

        public void GetMessages(IOnCompleteWithJSONArrayListener listener)
        {
            Answer(listener, member => new JSONArray(new JArray(member.Messages.ConvertAll(m => m.DeepClone()))));
        }

        public void MessageCenter(IOnCompleteListener listener)
        {
            Answer(listener, member =>
            {
                foreach (var message in member.Messages)
                {
                    message["viewed"] = true;
                }
                return null;
            });
        }

        public void RequestConsult(IOnCompleteListener listener)
        {
            Answer(listener, member =>
            {
                var consult = NewConsult("Requested", false);
                member.Consults.Add(consult);
                member.Messages.Add(NewMessage((int)consult["consult_id"], "Consult requested", "Consult", "Your consult request was received.", "Care Team"));
                return null;
            });
        }

        public void StartVideo(IOnCompleteListener listener)
        {
            Answer(listener, member =>
            {
                var consult = NewConsult("Locked", true);
                member.Consults.Add(consult);
                member.Messages.Add(NewMessage((int)consult["consult_id"], "Video visit", "Consult", "Your provider is ready for your video visit.", "On-call provider"));
                return null;
            });
        }

        public void StartVideo(int consultId, IOnCompleteListener listener)
        {
            Answer(listener, member =>
            {
                var consult = member.Consults.Find(c => (int)c["consult_id"] == consultId);
                if (consult == null)
                {
                    return "No consult " + consultId + ".";
                }
                consult["status"] = "Locked";
                var message = member.Messages.Find(m => (int)m["consultation_id"] == consultId);
                message["latest_message"] = "Your provider is ready for your video visit.";
                message["latest_message_sender"] = "Consult provider";
                message["thread_count"] = (long)message["thread_count"] + 1;
                message["updated_at"] = DateTime.UtcNow;
                message["viewed"] = false;
                return null;
            });
        }

        private JObject NewConsult(string status, bool onDemand)
        {
            return new JObject
            {
                ["consult_id"] = ++_lastConsultId,
                ["consult_type"] = "General Medical",
                ["status"] = status,
                ["communication_method"] = "Video",
                ["requested_date"] = DateTime.UtcNow,
                ["is_on_demand"] = onDemand
            };
        }

        private JObject NewMessage(int consultId, string subject, string topicType, string text, string sender)
        {
            return new JObject
            {
                ["message_id"] = ++_lastMessageId,
                ["consultation_id"] = consultId,
                ["is_primary"] = true,
                ["subject"] = subject,
                ["thread_title"] = subject,
                ["thread_count"] = 1L,
                ["topic_type"] = topicType,
                ["latest_message"] = text,
                ["latest_message_sender"] = sender,
                ["member_first_nm"] = null,
                ["updated_at"] = DateTime.UtcNow,
                ["viewed"] = false
            };
        }

        // Runs the call on the signed-in member; the call answers null when it succeeds, or its error.
        private void Answer(IOnCompleteListener listener, Func<Member, string> call)
        {
            string error;
            lock (_members)
            {
                error = _session == null ? NotLoggedIn : call(_session);
            }
            if (error == NotLoggedIn)
            {
                listener.OnFailure(ErrorNotLoggedIn, error);
            }
            else if (error != null)
            {
                listener.OnFailure(ErrorUnknownConsult, error);
            }
            else
            {
                listener.OnSuccess();
            }
        }

        private void Answer(IOnCompleteWithJSONArrayListener listener, Func<Member, JSONArray> call)
        {
            JSONArray data;
            lock (_members)
            {
                data = _session == null ? null : call(_session);
            }
            if (data == null)
            {
                listener.OnFailure(ErrorNotLoggedIn, NotLoggedIn);
            }
            else
            {
                listener.OnSuccess(data);
            }
        }

        private class Member
        {
            public List<JObject> Consults { get; } = new List<JObject>();
            public List<JObject> Messages { get; } = new List<JObject>();
        }
    }
}
