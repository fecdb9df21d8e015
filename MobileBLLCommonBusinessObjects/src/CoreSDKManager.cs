/*
 * Wraps the Android mobile SDK singleton in one shared manager and caches consult and message
 * state for callers. Each SDK call is wrapped in try/catch. A synchronous exception is logged
 * locally, reported to the caller as (false, -1, text), and then sent to the server log through
 * LogSDKError. Asynchronous results come back through the nested listener classes, which turn the
 * SDK's success and failure callbacks into a single Action. Refresh fetches messages and then
 * consults, deserializes both with Json.NET and passes them to ParseMessagesAndConsults. That
 * method rebuilds the three cached lists that the count and index methods read.
 */
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.OS;
using System.Threading;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using Mobile.Util.Common.Logging;
using Org.Json;
using Newtonsoft.Json;
using System.Collections;
using Android.Content;

namespace Mobile.BLL.Common.BusinessObjects
{
    /// <summary>
    /// View model for one consult, built by ParseMessagesAndConsults. Requested consults carry
    /// LatestMessage, locked ones carry RequestedDate and Provider, and the fields not set keep
    /// their defaults.
    /// </summary>
    public class CoreConsult
    {
        public string Status { get; set; }

        public int ConsultId { get; set; }

        public string CommunicationMethod { get; set; }

        public DateTime RequestedDate { get; set; }

        public string ConsultType { get; set; }

        public string Provider { get; set; }

        public string LatestMessage { get; set; }

        /// <summary>
        /// Exact, case-sensitive match on "Video", so a null or differently cased method gives
        /// false.
        /// </summary>
        public bool IsVideoConsult { get { return CommunicationMethod == "Video";  } }
    }

    /// <summary>
    /// Identifies an unviewed message that is listed on its own rather than folded into a requested
    /// or locked consult entry.
    /// </summary>
    public class PendingCoreMessage
    {
        public long MessageId { get; set; }

        public int ConsultId { get; set; }
    }

    public class CoreSDKManager
    {
        /// <summary>
        /// Application meta-data key for development api key
        /// </summary>
        public const string MOBILESDK_DEV_KEY = "com.dorvora.mobilesdk.devapikey";

        /// <summary>
        /// Application meta-data key for production api key
        /// </summary>
        public const string MOBILESDK_PROD_KEY = "com.dorvora.mobilesdk.prodapikey";

        /// <summary>
        /// Created eagerly when the type is first used. Together with the private constructor, this
        /// makes Instance the only object, so every caller shares the cached lists below.
        /// </summary>
        private static readonly CoreSDKManager _instance = new CoreSDKManager();

        /// <summary>
        /// Only ParseMessagesAndConsults clears and refills these three lists, after a fully
        /// successful Refresh; the count and index methods read them. They stay empty until the
        /// first successful refresh.
        /// </summary>
        private List<CoreConsult> _requestedConsults = new List<CoreConsult>();
        private List<CoreConsult> _lockedConsults = new List<CoreConsult>();
        private List<PendingCoreMessage> _messages = new List<PendingCoreMessage>();

        /// <summary>
        /// PEM text of the public key used by RSAEncrypt; GetKey strips its header and footer
        /// before the base64 decode.
        /// </summary>
        private string RSAKey = "<RSA key>";

        private CoreSDKManager() { }

        public static CoreSDKManager Instance { get { return _instance; } }
        /// <summary>
        /// Reads a string from the application's manifest meta-data. Returns null when the package
        /// manager, the application info or its meta-data bundle is missing, or when the key is
        /// absent from the bundle.
        /// </summary>
        private string GetApiKey(String keyName)
        {
            string result = null;

            // Uses the global application context rather than a passed one, so the value always
            // comes from this application's own manifest.
            var pm = Android.App.Application.Context.PackageManager;
            if (pm != null)
            {
                var appInfo = pm.GetApplicationInfo(Android.App.Application.Context.PackageName, PackageInfoFlags.MetaData);
                if (appInfo != null && appInfo.MetaData != null)
                {
                    result = appInfo.MetaData.GetString(keyName);
                }
            }

            return result;
        }

        #region Sdk interactions

        /// <summary>
        /// Calls corresponding method in core SDK.
        /// </summary>
        public void Init(global::Android.Content.Context context, string sdk_server, int? primary = null, int? secondary = null, int? tertiary = null, int? error = null)
        {
            var consumerKey = GetApiKey(MOBILESDK_PROD_KEY);
            // The key goes to the SDK only when it is non-blank and does not contain the literal
            // text checked here. Otherwise only a debug line is written, and the colors below are
            // still applied.
            if (!string.IsNullOrWhiteSpace(consumerKey) && !consumerKey.Contains("{{MOBILE_SDK_PROD_KEY}}"))
            {
                MobileSDK.GetInstance(context).SetApiKey(consumerKey);
            }
            else
            {
                Logger.Instance.Debug("Skipping Mobile SDK initialization.");
            }
            // Each optional color resource id is resolved to a color value with context.GetColor
            // and boxed as a Java Integer. A null argument is passed through as null for that
            // slot.
            MobileSDK.GetInstance(context).SetColors(
                primary == null ? null : new Java.Lang.Integer(context.GetColor((int)primary)),
                secondary == null ? null : new Java.Lang.Integer(context.GetColor((int)secondary)),
                tertiary == null ? null : new Java.Lang.Integer(context.GetColor((int)tertiary)),
                error == null ? null : new Java.Lang.Integer(context.GetColor((int)error))
                );
        }

        /// <summary>
        /// Makes server call to get core services data.
        /// Passes token to core sdk asynchronously.
        /// </summary>
        public void Login(Android.Content.Context context, Action<bool, int, string> OnCompletion)
        {
            try
            {
                // The verification runs on a thread-pool thread, so this method returns before any
                // result. The SDK login and OnCompletion run off the caller's thread.
                ThreadPool.QueueUserWorkItem(async delegate
                {
                    var dorvoraCoreServicesResponse = await PatientDetails.VerifyCoreServices();
                    // SDK login happens only for a successful response that reports core services,
                    // with the response's encrypted string used as the token. Any other response
                    // reports (false, -1, message) to the caller.
                    if (dorvoraCoreServicesResponse.Successful && dorvoraCoreServicesResponse.DorvoraCoreServices.HasCoreServices)
                    {
                        LoginWithToken(context, dorvoraCoreServicesResponse.DorvoraCoreServices.EncryptedRSAString, OnCompletion);
                    }
                    else
                    {
                        OnCompletion?.Invoke(false, -1, "Core services not available.");
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Exception verifying core services.");
                OnCompletion?.Invoke(false, -1, "Exception verifying core services.");
                return;
            }
        }

        /// <summary>
        /// Passes token to core sdk asynchronously.
        /// </summary>
        public void LoginWithToken(Context context, string token, Action<bool, int, string> OnCompletion)
        {
            try
            {
                // SDKListener turns the SDK's asynchronous outcome into OnCompletion: (true, 0,
                // null) on success or (false, code, error) on failure.
                MobileSDK.GetInstance(context).LoginWithToken(token, new SDKListener(OnCompletion));
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Exception logging in to SDK.");
                // The caller gets the callback, with -1 as the code, before the remote log is
                // attempted. Exceptions from logging are swallowed, so they cannot suppress the
                // callback.
                if (OnCompletion != null)
                {
                    OnCompletion(false, -1, "MobileSDK: login exception");
                }

                try
                {
                    #region LogContext
                    // Context for the server-side log. LogSDKError adds the exception messages and
                    // stack traces to this same dictionary.
                    Dictionary<string, string> errorValues = new Dictionary<string, string>();
                    errorValues.Add("Method", "LoginWithToken");
                    LogSDKError("Login to core mobile sdk failed", "error", errorValues, ex);
                    #endregion
                }
                catch (Exception logEx)
                {

                }
                return;
            }
        }

        public void Logout(Context context)
        {
            try
            {
                // Logout takes no callback, so a failure is only logged locally and remotely.
                MobileSDK.GetInstance(context).Logout();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Mobile SDK logout failed.");
                try
                {
                    #region LogContext
                    Dictionary<string, string> errorValues = new Dictionary<string, string>();
                    errorValues.Add("Method", "Logout");
                    LogSDKError("Logout from core mobile sdk failed", "error", errorValues, ex);
                    #endregion
                }
                catch (Exception logEx)
                {
                }
                return;
            }
        }

        /// <summary>
        /// Fetches the consult list as a JSON array. SDKListenerWithJSONArray delivers (true, data,
        /// null) or (false, null, error), and a synchronous exception gives (false, null, message).
        /// Refresh is its only caller in this class.
        /// </summary>
        private void GetConsults(Context context, Action<bool, JSONArray, string> onCompletion)
        {
            try
            {
                MobileSDK.GetInstance(context).GetConsults(new SDKListenerWithJSONArray(onCompletion));
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Mobile SDK get consults failed.");
                if (onCompletion != null)
                {
                    onCompletion(false, null, "Mobile SDK get constults failed.");
                }
                try
                {
                    #region LogContext
                    Dictionary<string, string> errorValues = new Dictionary<string, string>();
                    errorValues.Add("Method", "GetConsults");
                    LogSDKError("Failed to access core mobile sdk consults", "error", errorValues, ex);
                    #endregion
                }
                catch (Exception logEx)
                {
                }
                return;
            }
        }

        /// <summary>
        /// Same pattern as GetConsults, but for the message list; Refresh calls this one first.
        /// </summary>
        private void GetMessages(Context context, Action<bool, JSONArray, string> onCompletion)
        {
            try
            {
                MobileSDK.GetInstance(context).GetMessages(new SDKListenerWithJSONArray(onCompletion));
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Mobile SDK get messages failed.");
                if (onCompletion != null)
                {
                    onCompletion(false, null, "Mobile SDK get messages failed.");
                }

                try
                {
                    #region LogContext
                    Dictionary<string, string> errorValues = new Dictionary<string, string>();
                    errorValues.Add("Method", "GetMessages");
                    LogSDKError("Failed to access core mobile sdk messages", "error", errorValues, ex);
                    #endregion
                }
                catch (Exception logEx)
                {
                }
                return;
            }
        }

        public void MessageCenter(Context context, Action<bool, int, string> onCompletion)
        {
            try
            {
                // Opens the SDK's message center; the result arrives through SDKListener as
                // (success, code, error).
                MobileSDK.GetInstance(context).MessageCenter(new SDKListener(onCompletion));
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Mobile SDK message center failed.");
                if (onCompletion != null)
                {
                    onCompletion(false, -1, "Mobile SDK message center failed.");
                }

                try
                {
                    #region LogContext
                    Dictionary<string, string> errorValues = new Dictionary<string, string>();
                    errorValues.Add("Method", "MessageCenter");
                    LogSDKError("Failed to access core mobile sdk message center", "error", errorValues, ex);
                    #endregion
                }
                catch (Exception logEx)
                {

                }
                return;
            }
        }

        public void RequestConsult(Context context, Action<bool, int, string> onCompletion)
        {
            try
            {
                // Starts the SDK's consult request flow, with the same callback shape and failure
                // handling as MessageCenter.
                MobileSDK.GetInstance(context).RequestConsult(new SDKListener(onCompletion));
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Mobile SDK request consult failed.");
                if (onCompletion != null)
                {
                    onCompletion(false, -1, "Mobile SDK request constult failed.");
                }

                try
                {
                    #region LogContext
                    Dictionary<string, string> errorValues = new Dictionary<string, string>();
                    errorValues.Add("Method", "RequestConsult");
                    LogSDKError("Failed to request core mobile sdk consult", "error", errorValues, ex);
                    #endregion
                }
                catch (Exception logEx)
                {

                }
                return;
            }
        }

        /// <summary>
        /// Refreshes messages and consults.
        /// When both calls complete, invokes callback delegate.
        /// </summary>
        public void Refresh(Context context, Action OnCompletion)
        {
            Logger.Instance.Debug("Core SDK Refresh");
            // Consults are fetched only inside the message callback, so the two SDK calls run one
            // after the other and never overlap.
            GetMessages(context, (getMsgsCompleted, msgs, getMsgsError) =>
            {
                Logger.Instance.Debug("GetMessagesCompleted - " + getMsgsCompleted.ToString());
                // On either failure path, OnCompletion is still invoked exactly once. The cached
                // lists keep their previous contents, because ParseMessagesAndConsults runs only
                // when both calls succeed.
                if (getMsgsCompleted)
                {
                    List<SDKMessage> msgList = new List<SDKMessage>();
                    // A successful call with a null array is treated as an empty list, not as an
                    // error.
                    if (msgs != null)
                    {
                        Logger.Instance.Debug("CoreSDKManager : Refresh : msgList" + msgs.ToString());
                        // The Java JSONArray is turned into text and read back by Json.NET, which
                        // maps the JSON keys onto SDKMessage's property names.
                        msgList = JsonConvert.DeserializeObject<List<SDKMessage>>(msgs.ToString());
                    }
                    GetConsults(context, (getConsultsCompleted, consults, getConsultsError) =>
                    {
                        Logger.Instance.Debug("getConsultsCompleted - " + getConsultsCompleted.ToString());
                        if (getConsultsCompleted)
                        {
                            List<SDKConsult> consultsList = new List<SDKConsult>();
                            if (consults != null)
                            {
                                consultsList = JsonConvert.DeserializeObject<List<SDKConsult>>(consults.ToString());
                                Logger.Instance.Debug("CoreSDKManager : Refresh : consultsList" + consults.ToString());
                            }
                            foreach (var s in consultsList)
                            {
                                Logger.Instance.Debug("CoreSDKManager : Refresh : status - " + s.status + "  consult type - " + s.consult_type + "  date - " + s.requested_date.ToString());
                            }
                            Logger.Instance.Debug("Message count: " + msgList.Count.ToString());
                            Logger.Instance.Debug("Consult count: " + consultsList.Count.ToString());
                            // Replaces all cached state before the callback runs, so OnCompletion
                            // can read the new counts and entries.
                            ParseMessagesAndConsults(msgList, consultsList);

                            if (OnCompletion != null)
                            {
                                OnCompletion();
                            }
                        }
                        else
                        {
                            Logger.Instance.Error("Failed to get consults from SDK: " + getConsultsError);
                            if (OnCompletion != null)
                            {
                                OnCompletion();
                            }
                            try
                            {
                                #region LogContext
                                Dictionary<string, string> errorValues = new Dictionary<string, string>();
                                errorValues.Add("Method", "Refresh - GetConsults");
                                // Records the SDK's error text; when it is null, the entry is
                                // stored with a null value.
                                errorValues.Add("Error", getConsultsError);
                                LogSDKError("Failed to refresh core mobile sdk consults", "error", errorValues, null);
                                #endregion
                            }
                            catch (Exception logEx)
                            {
                            }
                            return;
                        }
                    });
                }
                else
                {
                    Logger.Instance.Error("Failed to get messages from SDK: " + getMsgsError);
                    if (OnCompletion != null)
                    {
                        OnCompletion();
                    }

                    try
                    {
                        #region LogContext
                        Dictionary<string, string> errorValues = new Dictionary<string, string>();
                        errorValues.Add("Method", "Refresh - GetMessages");
                        errorValues.Add("Error", getMsgsError);
                        LogSDKError("Failed to refresh core mobile sdk messages", "error", errorValues, null);
                        #endregion
                    }
                    catch (Exception logEx)
                    {

                    }
                    return;
                }
            });
        }

        public void StartVideoConsult(Context context, Action<bool, int, string> onCompletion)
        {
            try
            {
                // Starts a video consult without naming one; the overload below targets a specific
                // consult id.
                MobileSDK.GetInstance(context).StartVideo(new SDKListener(onCompletion));
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Mobile SDK start consult failed.");
                if (onCompletion != null)
                {
                    onCompletion(false, -1, "Mobile SDK start constult failed.");
                }

                try
                {
                    #region LogContext
                    Dictionary<string, string> errorValues = new Dictionary<string, string>();
                    errorValues.Add("Method", "StartVideoConsult");
                    LogSDKError("Failed to start core mobile sdk video consult", "error", errorValues, ex);
                    #endregion
                }
                catch (Exception logEx)
                {

                }
                return;
            }
        }

        public void StartVideoConsult(int consultId, Context context, Action<bool, int, string> onCompletion)
        {
            try
            {
                // Same as the overload above, except that it passes consultId to the SDK and adds
                // it to the remote log context.
                MobileSDK.GetInstance(context).StartVideo(consultId, new SDKListener(onCompletion));
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Mobile SDK start consult failed.");
                if (onCompletion != null)
                {
                    onCompletion(false, -1, "Mobile SDK start constult failed.");
                }

                try
                {
                    #region LogContext
                    Dictionary<string, string> errorValues = new Dictionary<string, string>();
                    errorValues.Add("Method", "StartVideoConsult");
                    errorValues.Add("ConsultId", consultId.ToString());
                    LogSDKError("Failed to start core mobile sdk video consult", "error", errorValues, ex);
                    #endregion
                }
                catch (Exception logEx)
                {

                }
                return;
            }
        }

        public int UnviewedMessageCount()
        {
            // Number of unviewed messages left as pending by the last successful Refresh; 0 before
            // any refresh.
            return _messages.Count;
        }

        public int RequestedMessageCount()
        {
            Logger.Instance.Debug("CoreSDKManager : RequestedMsgCount : Total Count : " + _requestedConsults.Count.ToString());
            // ParseMessagesAndConsults adds to _requestedConsults only consults whose status is
            // exactly "Requested". So this count equals the list size, and 0 to count minus 1 are
            // the valid indexes for GetRequestedConsult.
            return _requestedConsults.FindAll(x => x.Status.Equals("Requested")).Count;
        }

        public int LockedMessageCount()
        {
            // _lockedConsults receives only consults whose status is exactly "Locked", so this
            // count equals the list size and bounds GetLockedConsult's index.
            return _lockedConsults.FindAll(x => x.Status.Equals("Locked")).Count;
        }

        public CoreConsult GetRequestedConsult(int index)
        {
            // Indexes the list directly; an index outside 0 to RequestedMessageCount() minus 1
            // throws ArgumentOutOfRangeException.
            return _requestedConsults[index];
        }

        public CoreConsult GetLockedConsult(int index)
        {
            // Indexes the list directly; an index outside 0 to LockedMessageCount() minus 1 throws
            // ArgumentOutOfRangeException.
            return _lockedConsults[index];
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Rebuilds the three cached lists from one Refresh result by pairing each message with
        /// every consult that has the same id. A matched Requested consult becomes a requested
        /// entry and a matched Locked consult becomes a locked entry. For a consult with any other
        /// status, the message is kept as pending only if unviewed. A consult is added once per
        /// matching message, so one with no message never appears and one with two messages appears
        /// twice. Example: unviewed messages for consult 5 (Requested) and consult 9 (absent) give
        /// one requested entry and one pending message.
        /// </summary>
        private void ParseMessagesAndConsults(IEnumerable<SDKMessage> messages, IEnumerable<SDKConsult> consults)
        {
            // Clearing first means the lists reflect only this refresh; nothing carries over from
            // earlier calls.
            _requestedConsults.Clear();
            _lockedConsults.Clear();
            _messages.Clear();

            foreach (var d in consults)
            {
                Logger.Instance.Debug("CoreSDKManager : Refresh : status - " + d.status + "  consult type - " + d.consult_type + "  consult id - " + d.consult_id.ToString());
            }
            foreach (var msg in messages)
            {
                // Records whether any consult matched, so that an unviewed message for an unknown
                // consult is still listed as pending below.
                var foundMatch = false;
                Logger.Instance.Debug("ParseMessagesAndConsults : " + msg.consultation_id.ToString());
                foreach (var consult in consults)
                {
                    if (msg.consultation_id == consult.consult_id)
                    {
                        Logger.Instance.Debug("found match consult");
                        foundMatch = true;
                        // An unviewed message on a requested or locked consult is not added to
                        // _messages, so UnviewedMessageCount does not include it.
                        if (consult.IsStatusRequested)
                        {
                            // RequestedDate and Provider are not set here and keep their defaults.
                            _requestedConsults.Add(new CoreConsult
                            {
                                ConsultId = consult.consult_id,
                                Status = consult.status,
                                CommunicationMethod = consult.communication_method,
                                ConsultType = consult.consult_type,
                                LatestMessage = msg.latest_message,
                            });

                            Logger.Instance.Debug("ParseMessagesANdConsults : Requested consult " + _requestedConsults?.ToString());
                        }
                        else if (consult.IsStatusLocked)
                        {
                            _lockedConsults.Add(new CoreConsult
                            {
                                ConsultId = consult.consult_id,
                                Status = consult.status,
                                CommunicationMethod = consult.communication_method,
                                ConsultType = consult.consult_type,
                                RequestedDate = consult.requested_date,
                                Provider = msg.latest_message_sender, // Assuming that the latest message sender is the provider
                            });

                            Logger.Instance.Debug("ParseMessagesANdConsults : Locked consult");
                        }
                        else if (!msg.viewed)
                        {
                            // Reached only for a matched consult that is neither Requested nor
                            // Locked.
                            _messages.Add(new PendingCoreMessage
                            {
                                ConsultId = msg.consultation_id,
                                MessageId = msg.message_id
                            });
                        }
                    }
                }

                if (!foundMatch && !msg.viewed)
                {
                    _messages.Add(new PendingCoreMessage
                    {
                        ConsultId = msg.consultation_id,
                        MessageId = msg.message_id
                    });
                }
            }
        }

        private string GetKey()
        {
            // Leaves the base64 body of RSAKey; Convert.FromBase64String ignores any whitespace or
            // line breaks that remain.
            return RSAKey.Replace("-----BEGIN PUBLIC KEY-----", "").Replace("-----END PUBLIC KEY-----", "");
        }

        //function to return true if the array is equal to input
        private bool CompareBytearrays(byte[] array1, byte[] array2)
        {
            // Arrays of different length compare unequal, including a short result from ReadBytes
            // near the end of the stream; a null argument throws.
            if (array1.Length != array2.Length)
            {
                return false;
            }
            var i = 0;
            foreach (byte element in array1)
            {
                if (element != array2[i])
                    return false;
                i++;
            }

            return true;
        }

        /// <summary>
        /// Encrypts the ASCII bytes of input with the public key and returns the result as base64.
        /// Passing false to Encrypt selects PKCS#1 v1.5 padding rather than OAEP, which limits
        /// input to the key size in bytes minus 11. Non-ASCII characters are replaced by ASCII
        /// encoding before encryption.
        /// </summary>
        private string RSAEncrypt(string input)
        {
            var key = GetKey();
            var keyBytes = Convert.FromBase64String(key);
            var rsa = DecodeX509PublicKey(keyBytes);

            var bytes = Encoding.ASCII.GetBytes(input);

            var encrypted = rsa.Encrypt(bytes, false);

            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Parses a DER SubjectPublicKeyInfo by hand and returns a provider holding its modulus and
        /// exponent. It returns null if any tag or header differs from what is expected, or if
        /// reading fails. BinaryReader reads little-endian, so each tag byte and its length-form
        /// byte appear swapped in the ushort values compared below. Only long-form lengths of one
        /// or two bytes are accepted for the outer sequence, the bit string, the inner sequence and
        /// the modulus.
        /// </summary>
        private RSACryptoServiceProvider DecodeX509PublicKey(byte[] x509key)
        {
            // encoded OID sequence for  PKCS #1 rsaEncryption szOID_RSA_RSA = "1.2.840.113549.1.1.1"
            byte[] head = { 0x30, 0x0d, 0x06, 0x09, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x01, 0x01, 0x01, 0x05, 0x00 };

            // --------- Set up stream to read the asn.1 encoded SubjectPublicKeyInfo blob ------
            var binr = new BinaryReader(new MemoryStream(x509key)); //wrap Memory Stream with BinaryReader for easy reading
            ushort twobytes = 0;
            try
            {
                // The outer sequence's length bytes are skipped, not checked against the size of
                // the data.
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                // The 15 bytes after the outer header must equal head exactly, or null is
                // returned.
                var seqdata = binr.ReadBytes(15);
                if (!CompareBytearrays(seqdata, head)) //make sure data is PKCS#8 ASN.1 EncodedKey
                    return null;

                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8103) //data read as little endian order (actual data order for Bit String is 03 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8203)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                // The first content byte of a DER bit string counts its unused bits, and it must
                // be zero here.
                var bt = binr.ReadByte();
                if (bt != 0x00)     //expect null byte next
                    return null;

                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                twobytes = binr.ReadUInt16();
                byte lowbyte = 0x00;
                byte highbyte = 0x00;

                if (twobytes == 0x8102) //data read as little endian order (actual data order for Integer is 02 81)
                    lowbyte = binr.ReadByte();  // read next bytes which is bytes in modulus
                else if (twobytes == 0x8202)
                {
                    highbyte = binr.ReadByte(); //advance 2 bytes
                    lowbyte = binr.ReadByte();
                }
                else
                    return null;
                // For the two-byte form the length is big-endian, so the bytes are placed low byte
                // first for BitConverter on a little-endian machine. Example: 02 82 01 01 gives
                // highbyte 1 and lowbyte 1, so modsize is 257.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };   //reverse byte order since asn.1 key uses big endian order
                int modsize = BitConverter.ToInt32(modint, 0);

                byte firstbyte = binr.ReadByte();
                // Peeks at the first modulus byte and steps back, so that byte is read again below
                // unless it is a leading zero. Example: with a leading 00, modsize 257 becomes 256
                // and the zero is dropped.
                binr.BaseStream.Seek(-1, SeekOrigin.Current);

                if (firstbyte == 0x00)
                {   //if first byte (highest order) of modulus is zero, don't include it
                    binr.ReadByte();    //skip this null byte
                    modsize -= 1;   //reduce modulus buffer size by 1
                }

                byte[] modulus = binr.ReadBytes(modsize);   //read the modulus bytes

                if (binr.ReadByte() != 0x02)            //expect an Integer for the exponent data
                    return null;
                // The exponent length is read as a single short-form byte, and that many bytes
                // follow.
                int expbytes = binr.ReadByte();        // should only need one byte for actual exponent data (for all useful values)
                byte[] exponent = binr.ReadBytes(expbytes);

                // ------- create RSACryptoServiceProvider instance and initialize with public key -----
                var rsa = new RSACryptoServiceProvider();
                var rsaKeyInfo = new RSAParameters
                {
                    Modulus = modulus,
                    Exponent = exponent
                };
                // Only Modulus and Exponent are set, so the provider can encrypt but holds no
                // private key.
                rsa.ImportParameters(rsaKeyInfo);

                return rsa;
            }
            catch (Exception ex)
            {
                // A read past the end or an import error also yields null. The finally block
                // closes the reader, and with it the memory stream, on every path.
                return null;
            }
            finally { binr.Close(); }
        }
        /// <summary>
        /// Adapter passed to the Java SDK; deriving from Java.Lang.Object lets the Xamarin binding
        /// expose it as a Java listener. Success maps to (true, 0, null) and failure to (false,
        /// code, error); with a null callback, it only logs.
        /// </summary>
        internal class SDKListener : Java.Lang.Object, MobileSDK.IOnCompleteListener
        {
            private readonly Action<bool, int, string> _onCompletion;

            public SDKListener(Action<bool, int, string> onCompletion)
            {
                this._onCompletion = onCompletion;
            }

            public void OnFailure(int code, string error)
            {
                // Logged at debug level only; handling of the failure is left to the callback.
                Logger.Instance.Debug("SDK operation failed: {0}:{1}", code, error);
                if (_onCompletion != null)
                {
                    _onCompletion(false, code, error);
                }
            }

            public void OnSuccess()
            {
                Logger.Instance.Debug("SDK operation succeeded!");
                if (_onCompletion != null)
                {
                    _onCompletion(true, 0, null);
                }
            }
        }

        /// <summary>
        /// Same adapter for SDK calls that return a JSON array. Failure passes a null array with
        /// the error text.
        /// </summary>
        internal class SDKListenerWithJSONArray : Java.Lang.Object, MobileSDK.IOnCompleteWithJSONArrayListener
        {
            private readonly Action<bool, JSONArray, string> _onCompletion;

            public SDKListenerWithJSONArray(Action<bool, JSONArray, string> onCompletion)
            {
                this._onCompletion = onCompletion;
            }

            public void OnFailure(int code, string error)
            {
                Logger.Instance.Debug("SDK operation failed: {0}:{1}", code, error);
                if (_onCompletion != null)
                {
                    _onCompletion(false, null, error);
                }
            }

            public void OnSuccess(JSONArray data)
            {
                Logger.Instance.Debug("SDK operation with json array succeeded!");
                if (_onCompletion != null)
                {
                    // The array goes to the callback unchanged and may be null; Refresh treats a
                    // null array as empty.
                    _onCompletion(true, data, null);
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds each exception in the InnerException chain to errorValues and posts the result to
        /// the server log on a thread-pool thread. The outermost exception uses the keys Exception
        /// and StackTrace, and deeper ones add " 1", " 2" and so on. Example: an exception with one
        /// inner exception adds four keys. The caller's dictionary is changed in place, same-named
        /// keys are overwritten, and a null ex sends only the caller's values.
        /// </summary>
        public void LogSDKError(string error, string severity, Dictionary<string, string> errorValues, Exception ex)
        {
            try
            {
                var depth = 0;
                while (ex != null)
                {
                    var suffix = depth == 0 ? "" : " " + depth.ToString();
                    errorValues["Exception" + suffix] = ex.Message;
                    errorValues["StackTrace" + suffix] = ex.StackTrace;
                    ex = ex.InnerException;
                    depth++;
                }
            }
            catch (Exception logEx)
            {
            }
            // The method returns before the log call finishes, and the outcome of that call is not
            // reported to anyone.
            ThreadPool.QueueUserWorkItem(async delegate
            {
                await UserAccount.LogGenericMessage(severity, error, errorValues);
            });
        }
    }
}
