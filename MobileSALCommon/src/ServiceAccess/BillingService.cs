/*
 * Sends billing and payment-option calls to the backend as JSON and turns each reply into a typed
 * response object. Every public method follows the same path: it builds a request DTO, serializes
 * it with Json.NET, and sends it through a fresh RESTProvider with the AuthToken inherited from
 * AAuthenticateService. It then hands the raw body to a private Validate method. The validators
 * log the body, map its fields onto the response, collect server errors through ParseErrorMessages
 * and set Successful from whether any message was collected. Exceptions thrown while parsing are
 * caught there and come back as an unsuccessful response carrying ParseResponseException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Request;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Mobile.Util.Common;
using Mobile.Util.Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mobile.SAL.Common.ServiceAccess
{
    /// <summary>
    /// The credentials go to the base class, which supplies the AuthToken sent with every request
    /// below.
    /// </summary>
    public class BillingService : AAuthenticateService
    {
        public BillingService(string userName, string password) : base(userName, password)
        {
        }

        /// <summary>
        /// Authorizes a card payment for a visit from full card and address details. It also sends
        /// the notification settings and a description of the app and Android device making the
        /// call.
        /// </summary>
        public async Task<BillingAuthorizationResponse> Authorize(Billing billing, string deviceType, string notifToken, bool enterWaitingRoom)
        {
            string[] nameArr = null;
            try
            {
                // The split stops at the first space because of the limit of two, so a FirstName
                // of "first middle last" sends "first" as the first name and "middle last" as the
                // last name. On this path billing.LastName is not used.
                nameArr = billing.FirstName.Split(new char[] { ' ' }, 2);
            }
            catch
            {
                // Reached when FirstName is null and Split throws; the separate FirstName and
                // LastName fields are then sent as they are.
                nameArr = new string[] { billing.FirstName, billing.LastName };
            }

            // VisitDeviceModel reads "Android: <manufacturer> <model>", and VisitDeviceOSVersion
            // is the Android release string.
            string request = JsonConvert.SerializeObject(new BillingAuthorizationRequest
            {
                FirstName = nameArr[0],
                LastName = nameArr[1],
                Address1 = billing.Address1,
                City = billing.City,
                PostalCode = billing.PostalCode,
                StateAbbreviation = billing.StateAbbreviation,
                CardNumber = billing.CardNumber,
                ExpirationDateMonth = billing.ExpirationDateMonth,
                ExpirationDateYear = billing.ExpirationDateYear,
                CVV2 = billing.CVV2,
                PatientVisitIdEncrypted = billing.PatientVisitIdEncrypted,
                Amount = billing.Amount,
                SavePaymentOption = billing.SavePaymentOption,
                NotificationDeviceType = deviceType,
                NotificationToken = notifToken,
                EnterWaitingRoom = enterWaitingRoom,
                VisitAppVersion = AppInfo.GetAppVersion(),
                VisitDeviceModel = $"Android: {(global::Android.OS.Build.Manufacturer)} {(global::Android.OS.Build.Model)}",
                VisitDeviceOSVersion = global::Android.OS.Build.VERSION.Release
            });

            RESTProvider rest = new RESTProvider();
            string response = await rest.PostAsync(ServiceConfiguration.BillingPost, request, AuthToken, true, "application/json");

            return ValidateBillingAuthorizationResponse(response);
        }

        /// <summary>
        /// Authorizes a visit payment with an Apple Pay token instead of card details. The token
        /// goes in ApplePayDataValue under a fixed descriptor, saving the payment option is forced
        /// off, and no app-version or device fields are filled in.
        /// </summary>
        public async Task<BillingAuthorizationResponse> AuthorizeVisitPaymentWithApplePay(string visitIdEncrypted, string nameOnCard, string token, decimal? copayAmount, string deviceType, string notifToken, string videoPlatformVersion, bool enterWaitingRoom)
        {
            string[] nameArr = null;
            try
            {
                // Uses the same two-part split as Authorize, so "first last" becomes "first" and
                // "last".
                nameArr = nameOnCard.Split(new char[] { ' ' }, 2);
            }
            catch
            {
                // A null nameOnCard lands here and is sent with an empty last name.
                nameArr = new string[] { nameOnCard, "" };
            }

            string request = JsonConvert.SerializeObject(new BillingAuthorizationRequest
            {
                FirstName = nameArr[0],
                LastName = nameArr[1],
                Amount = copayAmount,
                PatientVisitIdEncrypted = visitIdEncrypted,
                SavePaymentOption = false,
                NotificationDeviceType = deviceType,
                NotificationToken = notifToken,
                VideoPlatformVersion = videoPlatformVersion,
                ApplePayDataDescriptor = "COMMON.APPLE.INAPP.PAYMENT",
                ApplePayDataValue = token,
                EnterWaitingRoom = enterWaitingRoom
            });

            RESTProvider rest = new RESTProvider();
            string response = await rest.PostAsync(ServiceConfiguration.BillingPost, request, AuthToken, true);

            return ValidateBillingAuthorizationResponse(response);
        }

        /// <summary>
        /// Charges a payment option already stored on the account, identified by
        /// userPaymentOptionId, so no card data is sent. The reply is parsed as an
        /// AuthorizeVisitPaymentResponse rather than the billing authorization type.
        /// </summary>
        public async Task<AuthorizeVisitPaymentResponse> AuthorizeVisitPayment(long userPaymentOptionId, string visitIdEncrypted, float copayAmount, bool enterWaitingRoom, string deviceType, string notifToken, string videoPlatformVersion)
        {
            string request = JsonConvert.SerializeObject(new AuthorizeVisitPaymentRequest
            {
                UserPaymentOptionId = userPaymentOptionId,
                PatientVisitIdEncrypted = visitIdEncrypted,
                Amount = copayAmount,
                EnterWaitingRoom = enterWaitingRoom,
                NotificationDeviceType = deviceType,
                NotificationToken = notifToken,
                VideoPlatformVersion = videoPlatformVersion,
                VisitAppVersion = AppInfo.GetAppVersion(),
                VisitDeviceModel = $"Android: {(global::Android.OS.Build.Manufacturer)} {(global::Android.OS.Build.Model)}",
                VisitDeviceOSVersion = global::Android.OS.Build.VERSION.Release
            });

            RESTProvider rest = new RESTProvider();
            string response = null;
            response = await rest.PostAsync(ServiceConfiguration.BillingAuthorizeVisitPayment, request, AuthToken, true);

            return ValidateAuthorizeVisitPaymentResponse(response);
        }

        /// <summary>
        /// Stores a new card for the user. The reply is read as the user's payment options and
        /// option types, the same shape GetPaymentOptions returns.
        /// </summary>
        public async Task<GetPaymentOptionsResponse> AddPaymentOption(PaymentOption paymentOption)
        {
            string request = JsonConvert.SerializeObject(new AddPaymentOptionRequest
            {
                CardNumber = paymentOption.CardNumber,
                CVV2 = paymentOption.CVV2,
                ExpirationDateMonth = paymentOption.ExpirationDateMonth,
                ExpirationDateYear = paymentOption.ExpirationDateYear,
                FullName = paymentOption.FullName,
                PaymentOptionTypeId = paymentOption.PaymentOptionTypeId,
                PostalCode = paymentOption.PostalCode,
                IsDefault = paymentOption.IsDefault,
            });

            RESTProvider rest = new RESTProvider();

            string response = await rest.PostAsync(ServiceConfiguration.BillingAddPaymentOption, request, AuthToken, true);

            return ValidateBillingGetPaymentOptionsResponse(response);
        }

        public async Task<GetPaymentOptionsResponse> UpdatePaymentOption(PaymentOption paymentOption)
        {
            // An existing option is addressed by UserPaymentOptionId and carries the card only in
            // encrypted form, unlike AddPaymentOption, which sends the plain CardNumber.
            string request = JsonConvert.SerializeObject(new UpdatePaymentOptionRequest
            {
                IsActive = paymentOption.IsActive,
                IsDefault = paymentOption.IsDefault,
                UserPaymentOptionId = paymentOption.UserPaymentOptionId,
                CardNumberEncrypted = paymentOption.CardNumberEncrypted,
                CVV2 = paymentOption.CVV2,
                ExpirationDateMonth = paymentOption.ExpirationDateMonth,
                ExpirationDateYear = paymentOption.ExpirationDateYear,
                FullName = paymentOption.FullName,
                PaymentOptionTypeId = paymentOption.PaymentOptionTypeId,
                PostalCode = paymentOption.PostalCode,
            });
            RESTProvider rest = new RESTProvider();

            string response = await rest.PostAsync(ServiceConfiguration.BillingUpdatePaymentOption, request, AuthToken, true);

            return ValidateBillingGetPaymentOptionsResponse(response);
        }

        /// <summary>
        /// Fetches the user's stored payment options and the available option types with an
        /// authenticated GET.
        /// </summary>
        public async Task<GetPaymentOptionsResponse> GetPaymentOptions()
        {
            RESTProvider rest = new RESTProvider();

            string response = await rest.GetAsync(ServiceConfiguration.BillingGetPaymentOptions, AuthToken);

            return ValidateBillingGetPaymentOptionsResponse(response);
        }

        /// <summary>
        /// ConfirmVisitRequests places the visit id in the URL, the caller's request object is
        /// serialized unchanged, and the base class's generic validator checks the reply.
        /// </summary>
        public async Task<ServiceResponse> ConfirmVisitRequest(string visitId, ConfirmVisitRequestRequest request)
        {
            string json = JsonConvert.SerializeObject(request);
            RESTProvider rest = new RESTProvider();
            string response = await rest.PostAsync(ServiceConfiguration.ConfirmVisitRequests(visitId), json, AuthToken, true);

            return ValidateGenericResponse(response);
        }

        /// <summary>
        /// Builds the payment-options response from a JSON object in which the UserPaymentOptions
        /// and PaymentOptionTypes keys are each optional. A missing key leaves the matching list at
        /// the response's default.
        /// </summary>
        private GetPaymentOptionsResponse ValidateBillingGetPaymentOptionsResponse(string response)
        {
            GetPaymentOptionsResponse result = new GetPaymentOptionsResponse();

            try
            {
                Logger.Instance.Debug("Billing get payment options response: {0}", response);
                JObject jObj = JObject.Parse(response);

                //get payment options
                JToken jtoken = jObj["UserPaymentOptions"];
                if (jtoken != null)
                {
                    result.PaymentOptions = jtoken.ToObject<List<PaymentOption>>();
                }

                //get payment option types
                jtoken = jObj["PaymentOptionTypes"];
                if (jtoken != null)
                {
                    result.PaymentOptionsTypes = jtoken.ToObject<List<PaymentOptionType>>();
                }

                //get any error messages
                ParseErrorMessages(result, jObj);

                // Success means ParseErrorMessages added nothing, so a body that holds options and
                // also one error message is still unsuccessful.
                result.Successful = result.Messages.Count < 1;

                return result;
            }
            catch (Exception ex)
            {
                //log error
                Logger.Instance.Error(ex, "Billing get payment options failed");

                // A fresh response is returned here, so any lists parsed before the exception are
                // dropped. A non-JSON body, for example, reaches this point through JObject.Parse.
                GetPaymentOptionsResponse apiResponse =  new GetPaymentOptionsResponse()
                {
                    Successful = false,
                };
                apiResponse.AddMessage(ParseResponseException);

                return apiResponse;
            }
        }

        /// <summary>
        /// Deserializes the whole reply into an AuthorizeVisitPaymentResponse, then adds server
        /// errors and sets Successful from the message count.
        /// </summary>
        private AuthorizeVisitPaymentResponse ValidateAuthorizeVisitPaymentResponse(string response)
        {
            AuthorizeVisitPaymentResponse result = new AuthorizeVisitPaymentResponse();

            try
            {
                Logger.Instance.Debug("Authorize visit payment response: {0}", response);
                JObject jobj = JObject.Parse(response);
                if (jobj != null)
                {
                    // The object created above is replaced here, so the properties come from the
                    // JSON. If an exception occurs after this line, the catch marks this
                    // deserialized object as failed.
                    result = jobj.ToObject<AuthorizeVisitPaymentResponse>();

                    //get any error messages
                    ParseErrorMessages(result, jobj);

                    result.Successful = result.Messages.Count < 1;
                }
                else
                {
                    result.Successful = false;
                }

            }
            catch (Exception ex)
            {
                //log error
                Logger.Instance.Error(ex, "Authorize visit payment failed");
                result.Successful = false;
                result.AddMessage(BillingService.ParseResponseException);
            }

            return result;
        }

        /// <summary>
        /// Handles BillingAuthorizationResponse the same way as the visit-payment validator; both
        /// the card and the Apple Pay authorizations use it.
        /// </summary>
        private BillingAuthorizationResponse ValidateBillingAuthorizationResponse(string response)
        {
            BillingAuthorizationResponse result = new BillingAuthorizationResponse();

            try
            {
                Logger.Instance.Debug("Billing authorization response: {0}", response);
                JObject jobj = JObject.Parse(response);
                if (jobj != null)
                {
                    result = jobj.ToObject<BillingAuthorizationResponse>();

                    //get any error messages
                    ParseErrorMessages(result, jobj);

                    result.Successful = result.Messages.Count < 1;
                }
                else
                {
                    result.Successful = false;
                }
            }
            catch (Exception ex)
            {
                //log error
                Logger.Instance.Error(ex, "Billing authorization failed");
                result.Successful = false;
                // The message goes onto whichever object result refers to at the moment of
                // failure, so it can sit alongside fields that were already deserialized.
                result.AddMessage(BillingService.ParseResponseException);
            }

            return result;
        }
    }
}
