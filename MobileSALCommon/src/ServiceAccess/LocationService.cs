/*
 * Looks up the latitude and longitude of a postal address with an unauthenticated GET and reduces
 * the JSON reply to a GetGeoCodeResponse. The validator starts from success, and each failed check
 * turns it off and appends an error code. Any exception replaces the result with a generic parse
 * failure.
 */
using System;
using System.Threading.Tasks;
using Mobile.DOL.Common;
using Mobile.SAL.Common.DataTransferObjects.Response;
using Mobile.SAL.Common.REST;
using Mobile.Util.Common.Logging;
using Newtonsoft.Json.Linq;

namespace Mobile.SAL.Common.ServiceAccess
{
    public class LocationService : AService
    {
        /// <summary>
        /// ServiceConfiguration builds the full lookup URL from the four parts. The URL is also
        /// passed on so that failures can be logged with it.
        /// </summary>
        public async Task<GetGeoCodeResponse> GetGeoCode(string address, string city, string state, string zip)
        {
            string url = ServiceConfiguration.GetGeoLocationByaddress(address, city, state, zip);

            RESTProvider rest = new RESTProvider();
            string response = await rest.GetAsync(url);

            return ValidateGetGeoCodeResponse(response, url);
        }

        private GetGeoCodeResponse ValidateGetGeoCodeResponse(string response, string url)
        {
            GetGeoCodeResponse result = new GetGeoCodeResponse
            {
                Successful = true
            };
            try
            {
                JObject jObj = JObject.Parse(response.Replace("\n", ""));

                // Only the first entry of results is read. Its geometry.location lat and lng
                // become the GeoLocation, with 0 used for either value that cannot be read.
                JArray jResults = GetArrayFromJToken(jObj["results"]);
                if (jResults.Count > 0)
                {
                    JToken geometry = jResults[0]["geometry"];
                    if (!IsJTokenNull(geometry))
                    {
                        JToken location = geometry["location"];
                        if (!IsJTokenNull(location))
                        {
                            float lat = GetFloatFromJToken(location["lat"], 0);
                            float lng = GetFloatFromJToken(location["lng"], 0);

                            if (!IsJTokenNull(location) && !IsJTokenNull(location))
                            {
                                result.GeoLocation = new GeoLocation { Latitude = lat, Longitude = lng };
                            }
                        }
                    }
                }

                // Both checks below can fire. A body with an empty results array and a status of
                // "ERROR" gets both geo_code_lookup_failed and
                // geo_code_lookup_parse_results_failed. The status comparison ignores case, so
                // "OK" and "ok" both pass.
                string status = GetStringFromJToken(jObj["status"]);
                if (status.ToLower() != "ok")
                {
                    Logger.Instance.Error("Lookup of geocode failed for url: {0}", url);
                    result.Successful = false;
                    result.Messages.Add(new ResponseMessage()
                    {
                        Code = "geo_code_lookup_failed",
                        IsError = true
                    });
                }

                if (result.GeoLocation == null)
                {
                    Logger.Instance.Error("Lookup of geocode failed to parse results for url: {0}", url);
                    result.Successful = false;
                    result.Messages.Add(new ResponseMessage()
                    {
                        Code = "geo_code_lookup_parse_results_failed",
                        IsError = true
                    });
                }

                return result;
            }
            catch (Exception ex)
            {
                //log error
                Logger.Instance.Error(ex, "Failed to get geocode for url: {0}", url);

                // A new response replaces result here, so any location or codes gathered before
                // the exception are not returned.
                var apiResponse = new GetGeoCodeResponse()
                {
                    Successful = false
                };

                apiResponse.AddMessage(ParseResponseException);
                return apiResponse;
            }
        }
    }
}
