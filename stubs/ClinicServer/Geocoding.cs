/*
 * Part of the clinic backend stand-in: the maps geocoding call (GET /maps/api/geocode/json), which
 * the client makes to a fixed plain-http address; the http_proxy environment variable sends it
 * here in absolute form, and Kestrel routes it by its path. The address ("street, city, state, zip")
 * is matched against the place list by zip, else by city and state; the answer is the place's
 * coordinates as decimals with status OK, or no results with status ZERO_RESULTS.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Geocoding
    {
        public static void Map(WebApplication app, State state)
        {
            app.MapGet("/maps/api/geocode/json", (HttpContext context) =>
            {
                var terms = ((string)context.Request.Query["address"] ?? "").Split(',').Select(t => t.Trim()).ToList();
                bool Has(JToken value) => terms.Contains((string)value, StringComparer.OrdinalIgnoreCase);
                lock (state.Data)
                {
                    var places = state.List("places", "list").OfType<JObject>().ToList();
                    var place = places.FirstOrDefault(p => Has(p["Zip"])) ?? places.FirstOrDefault(p => Has(p["City"]) && Has(p["State"]));
                    if (place == null)
                    {
                        return State.Ok(new JObject { ["results"] = new JArray(), ["status"] = "ZERO_RESULTS" });
                    }
                    var location = new JObject { ["lat"] = (double)place["Latitude"], ["lng"] = (double)place["Longitude"] };
                    return State.Ok(new JObject
                    {
                        ["results"] = new JArray(new JObject
                        {
                            ["formatted_address"] = $"{place["City"]}, {place["State"]} {place["Zip"]}, USA",
                            ["geometry"] = new JObject { ["location"] = location }
                        }),
                        ["status"] = "OK"
                    });
                }
            });
        }
    }
}
