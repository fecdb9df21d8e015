/*
 * Turns raw JSON service replies into ServiceResponse objects and decides their Successful flag.
 * Each Validate method parses the string with JObject.Parse and, where one applies, fills a typed
 * response from it. It then passes the same JObject to ParseErrorMessages, which collects server
 * messages through ParseMessages and CanAdd. Success depends on whether any message was collected,
 * and login replies get extra checks. Any exception along the way, including those thrown by the
 * strict type checks in the GetXFromJToken helpers, is logged and turned into a failed response
 * carrying ParseResponseException, so callers get a response object instead of an exception.
 */
namespace Mobile.SAL.Common.REST
{
    using System;
    using System.Collections.Generic;
    using DataTransferObjects.Response;
    using DOL.Common;
    using Newtonsoft.Json.Linq;
    using Util.Common.Logging;

    public abstract class AService
    {
        /// <summary>
        /// Message code added whenever the reply text could not be parsed or validated; callers
        /// find it in Messages with Successful set to false.
        /// </summary>
        protected const string ParseResponseException = "error_parse_service_response";

        /// <summary>
        /// Parses and validates the response.
        /// </summary>
        public ServiceResponse ValidateGenericResponse(string response)
        {
            // Created before the try so the catch path can add the parse-failure code to this same
            // instance.
            ServiceResponse serviceResponse = new ServiceResponse();

            try
            {
                Logger.Instance.Debug("Response: {0}", response);
                var jObject = JObject.Parse(response);
                ParseErrorMessages(serviceResponse, jObject);

                // Any collected message makes the call fail, whether or not it is an error: one
                // entry with IsError false still gives Count 1 and Successful false. Codes dropped
                // by CanAdd do not count.
                serviceResponse.Successful = (serviceResponse.Messages.Count < 1);

                return serviceResponse;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed validating response.");
                serviceResponse.Successful = false;

                serviceResponse.AddMessage(ParseResponseException);
            }

            return serviceResponse;
        }

        /// <summary>
        /// Parses and validates the response.
        /// </summary>
        public T ValidateResponse<T>(string response) where T : ServiceResponse, new()
        {
            try
            {
                Logger.Instance.Debug("Response: {0}", response);

                JObject jObject = JObject.Parse(response);
                // The whole object is deserialized into T first; ParseErrorMessages then appends
                // messages read from the same JObject.
                var serviceResponse = jObject.ToObject<T>();
                ParseErrorMessages(serviceResponse, jObject);

                serviceResponse.Successful = (serviceResponse.Messages.Count < 1);

                return serviceResponse;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed parsing response.");
                // A new T is built here because the partly filled instance from the try block is
                // out of scope; only Successful and the parse-failure code are set on it.
                T serviceResponse = new T();
                serviceResponse.Successful = false;

                serviceResponse.AddMessage(ParseResponseException);

                return serviceResponse;
            }
        }

        /// <summary>
        /// Parses and validates the response.
        /// </summary>
        public UserAccountResponse ValidateLoginResponse(string response, string userName)
        {
            // This instance is replaced by the deserialized one when UserInfo is present; when
            // UserInfo is missing it stays empty with Successful false.
            UserAccountResponse userAccountResponse = new UserAccountResponse();

            try
            {
                Logger.Instance.Debug("Login response: {0}", response);

                JObject jObject = JObject.Parse(response);
                var token = jObject["UserInfo"];

                // A missing key and an explicit JSON null both count as absent.
                if (IsJTokenNull(token))
                {
                    userAccountResponse.Successful = false;
                    Logger.Instance.Info("Login failed for user {0}.  UserInfo not found.", userName);
                }
                else
                {
                    if (jObject != null)
                    {
                        userAccountResponse = jObject.ToObject<UserAccountResponse>();
                    }

                    // A UserInfo object alone is not enough: its UserIdEncrypted must also be
                    // non-blank for the login to count as successful.
                    if (userAccountResponse.UserInfo != null && !string.IsNullOrWhiteSpace(userAccountResponse.UserInfo.UserIdEncrypted))
                    {
                        userAccountResponse.Successful = true;
                    }
                    else
                    {
                        userAccountResponse.Successful = false;
                        Logger.Instance.Info("Login failed for user {0}.  Invalid UserId.", userName);
                    }
                }



                // Runs on both branches, so server messages are collected even when UserInfo was
                // absent.
                ParseErrorMessages(userAccountResponse, jObject);

                // The &= keeps an earlier false. For example, a reply with UserIdEncrypted "abc"
                // whose only message is gen_success stays true, because CanAdd drops that code. A
                // reply without UserInfo stays false whatever messages it has.
                userAccountResponse.Successful &= (userAccountResponse.Messages.Count < 1);

                return userAccountResponse;
            }
            catch (Exception ex)
            {
                // The raw reply is logged in full so that unparseable login payloads can be
                // inspected.
                Logger.Instance.Error(ex, "Failed to parse login response.  Raw response [{0}].",
                    response);
                UserAccountResponse result = new UserAccountResponse {Successful = false};

                result.AddMessage(ParseResponseException);

                return result;
            }
        }

        /// <summary>
        /// Parses and validates the response.
        /// </summary>
        public DoctorAccountResponse ValidateDoctorLoginResponse(string response, string userName)
        {
            DoctorAccountResponse doctorAccountResponse = new DoctorAccountResponse();

            try
            {
                Logger.Instance.Debug("Login response: {0}", response);

                JObject jObject = JObject.Parse(response);
                if (jObject != null)
                {
                    doctorAccountResponse = jObject.ToObject<DoctorAccountResponse>();
                }

                // Doctor and CurrentSchedule are read again from their own tokens after the
                // whole-object deserialization, which overwrites anything ToObject put there.
                var token = jObject["Doctor"];
                if (!IsJTokenNull(token))
                {
                    doctorAccountResponse.Doctor = token.ToObject<Doctor>();
                }

                token = jObject["CurrentSchedule"];
                if (!IsJTokenNull(token))
                {
                    doctorAccountResponse.CurrentSchedule = token.ToObject<Schedule>();
                    // SpecifyKind relabels the times as UTC without shifting them: 09:00 with
                    // Unspecified kind becomes 09:00 Utc.
                    doctorAccountResponse.CurrentSchedule.StartTime = DateTime.SpecifyKind(doctorAccountResponse.CurrentSchedule.StartTime, DateTimeKind.Utc);
                    doctorAccountResponse.CurrentSchedule.EndTime = DateTime.SpecifyKind(doctorAccountResponse.CurrentSchedule.EndTime, DateTimeKind.Utc);
                }

                ParseErrorMessages(doctorAccountResponse, jObject);

                doctorAccountResponse.Successful = (doctorAccountResponse.Messages.Count < 1);

                return doctorAccountResponse;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to parse login response");
                DoctorAccountResponse result = new DoctorAccountResponse {Successful = false};

                result.AddMessage(ParseResponseException);

                return result;
            }
        }

        /// <summary>
        /// ErrorMessages take precedence. UserMessages are read only when nothing was added from
        /// ErrorMessages, for example when its only entry is gen_success.
        /// </summary>
        protected void ParseErrorMessages(ServiceResponse serviceResponse, JObject o)
        {
            if (!ParseMessages(serviceResponse, o, "ErrorMessages"))
            {
                ParseMessages(serviceResponse, o, "UserMessages");
            }
        }

        private bool ParseMessages(ServiceResponse serviceResponse, JObject o, string msgType)
        {
            // If the key is present but its value is not an array, InvalidCastException is thrown,
            // and the calling Validate method's catch turns it into a parse failure.
            var errorMessages = GetArrayFromJToken(o[msgType]);
            bool foundMessage = false;

            if (errorMessages != null)
            {
                foreach (var error in errorMessages)
                {
                    var code = GetStringFromJToken(error["Code"]);
                    var associatedValueList = GetArrayFromJToken(error["AssociatedValueList"])?.ToObject<List<string>>();
                    // IsError is mandatory: a missing or non-boolean value throws, and the whole
                    // reply is treated as unparseable.
                    var isError = GetBoolFromJToken(error["IsError"]);
                    List<string> msgs = null;
                    var msgsArray = GetArrayFromJToken(error["Messages"]);

                    if (msgsArray != null)
                    {
                        msgs = msgsArray.ToObject<List<string>>();
                    }

                    Logger.Instance.Info("Service Error Message.  Code:[{0}] AssociatedValues:[{1}] IsError:[{2}] Messages:[{3}]", code, associatedValueList, isError, msgs);

                    if (CanAdd(code))
                    {
                        serviceResponse.AddMessage(code, associatedValueList, isError, msgs);
                        foundMessage = true;
                    }
                }
            }
            else
            {
                // When there is no array, a bare "message" string (checked first) or "Message"
                // string becomes a single error. Its code comes from errorCode, or is http_error
                // when that is blank. For example, {"Message":"Not found"} yields code http_error,
                // IsError true and messages ["Not found"].
                var message = GetStringFromJToken(o["message"]);

                if (string.IsNullOrWhiteSpace(message))
                {
                    message = GetStringFromJToken(o["Message"]);
                }
                
                var errorCode = GetStringFromJToken(o["errorCode"]);

                if (!string.IsNullOrWhiteSpace(message))
                {
                    Logger.Instance.Error(message);
                    errorCode = string.IsNullOrWhiteSpace(errorCode) ? "http_error" : errorCode;
                    serviceResponse.AddMessage(errorCode, null, true, new List<string> { message });
                    foundMessage = true;
                }
            }

            // True only if at least one message was added; ParseErrorMessages uses this to decide
            // whether to try UserMessages.
            return foundMessage;
        }

        /// <summary>
        /// Determines if the code should be added to the list of messages.  Messages like:  pwdres_emailsent and gen_success are excluded.
        /// </summary>
        private bool CanAdd(string code)
        {

            // The check ignores case and surrounding spaces, so " GEN_SUCCESS " is excluded too. A
            // null code throws here, and the exception reaches the Validate method's catch.
            code = code.ToLower().Trim();
            if (code.Equals("gen_success") || code.Equals("pwdres_emailsent"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines if the token is null or has a value of JTokenType.Null.
        /// </summary>
        protected bool IsJTokenNull(JToken token)
        {
            return token == null || token.Type == JTokenType.Null;
        }

        /// <summary>
        /// Gets the specified token as a string.  Returns null if the token does not exist.
        /// </summary>
        protected string GetStringFromJToken(JToken token)
        {
            if (IsJTokenNull(token))
            {
                return null;
            }
            // Strict: a numeric or boolean token throws instead of being converted to text.
            if (token.Type != JTokenType.String)
            {
                throw new InvalidCastException("Cannot cast token as a string");
            }
            return (string)token;
        }

        /// <summary>
        /// Gets the specified token as a bool.  Throws if the token does not exist or is not a bool.
        /// </summary>
        protected bool GetBoolFromJToken(JToken token)
        {
            // Unlike the overload that takes a default, an absent token is an error here.
            if (IsJTokenNull(token))
            {
                throw new InvalidCastException("Cannot cast a null token as a bool");
            }
            if (token.Type != JTokenType.Boolean)
            {
                throw new InvalidCastException("Cannot cast token as a bool");
            }
            return (bool)token;
        }

        /// <summary>
        /// Gets the specified token as a bool.  Returns the default value if the token does not exist
        /// </summary>
        /// <param name="token"></param>
        /// <param name="defaultValue"></param>
        protected bool GetBoolFromJToken(JToken token, bool defaultValue)
        {
            if (IsJTokenNull(token))
            {
                return defaultValue;
            }
            if (token.Type != JTokenType.Boolean)
            {
                throw new InvalidCastException("Cannot cast token as a bool");
            }
            return (bool)token;
        }

        
        /// <summary>
        /// Three-way result: null when the token is absent or JSON null, otherwise the boolean;
        /// non-boolean tokens throw.
        /// </summary>
        protected bool? GetBoolFromJTokenNullable(JToken token)
        {
            if (IsJTokenNull(token))
            {
                return null;
            }
            if (token.Type != JTokenType.Boolean)
            {
                throw new InvalidCastException("Cannot cast token as a bool");
            }
            return (bool)token;
        }

        /// <summary>
        /// Gets the specified token as a long.  Returns the default value if the token does not exist
        /// </summary>
        protected long GetLongFromJToken(JToken token, long defaultValue)
        {
            if (IsJTokenNull(token))
            {
                return defaultValue;
            }
            // Only Integer tokens are accepted, so 5.0 in the JSON throws while 5 is read.
            if (token.Type != JTokenType.Integer)
            {
                throw new InvalidCastException("Cannot cast token as a long");
            }
            return (long)token;
        }

        /// <summary>
        /// Gets the specified token as an integer.  Returns the default value if the token does not exist
        /// </summary>
        protected int GetIntFromJToken(JToken token, int defaultValue)
        {
            if (IsJTokenNull(token))
            {
                return defaultValue;
            }
            if (token.Type != JTokenType.Integer)
            {
                throw new InvalidCastException("Cannot cast token as a int");
            }
            return (int)token;
        }

        /// <summary>
        /// Gets the specified token as a float.  Returns the default value if the token does not exist
        /// </summary>
        protected float GetFloatFromJToken(JToken token, float defaultValue)
        {
            if (IsJTokenNull(token))
            {
                return defaultValue;
            }
            // Only Float tokens are accepted, so a JSON 5 (typed Integer) throws while 5.0 is
            // read.
            if (token.Type != JTokenType.Float)
            {
                throw new InvalidCastException("Cannot cast token as a float");
            }
            return (float)token;
        }

        /// <summary>
        /// Gets the specified token as a DateTime.  Returns the default value if the token does not exist
        /// </summary>
        protected DateTime GetDateFromJToken(JToken token, DateTime defaultValue)
        {
            if (IsJTokenNull(token))
            {
                return defaultValue;
            }
            // Only tokens that JObject.Parse already typed as Date are accepted; a string the
            // parser left as String throws.
            if (token.Type != JTokenType.Date)
            {
                throw new InvalidCastException("Cannot cast token as a date");
            }
            return (DateTime)token;
        }

        /// <summary>
        /// Gets the specified token as a DateTime.  Returns null if the token does not exist
        /// </summary>
        protected DateTime? GetDateFromJTokenNullable(JToken token, DateTime? defaultValue)
        {
            // An absent token or JSON null gives null.
            if (IsJTokenNull(token))
            {
                return null;
            }
            if (token.Type != JTokenType.Date)
            {
                throw new InvalidCastException("Cannot cast token as a date");
            }
            return (DateTime)token;
        }

        /// <summary>
        /// Gets the specified token as an array.  Returns null if the token does not exist; throws if it is not an array
        /// </summary>
        protected JArray GetArrayFromJToken(JToken token)
        {
            if (IsJTokenNull(token))
            {
                return null;
            }
            // An object or scalar token throws instead of being wrapped.
            if (token.Type != JTokenType.Array)
            {
                throw new InvalidCastException("Cannot cast token as an array");
            }
            return (JArray)token;
        }
    }
}
