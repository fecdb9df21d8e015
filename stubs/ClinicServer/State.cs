/*
 * Part of the clinic backend stand-in: its in-memory state, seeded from seed.json, and the helpers
 * every area shares: reading a JSON body, answering, errors in the shape the client parses
 * (ErrorMessages entries of Code, AssociatedValueList, IsError, Messages), and who is calling
 * (HTTP Basic against the accounts, or a bearer token that the server issued).
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public class State
    {
        /// <summary>Everything the server holds; lock on it while reading or changing it.</summary>
        public JObject Data { get; private set; }

        /// <summary>Set by tests only: payments are declined unless this is true.</summary>
        public bool BillingApproves { get; set; }

        public static State Load(string path)
        {
            return new State { Data = JObject.Parse(File.ReadAllText(path)) };
        }

        public JArray List(string name)
        {
            if (!(Data[name] is JArray list))
            {
                Data[name] = list = new JArray();
            }
            return list;
        }

        /// <summary>The list under Data[section][name], made empty if absent.</summary>
        public JArray List(string section, string name)
        {
            if (!(Data[section] is JObject part))
            {
                Data[section] = part = new JObject();
            }
            if (!(part[name] is JArray list))
            {
                part[name] = list = new JArray();
            }
            return list;
        }

        /// <summary>The entry under Data[section][name][key], made empty if absent.</summary>
        public T Entry<T>(string section, string name, string key) where T : JToken, new()
        {
            if (!(Data[section] is JObject part))
            {
                Data[section] = part = new JObject();
            }
            if (!(part[name] is JObject byKey))
            {
                part[name] = byKey = new JObject();
            }
            if (!(byKey[key] is T entry))
            {
                byKey[key] = entry = new T();
            }
            return entry;
        }

        /// <summary>Answers for the caller (see Caller), under the state's lock; a call with no known caller is answered Unauthorized.</summary>
        public IResult ForCaller(HttpContext context, Func<JObject, IResult> answer)
        {
            lock (Data)
            {
                var account = Caller(context);
                return account == null ? Unauthorized() : answer(account);
            }
        }

        /// <summary>The patient of the account with that id, or null.</summary>
        public static JObject PatientOf(JObject account, string patientIdEncrypted)
        {
            return string.IsNullOrEmpty(patientIdEncrypted) ? null : Find((JArray)account["Patients"], "PatientIdEncrypted", patientIdEncrypted);
        }

        public static string NewId(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        public static JObject Find(JArray list, string key, object value)
        {
            return list.OfType<JObject>().FirstOrDefault(o => string.Equals((string)o[key], value?.ToString(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Writes what a real backend would send by e-mail to the console.</summary>
        public static void Mail(string to, string subject, string text)
        {
            Console.WriteLine($"[mail] to {to}: {subject}: {text}");
        }

        /// <summary>The account calling with HTTP Basic credentials or a bearer token, or null.</summary>
        public JObject Caller(HttpContext context)
        {
            var header = (string)context.Request.Headers["Authorization"];
            if (string.IsNullOrEmpty(header))
            {
                return null;
            }
            var accounts = List("accounts");
            if (header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(':', 2);
                var account = Find(accounts, "UserName", pair[0]);
                return account != null && pair.Length == 2 && (string)account["Password"] == pair[1] ? account : null;
            }
            if (header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                var token = Find(List("tokens"), "access_token", header.Substring(7).Trim());
                if (token != null && (DateTime)token[".expires"] > DateTime.UtcNow)
                {
                    return Find(accounts, "UserIdEncrypted", (string)token["UserIdEncrypted"]);
                }
            }
            return null;
        }

        public static JObject Body(HttpContext context)
        {
            using (var reader = new StreamReader(context.Request.Body))
            {
                var text = reader.ReadToEndAsync().Result;
                return string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
            }
        }

        public static IResult Ok(JToken answer)
        {
            return Results.Content(answer.ToString(Formatting.None), "application/json");
        }

        public static IResult Error(string code, string message, int status = StatusCodes.Status400BadRequest)
        {
            return Results.Content(Errors(code, message).ToString(Formatting.None), "application/json", null, status);
        }

        public static JObject Errors(string code, string message)
        {
            return new JObject
            {
                ["ErrorMessages"] = new JArray
                {
                    new JObject
                    {
                        ["Code"] = code,
                        ["AssociatedValueList"] = new JArray(),
                        ["IsError"] = true,
                        ["Messages"] = new JArray(message)
                    }
                }
            };
        }

        public static IResult Unauthorized()
        {
            return Error("auth_invalid_credentials", "The user name or password is incorrect.", StatusCodes.Status401Unauthorized);
        }
    }
}
