/*
 * Part of the clinic backend stand-in: the user's payment options (cards, kept with the number
 * masked) and their types, and payment authorization of a visit by card, Apple Pay or a stored
 * option. Billing is stood in: a payment is declined unless a test sets State.BillingApproves; an
 * approved one is recorded, and moves the visit into the waiting room when asked.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Billing
    {
        public static void Map(WebApplication app, State state)
        {
            app.MapGet("/api/v1/Billing/GetPaymentOptions", (HttpContext context) =>
            {
                lock (state.Data)
                {
                    var account = state.Caller(context);
                    return account == null ? State.Unauthorized() : Options(state, account);
                }
            });

            app.MapPost("/api/v1/Billing/AddPaymentOption", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    var refused = CheckCard(body, true) ?? CheckOption(state, body);
                    if (refused != null)
                    {
                        return refused;
                    }
                    var options = state.List("billing", "options");
                    var option = new JObject
                    {
                        ["UserPaymentOptionId"] = options.Select(o => (long)o["UserPaymentOptionId"]).DefaultIfEmpty(5000).Max() + 1,
                        ["UserIdEncrypted"] = account["UserIdEncrypted"],
                        ["CardNumber"] = Mask((string)body["CardNumber"]),
                        ["CardNumberEncrypted"] = State.NewId("card"),
                        ["IsActive"] = true
                    };
                    options.Add(option);
                    Keep(state, account, option, body);
                    return Options(state, account);
                });
            });

            app.MapPost("/api/v1/Billing/UpdatePaymentOption", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    var option = Option(state, account, (long?)body["UserPaymentOptionId"]);
                    if (option == null)
                    {
                        return State.Error("billing_payment_option_not_found", "The payment option was not found.");
                    }
                    var refused = CheckCard(body, false) ?? CheckOption(state, body);
                    if (refused != null)
                    {
                        return refused;
                    }
                    option["IsActive"] = (bool?)body["IsActive"] ?? true;
                    Keep(state, account, option, body);
                    return Options(state, account);
                });
            });

            app.MapPost("/api/v1/Billing/Post", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    var visit = Visits.FindVisit(state, account, (string)body["PatientVisitIdEncrypted"]);
                    if (visit == null)
                    {
                        return State.Error("visit_not_found", "The visit was not found.");
                    }
                    var applePay = !string.IsNullOrEmpty((string)body["ApplePayDataDescriptor"]);
                    if (applePay && string.IsNullOrEmpty((string)body["ApplePayDataValue"]))
                    {
                        return State.Error("billing_applepay_token_required", "The Apple Pay payment has no token.");
                    }
                    var refused = applePay ? null : CheckCard(body, true);
                    if (refused != null || !state.BillingApproves)
                    {
                        return refused ?? Declined();
                    }
                    var amount = (decimal?)body["Amount"];
                    var (answer, _) = Approve(state, account, visit, amount, applePay ? "Apple Pay" : "Card", (bool?)body["EnterWaitingRoom"] == true);
                    answer["Billing"] = new JObject
                    {
                        ["PatientVisitIdEncrypted"] = visit["PatientVisitIdEncrypted"],
                        ["FirstName"] = body["FirstName"],
                        ["LastName"] = body["LastName"],
                        ["CardNumber"] = applePay ? null : Mask((string)body["CardNumber"]),
                        ["Amount"] = amount
                    };
                    return State.Ok(answer);
                });
            });

            app.MapPost("/api/v1/Billing/AuthorizeVisitPayment", (HttpContext context) =>
            {
                var body = State.Body(context);
                return state.ForCaller(context, account =>
                {
                    var visit = Visits.FindVisit(state, account, (string)body["PatientVisitIdEncrypted"]);
                    if (visit == null)
                    {
                        return State.Error("visit_not_found", "The visit was not found.");
                    }
                    var option = Option(state, account, (long?)body["UserPaymentOptionId"]);
                    if (option == null || !(bool)option["IsActive"])
                    {
                        return State.Error("billing_payment_option_not_found", "The payment option was not found.");
                    }
                    if (Expired((int)option["ExpirationDateMonth"], (int)option["ExpirationDateYear"]))
                    {
                        return CardExpired();
                    }
                    if (!state.BillingApproves)
                    {
                        return Declined();
                    }
                    var amount = (decimal?)body["Amount"];
                    var (answer, code) = Approve(state, account, visit, amount, (string)option["CardNumber"], (bool?)body["EnterWaitingRoom"] == true);
                    answer["PaymentAuthorization"] = new JObject
                    {
                        ["IsAuthorized"] = true,
                        ["AuthorizationCode"] = code,
                        ["Amount"] = amount
                    };
                    return State.Ok(answer);
                });
            });
        }

        public static IResult Declined()
        {
            return State.Error("billing_payment_declined", "The payment was declined.");
        }

        private static IResult CardExpired()
        {
            return State.Error("billing_card_expired", "The card has expired.");
        }

        private static bool Expired(int month, int year)
        {
            var now = DateTime.Now;
            return month < 1 || month > 12 || year * 12 + month < now.Year * 12 + now.Month;
        }

        /// <summary>A card's number (when it must be given) and expiry, or null when they are acceptable.</summary>
        private static IResult CheckCard(JObject body, bool numberGiven)
        {
            var number = (string)body["CardNumber"] ?? "";
            // Only the length and the digits are tested, so a number whose last digit fails the
            // Luhn check that card numbers carry still passes.
            if (numberGiven && (number.Length < 13 || number.Length > 19 || !number.All(char.IsDigit)))
            {
                return State.Error("billing_card_number_invalid", "Please enter a valid card number.");
            }
            return Expired((int?)body["ExpirationDateMonth"] ?? 0, (int?)body["ExpirationDateYear"] ?? 0) ? CardExpired() : null;
        }

        /// <summary>A stored option's name and type, or null when they are acceptable.</summary>
        private static IResult CheckOption(State state, JObject body)
        {
            if (string.IsNullOrWhiteSpace((string)body["FullName"]))
            {
                return State.Error("billing_name_required", "Please enter the name on the card.");
            }
            if (State.Find(state.List("billing", "optionTypes"), "PaymentOptionTypeId", (long?)body["PaymentOptionTypeId"]) == null)
            {
                return State.Error("billing_payment_type_invalid", "Please choose the type of card.");
            }
            return null;
        }

        /// <summary>Takes what may change of an option from the body; a default option is the only one.</summary>
        private static void Keep(State state, JObject account, JObject option, JObject body)
        {
            foreach (var name in new[] { "PaymentOptionTypeId", "FullName", "ExpirationDateMonth", "ExpirationDateYear", "PostalCode", "IsDefault" })
            {
                option[name] = body[name];
            }
            if ((bool?)option["IsDefault"] == true)
            {
                foreach (var other in Mine(state, account).Where(o => o != option))
                {
                    other["IsDefault"] = false;
                }
            }
        }

        private static JObject[] Mine(State state, JObject account)
        {
            return state.List("billing", "options").OfType<JObject>().Where(o => (string)o["UserIdEncrypted"] == (string)account["UserIdEncrypted"]).ToArray();
        }

        private static JObject Option(State state, JObject account, long? userPaymentOptionId)
        {
            return Mine(state, account).FirstOrDefault(o => (long)o["UserPaymentOptionId"] == userPaymentOptionId);
        }

        /// <summary>The caller's active options, without their owner, and the option types.</summary>
        private static IResult Options(State state, JObject account)
        {
            var shown = Mine(state, account).Where(o => (bool)o["IsActive"]).Select(o =>
            {
                var copy = (JObject)o.DeepClone();
                copy.Remove("UserIdEncrypted");
                return copy;
            });
            return State.Ok(new JObject
            {
                ["UserPaymentOptions"] = new JArray(shown),
                ["PaymentOptionTypes"] = state.List("billing", "optionTypes")
            });
        }

        /// <summary>
        /// Records an approved payment of the visit and gives its authorization code; moves the visit into
        /// the waiting room when asked, the answer then carrying its doctor and video provider.
        /// </summary>
        private static (JObject Answer, string Code) Approve(State state, JObject account, JObject visit, decimal? amount, string method, bool enterWaitingRoom)
        {
            var code = State.NewId("AUTH");
            state.List("billing", "payments").Add(new JObject
            {
                ["PatientVisitIdEncrypted"] = visit["PatientVisitIdEncrypted"],
                ["UserIdEncrypted"] = account["UserIdEncrypted"],
                ["Amount"] = amount,
                ["AuthorizationCode"] = code
            });
            Visits.RecordPayment(visit, amount ?? 0, method);
            return (enterWaitingRoom ? Visits.EnterWaitingRoom(state, visit) : new JObject(), code);
        }

        private static string Mask(string number)
        {
            return number.Length <= 4 ? number : new string('*', number.Length - 4) + number.Substring(number.Length - 4);
        }
    }
}
