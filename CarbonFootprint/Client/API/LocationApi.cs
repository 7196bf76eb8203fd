/*
 * Wraps the service's location look-ups. The GET methods pass their arguments as query parameters,
 * and the POST methods send a Location or GeoCoordinates as JSON and get the nearest port back.
 * All calls go through one ApiClient, which reads BasePath and the token from the shared
 * configuration at each call. A failed request or non-success status throws ApiException instead
 * of returning a status in the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CarbonFootprint.Client.Client;
using CarbonFootprint.Client.Enums;
using CarbonFootprint.Client.Model;
using RestSharp;

namespace CarbonFootprint.Client.API
{
    /// <summary>
    /// Look-ups of countries, locations, airports and seaports. An unknown place answers with no
    /// data, so Data is null.
    /// </summary>
    public class LocationApi
    {
        private readonly ApiClient _apiClient;

        /// <summary>
        /// The ApiClient keeps this configuration by reference and builds a new RestClient per
        /// call, so a later change to BasePath or AccessToken applies to the next look-up.
        /// </summary>
        public LocationApi(Configuration configuration)
        {
            _apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// The country argument goes into the query as given; Data is a CountryInfo with code and
        /// name.
        /// </summary>
        public Task<ApiResponse<CountryInfo>> LocationCountryGetAsyncWithHttpInfo(string country) =>
            _apiClient.CallAsync<CountryInfo>("LocationCountryGet", Method.Get, "/Location/country", query: new Dictionary<string, object> { ["country"] = country });

        /// <summary>
        /// A null argument is left out of the query rather than sent empty; for example, a country
        /// and city with postalCode null send only the country and city parameters.
        /// </summary>
        public Task<ApiResponse<Location>> LocationLocationGetAsyncWithHttpInfo(string country, string city, string postalCode) =>
            _apiClient.CallAsync<Location>("LocationLocationGet", Method.Get, "/Location/location",
                query: new Dictionary<string, object> { ["country"] = country, ["city"] = city, ["postalCode"] = postalCode });

        /// <summary>
        /// The whole address is one query value; RestSharp URL-encodes it, so spaces and commas
        /// need no escaping by the caller.
        /// </summary>
        public Task<ApiResponse<Location>> LocationLocationByAddressGetAsyncWithHttpInfo(string address) =>
            _apiClient.CallAsync<Location>("LocationLocationByAddressGet", Method.Get, "/Location/locationByAddress", query: new Dictionary<string, object> { ["address"] = address });

        /// <summary>
        /// The three airport look-ups differ only in path and query key, and each gives one
        /// AirportInfo.
        /// </summary>
        public Task<ApiResponse<AirportInfo>> LocationAirportByIDGetAsyncWithHttpInfo(string id) =>
            _apiClient.CallAsync<AirportInfo>("LocationAirportByIDGet", Method.Get, "/Location/airportByID", query: new Dictionary<string, object> { ["id"] = id });

        public Task<ApiResponse<AirportInfo>> LocationAirportByIataCodeGetAsyncWithHttpInfo(string iataCode) =>
            _apiClient.CallAsync<AirportInfo>("LocationAirportByIataCodeGet", Method.Get, "/Location/airportByIataCode", query: new Dictionary<string, object> { ["iataCode"] = iataCode });

        public Task<ApiResponse<AirportInfo>> LocationAirportByNameGetAsyncWithHttpInfo(string name) =>
            _apiClient.CallAsync<AirportInfo>("LocationAirportByNameGet", Method.Get, "/Location/airportByName", query: new Dictionary<string, object> { ["name"] = name });

        /// <summary>
        /// The code is sent unchanged in the unLoCode query parameter.
        /// </summary>
        public Task<ApiResponse<SeaportInfo>> LocationSeaportByUNLOCODEGetAsyncWithHttpInfo(string unLoCode) =>
            _apiClient.CallAsync<SeaportInfo>("LocationSeaportByUNLOCODEGet", Method.Get, "/Location/seaportByUNLOCODE", query: new Dictionary<string, object> { ["unLoCode"] = unLoCode });

        /// <summary>
        /// Sends the whole Location, including LocationId and GeoCoordinates, as the JSON body; the
        /// answer carries the port in NearestSeaport.
        /// </summary>
        public Task<ApiResponse<LocationAndNearestSeaport>> LocationNearestSeaportByLocationPostAsyncWithHttpInfo(Location body) =>
            _apiClient.CallAsync<LocationAndNearestSeaport>("LocationNearestSeaportByLocationPost", Method.Post, "/Location/nearestSeaportByLocation", body);

        /// <summary>
        /// Takes only coordinates, for callers that have no Location object.
        /// </summary>
        public Task<ApiResponse<LocationAndNearestSeaport>> LocationNearestSeaportByCoordinatesPostAsyncWithHttpInfo(GeoCoordinates body) =>
            _apiClient.CallAsync<LocationAndNearestSeaport>("LocationNearestSeaportByCoordinatesPost", Method.Post, "/Location/nearestSeaportByCoordinates", body);

        /// <summary>
        /// The airport type goes in the query beside the JSON body; it is written with the
        /// invariant culture as its enum name, Large or IATA.
        /// </summary>
        public Task<ApiResponse<LocationAndNearestAirport>> LocationNearestAirportByLocationPostAsyncWithHttpInfo(Location body, AirportType airportType) =>
            _apiClient.CallAsync<LocationAndNearestAirport>("LocationNearestAirportByLocationPost", Method.Post, "/Location/nearestAirportByLocation", body,
                new Dictionary<string, object> { ["airportType"] = airportType });

        public Task<ApiResponse<LocationAndNearestAirport>> LocationNearestAirportByCoordinatesPostAsyncWithHttpInfo(GeoCoordinates body, AirportType airportType) =>
            _apiClient.CallAsync<LocationAndNearestAirport>("LocationNearestAirportByCoordinatesPost", Method.Post, "/Location/nearestAirportByCoordinates", body,
                new Dictionary<string, object> { ["airportType"] = airportType });
    }
}
