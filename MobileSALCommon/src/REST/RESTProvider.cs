/*
 * Sends HTTP requests with RestSharp and returns the reply body, in some cases together with its
 * status code. The public Delete, Get, Post and Put methods only fill in arguments for
 * ExecuteAsync or ExecuteAsyncWithResponseObject. Those two build a new RestClient per call,
 * attach the body, authentication and extra headers, and execute the request. A bearer token from
 * ServiceConfiguration, refreshed through RefreshTokenService first, takes precedence over basic
 * credentials from the AuthorizationToken. Non-OK status codes are only logged, leaving content
 * parsing and success decisions to callers; transport exceptions are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Mobile.SAL.Common.REST
{
    using Newtonsoft.Json;
    using RestSharp;
    using RestSharp.Authenticators;
    using SAL.Common.DataTransferObjects.Request;
    using SAL.Common.ServiceAccess;
    using Util.Common.Logging;

    internal class RESTProvider
    {
        /// <summary>
        /// Content type applied to the request body by default; FORM_URL_ENCODING is the
        /// alternative a caller can pass as urlEncoding.
        /// </summary>
        public const string DEFAULT_JSON_URL_ENCODING = "application/json";
        public const string FORM_URL_ENCODING = "application/x-www-form-urlencoded";

        public async Task<string> DeleteAsync(string url, string body, AuthorizationToken authorizationToken,
            string urlEncoding = DEFAULT_JSON_URL_ENCODING)
        {
            return await ExecuteAsync(Method.Delete, url, body, authorizationToken, urlEncoding, null);
        }

        public async Task<string> GetAsync(string url)
        {
            // GET sends no body, so body and content type are both null.
            return await ExecuteAsync(Method.Get, url, null, null, null, null);
        }

        public async Task<string> GetAsync(string url, Dictionary<string, string> additionalHeaders)
        {
            return await ExecuteAsync(Method.Get, url, null, null, null, additionalHeaders);
        }

        public async Task<string> GetAsync(string url, AuthorizationToken authorizationToken, Dictionary<string, string> additionalHeaders = null)
        {
            return await ExecuteAsync(Method.Get, url, null, authorizationToken, null, additionalHeaders);
        }
        
        public async Task<string> PostAsync(string url)
        {
            return await ExecuteAsync(Method.Post, url, null, null, null, null);
        }

        public async Task<string> PostAsync(string url, string body, AuthorizationToken authorizationToken = null, bool logRequest = true,
            string urlEncoding = DEFAULT_JSON_URL_ENCODING, Dictionary<string, string> additionalHeader = null)
        {
            return await ExecuteAsync(Method.Post, url, body, authorizationToken, urlEncoding, additionalHeader);
        }

        /// <summary>
        /// Same request as PostAsync, but the HTTP status code is returned alongside the content.
        /// </summary>
        public async Task<ResponseObject> PostAsyncWithResponseObject(string url, string body, AuthorizationToken authorizationToken = null, bool logRequest = true,
            string urlEncoding = DEFAULT_JSON_URL_ENCODING)
        {
            return await ExecuteAsyncWithResponseObject(Method.Post, url, body, authorizationToken, urlEncoding, null);
        }

        public async Task<string> PutAsync(string url, string body, AuthorizationToken authorizationToken, bool logRequest = true,
            string urlEncoding = DEFAULT_JSON_URL_ENCODING)
        {
            return await ExecuteAsync(Method.Put, url, body, authorizationToken, urlEncoding, null);
        }

        private async static Task<string> ExecuteAsync(Method method, string url,
            string body, AuthorizationToken authorizationToken, string urlEncoding, Dictionary<string, string> additionalHeaders)
        {
            try
            {
                // A client is created for the full URL on every call and disposed when the method
                // exits.
                using var client = new RestClient(url);
                var request = new RestRequest { Method = method };
                if (!string.IsNullOrEmpty(body))
                {
                    // Only Post, Put and Delete carry a body, and a null or empty body adds no
                    // parameter. urlEncoding becomes the body's content type.
                    if (method == Method.Post || method == Method.Put || method == Method.Delete)
                    {
                        request.AddParameter(new BodyParameter("", body, urlEncoding, DataFormat.None));
                    }
                }

                // Bearer wins: when a token is configured, the authorizationToken argument is
                // ignored. The refresh is awaited before the header is built so the header carries
                // the current token value.
                if (!string.IsNullOrWhiteSpace(ServiceConfiguration.BearerAuthToken))
                {
                    await RefreshTokenService.Instance.RefreshTokenIfNeeded();
                    request.AddHeader("Authorization", $"Bearer {ServiceConfiguration.BearerAuthToken}");
                }
                else  if (authorizationToken != null)
                {
                    client.Authenticator = new HttpBasicAuthenticator(authorizationToken.UserName, authorizationToken.Password);
                }

                // Extra headers are added after authorization, one header per dictionary entry.
                if (additionalHeaders != null)
                {
                    foreach (var item in additionalHeaders)
                    {
                        request.AddHeader(item.Key, item.Value);
                    }
                }

                Logger.Instance.Debug("Calling service({0}): {1}", method, url);
                var response = await client.ExecuteAsync(request);

                // Any status other than 200, including a 201, is logged, but the content is still
                // returned to the caller unchanged.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Instance.Warn("Service call to {0} returned a {1} status code.", url, (int)response.StatusCode);
                }

                return response.Content;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Error calling service at: {0}", url);
                // Rethrown after logging, so callers must handle transport failures themselves.
                throw;
            }
        }

        private async static Task<ResponseObject> ExecuteAsyncWithResponseObject(Method method, string url,
            string body, AuthorizationToken authorizationToken, string urlEncoding, Dictionary<string, string> additionalHeaders)
        {
            try
            {
                using var client = new RestClient(url);
                var request = new RestRequest { Method = method };
                if (!string.IsNullOrEmpty(body))
                {
                    if (method == Method.Post || method == Method.Put || method == Method.Delete)
                    {
                        request.AddParameter(new BodyParameter("", body, urlEncoding, DataFormat.None));
                    }
                }

                // Same authorization precedence and refresh order as ExecuteAsync.
                if (!string.IsNullOrWhiteSpace(ServiceConfiguration.BearerAuthToken))
                {
                    await RefreshTokenService.Instance.RefreshTokenIfNeeded();
                    request.AddParameter(new HeaderParameter("Authorization", $"Bearer {ServiceConfiguration.BearerAuthToken}"));
                }
                else if (authorizationToken != null)
                {
                    client.Authenticator = new HttpBasicAuthenticator(authorizationToken.UserName, authorizationToken.Password);
                }

                if (additionalHeaders != null)
                {
                    foreach (var item in additionalHeaders)
                    {
                        request.AddHeader(item.Key, item.Value);
                    }
                }

                Logger.Instance.Debug("Calling service({0}): {1}", method, url);
                var response = await client.ExecuteAsync(request);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Instance.Warn("Service call to {0} returned a {1} status code.", url, (int)response.StatusCode);
                }

                // Both content and status code are returned, so callers can branch on the code
                // without parsing the body.
                return new ResponseObject(response.Content, response.StatusCode);
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Error calling service at: {0}", url);
                throw;
            }
        }
    }

    /// <summary>
    /// Holds a reply body and its HTTP status code as public fields, both set by the constructor.
    /// </summary>
    public class ResponseObject
    {
        public string content;
        public HttpStatusCode statusCode;

        public ResponseObject(string content, HttpStatusCode statusCode)
        {
            this.content = content;
            this.statusCode = statusCode;
        }
    }
}
