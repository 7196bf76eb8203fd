/*
 * Wraps the generated Swagger client's location, transport, electricity, fuel and user endpoints
 * in blocking calls. Each method builds a fresh API object from the shared Configuration, starts
 * an async request, attaches a continuation that copies the response data into locals, and waits
 * up to five seconds for that continuation. Lookups return the data or null. Distance and
 * nearest-port methods return a success flag, with the result and an error text in out parameters.
 * Emission methods fall back to a NaN placeholder result. The multi-leg sea and flight methods
 * chain these calls: find the nearest port at each end, compute the port-to-port leg, then
 * optionally add road legs from the origin to the first port and from the last port to the
 * destination.
 */
using CarbonFootprint.Client.API;
using CarbonFootprint.Client.Enums;
using CarbonFootprint.Client.Model;
using CarbonFootprint.Data.Enums;
using IO.Swagger.Api;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace CarbonFootprint.Client.Extensions
{
    /// <summary>
    /// Holds no state of its own besides the Configuration, so two helpers built on the same
    /// Configuration behave alike; the composite emission methods rely on this when they create a
    /// second ApiHelper.
    /// </summary>
    public class ApiHelper
    {
        /// <summary>
        /// Authenticate writes the access token into this shared object, so every API instance
        /// created afterwards sends that token.
        /// </summary>
        private readonly Configuration _configuration;

        public ApiHelper(Configuration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Returns the country record, or null when the response carries no data or the
        /// continuation has not stored it within five seconds. A faulted request is not caught
        /// here: reading response.Result inside the continuation rethrows, that continuation
        /// faults, and Wait surfaces it to the caller as an AggregateException.
        /// </summary>
        public CountryInfo GetCountry(string countryNameOrCode)
        {
            var apiInstance = new LocationApi(_configuration);
            // The WithHttpInfo variant yields a response wrapper whose Data, and in other methods
            // StatusCode, the continuation inspects.
            var response = apiInstance.LocationCountryGetAsyncWithHttpInfo(countryNameOrCode);
            CountryInfo country = null;
            // The lambda reads response rather than tsk; both refer to the same task, which has
            // completed by the time the continuation runs.
            response.ContinueWith(tsk =>
                {
                    if (response.Result.Data != null)
                    {
                        country = response.Result.Data;
                    }
                })
                .Wait(5000);
            return country;
        }

        /// <summary>
        /// Resolves a country and city, plus an optional postal code, to a Location through the
        /// server. Like GetCountry, it yields null when data is missing or the five-second wait
        /// ends first, and it lets a faulted request escape through Wait.
        /// </summary>
        public Location GetLocation(string country, string city, string postalCode)
        {
            var apiInstance = new LocationApi(_configuration);
            Location location = null;
            // A null or whitespace postal code is sent as an empty string, so the same city with
            // postalCode null or with "   " produces the same request.
            var response = apiInstance.LocationLocationGetAsyncWithHttpInfo(country, city, string.IsNullOrWhiteSpace(postalCode) ? "" : postalCode);
            response.ContinueWith(tsk =>
            {
                if (response.Result.Data != null)
                {
                    location = response.Result.Data;
                }
            })
                .Wait(5000);
            return location;
        }

        /// <summary>
        /// Same pattern as GetLocation, but the whole free-text address is sent as a single
        /// parameter.
        /// </summary>
        public Location GetLocationByAddress(string address)
        {
            var apiInstance = new LocationApi(_configuration);
            Location location = null;
            var response = apiInstance.LocationLocationByAddressGetAsyncWithHttpInfo(address);
            response.ContinueWith(tsk =>
            {
                if (response.Result.Data != null)
                {
                    location = response.Result.Data;
                }
            })
                .Wait(5000);
            return location;
        }

        /// <summary>
        /// If either coordinate is NaN, the Location is looked up by country, city and postal code.
        /// Otherwise no request is made, and a Location is assembled from the arguments as given.
        /// Example: latitude 48.1 with longitude NaN takes the lookup path.
        /// </summary>
        public Location GetLocation(string country, string city, string postalCode, double latitude, double longitude)
        {
            if (double.IsNaN(latitude) || double.IsNaN(longitude))
            {
                return GetLocation(country, city, postalCode);
            }
            else
            {
                // The assembled Location has no LocationId and is not checked against the server,
                // so a mistyped country or city passes through unchanged next to valid
                // coordinates.
                return new Location
                {
                    CountryCode = country,
                    LocationName = city,
                    PostalCode = postalCode,
                    GeoCoordinates = new GeoCoordinates
                    {
                        Latitude = latitude,
                        Longitude = longitude
                    }
                };
            }
        }
        /// <summary>
        /// Unlike the location lookups, a fault here is caught. The AggregateException that Wait
        /// throws lands in the catch, and the method returns null, just as it does for a response
        /// without data.
        /// </summary>
        public AirportInfo GetAirportById(string id)
        {
            try
            {
                var apiInstance = new LocationApi(_configuration);
                AirportInfo airport = null;
                var response = apiInstance.LocationAirportByIDGetAsyncWithHttpInfo(id);
                response.ContinueWith(tsk =>
                {
                    if (response.Result.Data != null)
                    {
                        airport = response.Result.Data;
                    }
                })
                .Wait(5000);
                return airport;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same as GetAirportById, keyed by IATA code instead of ID, and with the same catch that
        /// turns any exception into null.
        /// </summary>
        public AirportInfo GetAirportByIataCode(string iataCode)
        {
            try
            {
                var apiInstance = new LocationApi(_configuration);
                AirportInfo airport = null;
                var response = apiInstance.LocationAirportByIataCodeGetAsyncWithHttpInfo(iataCode);
                response.ContinueWith(tsk =>
                {
                    if (response.Result.Data != null)
                    {
                        airport = response.Result.Data;
                    }
                })
                .Wait(5000);
                return airport;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The result starts as an empty AirportInfo rather than null. When no data arrives, the
        /// caller receives a blank object; null comes back only when an exception is caught.
        /// </summary>
        public AirportInfo GetAirportByName(string airportName)
        {
            try
            {
                var apiInstance = new LocationApi(_configuration);
                AirportInfo airport = new AirportInfo();
                var response = apiInstance.LocationAirportByNameGetAsyncWithHttpInfo(airportName);
                response.ContinueWith(tsk =>
                {
                    if (response.Result.Data != null)
                    {
                        airport = response.Result.Data;
                    }
                })
                .Wait(5000);
                return airport;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// As with GetAirportByName, the result starts as an empty SeaportInfo. A missing response
        /// yields a blank object, and only a caught exception yields null.
        /// </summary>
        public SeaportInfo GetSeaportByUNLOCODE(string seaportUnLoCode)
        {
            try
            {
                var apiInstance = new LocationApi(_configuration);
                SeaportInfo seaport = new SeaportInfo();
                var response = apiInstance.LocationSeaportByUNLOCODEGetAsyncWithHttpInfo(seaportUnLoCode);
                response.ContinueWith(tsk =>
                {
                    if (response.Result.Data != null)
                    {
                        seaport = response.Result.Data;
                    }
                })
                .Wait(5000);
                return seaport;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Requests a road distance with the mode fixed to HGV and reports through the flag and out
        /// parameters instead of exceptions. Errors are classified in this order: task exception,
        /// faulted status, null response, non-OK status, missing data. A 404 reply, for instance,
        /// gives "Request yields error; code: NotFound". calculationResult is set only when the
        /// reply is OK and carries data.
        /// </summary>
        public bool GetStreetDistance(string id, string label, Location origin, Location destination, out CalculationResult calculationResult, out string calculationErrors)
        {
            var apiInstance = new TransportApi(_configuration);
            var streetTransportRequest = new TransportRequest
            {
                TransportID = id,
                TransportLabel = label,
                Origin = origin,
                Destination = destination,
                TransportMode = TransportationMode.HGV
            };
            // The request is already in flight when the continuation is attached; ContinueWith
            // still runs the lambda once the task completes.
            var response = apiInstance.TransportStreetTransportDistancePostAsyncWithHttpInfo(streetTransportRequest);
            CalculationResult results = null;
            string errors = string.Empty;
            bool returnValue = true;
            // The else branch handles a null task from the generated client and reports it with a
            // fixed message, without waiting.
            if (response != null)
            {
                // The lambda writes the captured locals errors, results and returnValue. A lambda
                // cannot capture out parameters, which is why the locals exist; they are copied to
                // the out parameters after Wait returns.
                response.ContinueWith(tsk =>
                {
                    if (tsk.Exception != null)
                    {
                        errors = tsk.Exception.Message;
                        returnValue = false;
                    }
                    else if (tsk.Status == TaskStatus.Faulted)
                    {
                        errors = "Request faulted";
                        returnValue = false;
                    }
                    else if (response.Result == null)
                    {
                        errors = "Request yields no result";
                        returnValue = false;
                    }
                    else if (response.Result.StatusCode != HttpStatusCode.OK)
                    {
                        errors = "Request yields error; code: " + response.Result.StatusCode.ToString();
                        returnValue = false;
                    }
                    else if (response.Result.Data != null)
                    {
                        results = response.Result.Data;
                        returnValue = true;
                    }
                    else
                    {
                        errors = "Unknown error";
                        returnValue = false;
                    }
                })
                .Wait(5000);
                // These assignments publish whatever the continuation has stored by the time Wait
                // returns.
                calculationErrors = errors;
                calculationResult = results;
                return returnValue;
            }
            else
            {
                calculationErrors = "Unable to calculate distance!";
                calculationResult = null;
                return false;
            }
        }

        /// <summary>
        /// Identical to GetStreetDistance, except that the request goes to the rail endpoint with
        /// mode Rail; the error texts and the out-parameter contract are the same.
        /// </summary>
        public bool GetRailDistance(string id, string label, Location origin, Location destination, out CalculationResult calculationResult, out string calculationErrors)
        {
            var apiInstance = new TransportApi(_configuration);
            var railTransportRequest = new TransportRequest
            {
                TransportID = id,
                TransportLabel = label,
                Origin = origin,
                Destination = destination,
                TransportMode = TransportationMode.Rail
            };
            var response = apiInstance.TransportRailTransportDistancePostAsyncWithHttpInfo(railTransportRequest);
            CalculationResult results = null;
            string errors = string.Empty;
            bool returnValue = true;
            if (response != null)
            {
                response.ContinueWith(tsk =>
                {
                    if (tsk.Exception != null)
                    {
                        errors = tsk.Exception.Message;
                        returnValue = false;
                    }
                    else if (tsk.Status == TaskStatus.Faulted)
                    {
                        errors = "Request faulted";
                        returnValue = false;
                    }
                    else if (response.Result == null)
                    {
                        errors = "Request yields no result";
                        returnValue = false;
                    }
                    else if (response.Result.StatusCode != HttpStatusCode.OK)
                    {
                        errors = "Request yields error; code: " + response.Result.StatusCode.ToString();
                        returnValue = false;
                    }
                    else if (response.Result.Data != null)
                    {
                        results = response.Result.Data;
                        returnValue = true;
                    }
                    else
                    {
                        errors = "Unknown error";
                        returnValue = false;
                    }
                })
                .Wait(5000);
                calculationErrors = errors;
                calculationResult = results;
                return returnValue;
            }
            else
            {
                calculationErrors = "Unable to calculate distance!";
                calculationResult = null;
                return false;
            }
        }

        /// <summary>
        /// Builds a sea route of up to three legs. Each end becomes a nearest seaport: a given port
        /// name is first resolved as a place in the corresponding location's country, otherwise the
        /// location itself is searched from. The port-to-port leg is looked up by UN/LOCODE, and
        /// any failure up to that point returns false with null results. With includeTransfer, road
        /// legs are added; if one fails, the method still returns true with the legs found so far
        /// and the error text.
        /// </summary>
        public bool GetSeaDistance(string id, string label, Location origin, Location destination, string originPort, string destinationPort, bool includeTransfer, out List<CalculationResult> calculationResults, out string calculationErrors)
        {
            // Only successful legs are added. On the early-return paths this list is discarded,
            // and null is returned instead.
            var results = new List<CalculationResult>();
            LocationAndNearestSeaport originSeaport;
            LocationAndNearestSeaport destinationSeaport;
            CalculationResult seaDistance;
            CalculationResult originStreetDistance;
            CalculationResult destinationStreetDistance;
            string errors;
            // originPort is used as a city name: GetLocation receives origin's country code, the
            // port text and an empty postal code. Because of this, origin must be non-null even
            // when a port name is given.
            if (!string.IsNullOrWhiteSpace(originPort))
            {
                var originPortLocation = GetLocation(origin.CountryCode, originPort, "");
                if (originPortLocation != null)
                {
                    // Both the flag and the out value are checked, so a search that reports
                    // success but returns no seaport also stops the method.
                    if (!GetNearestSeaportByLocation(originPortLocation, out originSeaport, out errors) || originSeaport == null)
                    {
                        calculationResults = null;
                        calculationErrors = errors;
                        return false;
                    }
                }
                else
                {
                    calculationResults = null;
                    // A port name that the location lookup cannot resolve fails immediately with
                    // this message; the method does not fall back to the origin location.
                    calculationErrors = "Unknown Seaport " + originPort;
                    return false;
                }
            }
            else
            {
                if (!GetNearestSeaportByLocation(origin, out originSeaport, out errors) || originSeaport == null)
                {
                    calculationResults = null;
                    calculationErrors = errors;
                    return false;
                }
            }
            // The destination is handled the same way, in the destination's country. It runs only
            // after the origin side succeeded, so a failure on either side ends the method before
            // any distance request.
            if (!string.IsNullOrWhiteSpace(destinationPort))
            {
                var destinationPortLocation = GetLocation(destination.CountryCode, destinationPort, "");
                if (destinationPortLocation != null)
                {
                    if (!GetNearestSeaportByLocation(destinationPortLocation, out destinationSeaport, out errors) || destinationSeaport == null)
                    {
                        calculationResults = null;
                        calculationErrors = errors;
                        return false;
                    }
                }
                else
                {
                    calculationResults = null;
                    calculationErrors = "Unknown Seaport " + destinationPort;
                    return false;
                }
            }
            else
            {
                if (!GetNearestSeaportByLocation(destination, out destinationSeaport, out errors) || destinationSeaport == null)
                {
                    calculationResults = null;
                    calculationErrors = errors;
                    return false;
                }
            }
            // Both the flag and the object are checked, so a call that reports success without a
            // result still makes the method return false.
            if (!GetSeaPortToSeaPortDistance(id, label, originSeaport.NearestSeaport.UnLoCode, destinationSeaport.NearestSeaport.UnLoCode, out seaDistance, out errors) || seaDistance == null)
            {
                calculationResults = null;
                calculationErrors = errors;
                return false;
            }
            else
            {
                // The sea leg is always element 0. With transfers, the origin road leg becomes
                // index 1 and the destination road leg index 2.
                results.Add(seaDistance);
                // Without transfers, the method ends here with a one-element list and the empty
                // error text of the successful sea call.
                if (!includeTransfer)
                {
                    calculationResults = results;
                    calculationErrors = errors;
                    return true;
                }
                // The port's country, coordinates and city name become a plain Location, so the
                // road leg can be requested like any other; no LocationId or postal code is set.
                Location originSeaportLocation = new Location
                {
                    CountryCode = originSeaport.NearestSeaport.CountryCode,
                    GeoCoordinates = originSeaport.NearestSeaport.GeoCoordinates,
                    LocationName = originSeaport.NearestSeaport.CityName
                };
                // A failed road leg does not fail the method. It returns true with only the sea
                // leg and puts the road error in calculationErrors, so callers must read that text
                // even on success.
                if (!GetStreetDistance(id, label, origin, originSeaportLocation, out originStreetDistance, out errors) || originStreetDistance == null)
                {
                    calculationResults = results;
                    calculationErrors = errors;
                    return true;
                }
                else
                {
                    results.Add(originStreetDistance);
                    Location destinationSeaportLocation = new Location
                    {
                        CountryCode = destinationSeaport.NearestSeaport.CountryCode,
                        GeoCoordinates = destinationSeaport.NearestSeaport.GeoCoordinates,
                        LocationName = destinationSeaport.NearestSeaport.CityName
                    };
                    // The destination road leg runs from the port to the destination. Example: if
                    // it fails after the origin leg succeeded, the method returns true, a list of
                    // two results and the road error text.
                    if (!GetStreetDistance(id, label, destinationSeaportLocation, destination, out destinationStreetDistance, out errors) || destinationStreetDistance == null)
                    {
                        calculationResults = results;
                        calculationErrors = errors;
                        return true;
                    }
                    else
                    {
                        results.Add(destinationStreetDistance);
                        // On full success, errors holds the text from the last street call, which
                        // stays empty when that request succeeded.
                        calculationErrors = errors;
                        calculationResults = results;
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors GetSeaDistance, using nearest airports instead of seaports. The airport searches
        /// use the default AirportType.Large, and named ports are resolved through GetLocation in
        /// the same way before the nearest airport is searched. The flight leg is requested by
        /// airport code, and the optional road legs use the airport name as the location name.
        /// </summary>
        public bool GetFlightDistance(string id, string label, Location origin, Location destination, string originPort, string destinationPort, bool includeTransfer, out List<CalculationResult> calculationResults, out string calculationErrors)
        {
            var results = new List<CalculationResult>();
            LocationAndNearestAirport originAirport;
            LocationAndNearestAirport destinationAirport;
            CalculationResult flightDistance;
            CalculationResult originStreetDistance;
            CalculationResult destinationStreetDistance;
            string errors;
            // As in the sea version, a given port name is looked up as a city in origin's country,
            // so origin must be non-null here.
            if (!string.IsNullOrWhiteSpace(originPort))
            {
                var originPortLocation = GetLocation(origin.CountryCode, originPort, "");
                if (originPortLocation != null)
                {
                    if (!GetNearestAirportByLocation(originPortLocation, out originAirport, out errors) || originAirport == null)
                    {
                        calculationResults = null;
                        calculationErrors = errors;
                        return false;
                    }
                }
                else
                {
                    calculationResults = null;
                    calculationErrors = "Unknown Seaport " + originPort;
                    return false;
                }
            }
            else
            {
                if (!GetNearestAirportByLocation(origin, out originAirport, out errors) || originAirport == null)
                {
                    calculationResults = null;
                    calculationErrors = errors;
                    return false;
                }
            }
            if (!string.IsNullOrWhiteSpace(destinationPort))
            {
                var destinationPortLocation = GetLocation(destination.CountryCode, destinationPort, "");
                if (destinationPortLocation != null)
                {
                    if (!GetNearestAirportByLocation(destinationPortLocation, out destinationAirport, out errors) || destinationAirport == null)
                    {
                        calculationResults = null;
                        calculationErrors = errors;
                        return false;
                    }
                }
                else
                {
                    calculationResults = null;
                    calculationErrors = "Unknown Seaport " + destinationPort;
                    return false;
                }
            }
            else
            {
                if (!GetNearestAirportByLocation(destination, out destinationAirport, out errors) || destinationAirport == null)
                {
                    calculationResults = null;
                    calculationErrors = errors;
                    return false;
                }
            }
            // An airport without an IATA code gets its ID written into IataCode, so the flight
            // request receives the ID in its place. Example: blank IataCode with ID "X1" sends
            // "X1". This writes into the NearestAirport object held by originAirport.
            if (string.IsNullOrWhiteSpace(originAirport.NearestAirport.IataCode))
            {
                originAirport.NearestAirport.IataCode = originAirport.NearestAirport.ID;
            }
            if (string.IsNullOrWhiteSpace(destinationAirport.NearestAirport.IataCode))
            {
                destinationAirport.NearestAirport.IataCode = destinationAirport.NearestAirport.ID;
            }
            // Same double check as the sea leg: a true flag with a null result still makes the
            // method return false.
            if (!GetAirPortToAirPortDistance(id, label, originAirport.NearestAirport.IataCode, destinationAirport.NearestAirport.IataCode, out flightDistance, out errors) || flightDistance == null)
            {
                calculationResults = null;
                calculationErrors = errors;
                return false;
            }
            else
            {
                // The flight leg comes first, then the origin road leg, then the destination road
                // leg, matching the order of the sea version.
                results.Add(flightDistance);
                if (!includeTransfer)
                {
                    calculationResults = results;
                    calculationErrors = errors;
                    return true;
                }
                // The location name is the airport's Name, where the sea version uses the port's
                // CityName.
                Location originAirportLocation = new Location
                {
                    CountryCode = originAirport.NearestAirport.CountryCode,
                    GeoCoordinates = originAirport.NearestAirport.GeoCoordinates,
                    LocationName = originAirport.NearestAirport.Name
                };
                // As in the sea version, a failed road leg returns true with the legs collected so
                // far and the error text.
                if (!GetStreetDistance(id, label, origin, originAirportLocation, out originStreetDistance, out errors) || originStreetDistance == null)
                {
                    calculationResults = results;
                    calculationErrors = errors;
                    return true;
                }
                else
                {
                    results.Add(originStreetDistance);
                    Location destinationAirportLocation = new Location
                    {
                        CountryCode = destinationAirport.NearestAirport.CountryCode,
                        GeoCoordinates = destinationAirport.NearestAirport.GeoCoordinates,
                        LocationName = destinationAirport.NearestAirport.Name
                    };
                    if (!GetStreetDistance(id, label, destinationAirportLocation, destination, out destinationStreetDistance, out errors) || destinationStreetDistance == null)
                    {
                        calculationResults = results;
                        calculationErrors = errors;
                        return true;
                    }
                    else
                    {
                        results.Add(destinationStreetDistance);
                        calculationErrors = errors;
                        calculationResults = results;
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the two seaport codes together with the transport ID and label, so the returned
        /// result already carries them. Error handling matches GetStreetDistance, including the
        /// message texts and the null-task branch.
        /// </summary>
        public bool GetSeaPortToSeaPortDistance(string id, string label, string originSeaPortId, string destinationSeaPortId, out CalculationResult calculationResult, out string calculationErrors)
        {
            var apiInstance = new TransportApi(_configuration);
            var seaTransportRequest = new SeaTransportRequest
            {
                OriginSeaportCode = originSeaPortId,
                DestinationSeaportCode = destinationSeaPortId,
                TransportID = id,
                TransportLabel = label
            };
            var response = apiInstance.TransportSeaportDistancePostAsyncWithHttpInfo(seaTransportRequest);
            CalculationResult result = null;
            string errors = string.Empty;
            bool returnValue = true;
            if (response != null)
            {
                response.ContinueWith(tsk =>
                {
                    if (tsk.Exception != null)
                    {
                        errors = tsk.Exception.Message;
                        returnValue = false;
                    }
                    else if (tsk.Status == TaskStatus.Faulted)
                    {
                        errors = "Request faulted";
                        returnValue = false;
                    }
                    else if (response.Result == null)
                    {
                        errors = "Request yields no result";
                        returnValue = false;
                    }
                    else if (response.Result.StatusCode != HttpStatusCode.OK)
                    {
                        errors = "Request yields error; code: " + response.Result.StatusCode.ToString();
                        returnValue = false;
                    }
                    else if (response.Result.Data != null)
                    {
                        result = response.Result.Data;
                        returnValue = true;
                    }
                    else
                    {
                        errors = "Unknown error";
                        returnValue = false;
                    }
                })
                .Wait(5000);
                calculationErrors = errors;
                calculationResult = result;
                return returnValue;
            }
            else
            {
                calculationErrors = "Unable to calculate distance!";
                calculationResult = null;
                return false;
            }
        }

        /// <summary>
        /// FlightRequest carries only the two airport names or codes. The ID and label are
        /// therefore written onto the result after a successful reply; on any failure there is no
        /// result object, and nothing is set.
        /// </summary>
        public bool GetAirPortToAirPortDistance(string id, string label, string originAirPortId, string destinationAirPortId, out CalculationResult calculationResult, out string calculationErrors)
        {
            var apiInstance = new TransportApi(_configuration);
            var flightTransportRequest = new FlightRequest
            {
                OriginAirportNameOrCode = originAirPortId,
                DestinationAirportNameOrCode = destinationAirPortId
            };
            var response = apiInstance.TransportFlightDistancePostAsyncWithHttpInfo(flightTransportRequest);
            CalculationResult result = null;
            string errors = string.Empty;
            bool returnValue = true;
            if (response != null)
            {
                response.ContinueWith(tsk =>
                {
                    if (tsk.Exception != null)
                    {
                        errors = tsk.Exception.Message;
                        returnValue = false;
                    }
                    else if (tsk.Status == TaskStatus.Faulted)
                    {
                        errors = "Request faulted";
                        returnValue = false;
                    }
                    else if (response.Result == null)
                    {
                        errors = "Request yields no result";
                        returnValue = false;
                    }
                    else if (response.Result.StatusCode != HttpStatusCode.OK)
                    {
                        errors = "Request yields error; code: " + response.Result.StatusCode.ToString();
                        returnValue = false;
                    }
                    else if (response.Result.Data != null)
                    {
                        result = response.Result.Data;
                        // Set here so the flight leg carries the same ID and label as the road
                        // legs that GetFlightDistance puts in the same list.
                        result.TransportID = id;
                        result.TransportLabel = label;
                        returnValue = true;
                    }
                    else
                    {
                        errors = "Unknown error";
                        returnValue = false;
                    }
                })
                .Wait(5000);
                calculationErrors = errors;
                calculationResult = result;
                return returnValue;
            }
            else
            {
                calculationErrors = "Unable to calculate distance!";
                calculationResult = null;
                return false;
            }
        }

        /// <summary>
        /// Resolves the place through GetLocation first and fails with a fixed message, before any
        /// airport request, when that lookup returns null. It calls the Location overload without
        /// an airport type, so AirportType.Large applies.
        /// </summary>
        public bool GetNearestAirportByLocation(string countryCodeOrName, string locationName, string postalCode, out LocationAndNearestAirport locationAndNearestAirport, out string resultingErrors)
        {
            var location = GetLocation(countryCodeOrName, locationName, postalCode);
            if (location == null)
            {
                locationAndNearestAirport = null;
                resultingErrors = "Unable to identify the given location";
                return false;
            }
            else
            {
                return GetNearestAirportByLocation(location, out locationAndNearestAirport, out resultingErrors);
            }
        }

        /// <summary>
        /// Seaport counterpart of the overload above, with the same fixed message when the place
        /// cannot be resolved.
        /// </summary>
        public bool GetNearestSeaportByLocation(string countryCodeOrName, string locationName, string postalCode, out LocationAndNearestSeaport locationAndNearestSeaport, out string resultingErrors)
        {
            var location = GetLocation(countryCodeOrName, locationName, postalCode);
            if (location == null)
            {
                locationAndNearestSeaport = null;
                resultingErrors = "Unable to identify the given location";
                return false;
            }
            else
            {
                return GetNearestSeaportByLocation(location, out locationAndNearestSeaport, out resultingErrors);
            }
        }

        /// <summary>
        /// Posts the Location and reports the nearest seaport through out parameters. A non-OK
        /// reply is reported as "#" followed by the status name, for example "#NotFound" for a 404,
        /// which is shorter than the distance methods' text. On success, errors is explicitly reset
        /// to an empty string.
        /// </summary>
        public bool GetNearestSeaportByLocation(Location location, out LocationAndNearestSeaport locationAndNearestSeaport, out string resultingErrors)
        {
            var apiInstance = new LocationApi(_configuration);
            LocationAndNearestSeaport results = null;
            string errors = string.Empty;
            bool returnValue = true;
            var response = apiInstance.LocationNearestSeaportByLocationPostAsyncWithHttpInfo(location);
            response.ContinueWith(tsk =>
            {
                if (tsk.Exception != null)
                {
                    errors = tsk.Exception.Message;
                    returnValue = false;
                }
                else if (tsk.Status == TaskStatus.Faulted)
                {
                    errors = "Request faulted";
                    returnValue = false;
                }
                else if (response.Result == null)
                {
                    errors = "Request yields no result";
                    returnValue = false;
                }
                else if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    errors = "#" + response.Result.StatusCode.ToString();
                    returnValue = false;
                }
                else if (response.Result.Data != null)
                {
                    results = response.Result.Data;
                    errors = "";
                    returnValue = true;
                }
                else
                {
                    errors = "Unknown error";
                    returnValue = false;
                }
            })
            .Wait(5000);
            locationAndNearestSeaport = results;
            resultingErrors = errors;
            return returnValue;
        }

        /// <summary>
        /// Same as the Location overload, but sends bare coordinates; the reply and the error texts
        /// follow the same rules.
        /// </summary>
        public bool GetNearestSeaportByCoordinates(GeoCoordinates coordinates, out LocationAndNearestSeaport locationAndNearestSeaport, out string resultingErrors)
        {
            var apiInstance = new LocationApi(_configuration);
            LocationAndNearestSeaport results = null;
            string errors = string.Empty;
            bool returnValue = true;
            var response = apiInstance.LocationNearestSeaportByCoordinatesPostAsyncWithHttpInfo(coordinates);
            response.ContinueWith(tsk =>
            {
                if (tsk.Exception != null)
                {
                    errors = tsk.Exception.Message;
                    returnValue = false;
                }
                else if (tsk.Status == TaskStatus.Faulted)
                {
                    errors = "Request faulted";
                    returnValue = false;
                }
                else if (response.Result == null)
                {
                    errors = "Request yields no result";
                    returnValue = false;
                }
                else if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    errors = "#" + response.Result.StatusCode.ToString();
                    returnValue = false;
                }
                else if (response.Result.Data != null)
                {
                    results = response.Result.Data;
                    errors = "";
                    returnValue = true;
                }
                else
                {
                    errors = "Unknown error";
                    returnValue = false;
                }
            })
            .Wait(5000);
            locationAndNearestSeaport = results;
            resultingErrors = errors;
            return returnValue;
        }

        /// <summary>
        /// Airport counterpart of GetNearestSeaportByLocation; airportType defaults to Large and is
        /// sent along with the location. Unlike the seaport versions, success leaves errors at its
        /// initial empty value instead of resetting it.
        /// </summary>
        public bool GetNearestAirportByLocation(Location location, out LocationAndNearestAirport locationAndNearestAirport, out string resultingErrors, AirportType airportType = AirportType.Large)
        {
            var apiInstance = new LocationApi(_configuration);
            LocationAndNearestAirport results = null;
            string errors = string.Empty;
            bool returnValue = true;
            var response = apiInstance.LocationNearestAirportByLocationPostAsyncWithHttpInfo(location, airportType);
            response.ContinueWith(tsk =>
            {
                if (tsk.Exception != null)
                {
                    errors = tsk.Exception.Message;
                    returnValue = false;
                }
                else if (tsk.Status == TaskStatus.Faulted)
                {
                    errors = "Request faulted";
                    returnValue = false;
                }
                else if (response.Result == null)
                {
                    errors = "Request yields no result";
                    returnValue = false;
                }
                else if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    errors = "#" + response.Result.StatusCode.ToString();
                    returnValue = false;
                }
                else if (response.Result.Data != null)
                {
                    results = response.Result.Data;
                    returnValue = true;
                }
                else
                {
                    errors = "Unknown error";
                    returnValue = false;
                }
            })
            .Wait(5000);
            locationAndNearestAirport = results;
            resultingErrors = errors;
            return returnValue;
        }

        /// <summary>
        /// Coordinates variant of the airport search, with the same default type and the same error
        /// texts.
        /// </summary>
        public bool GetNearestAirportByCoordinates(GeoCoordinates coordinates, out LocationAndNearestAirport locationAndNearestAirport, out string resultingErrors, AirportType airportType = AirportType.Large)
        {
            var apiInstance = new LocationApi(_configuration);
            LocationAndNearestAirport results = null;
            string errors = string.Empty;
            bool returnValue = true;
            var response = apiInstance.LocationNearestAirportByCoordinatesPostAsyncWithHttpInfo(coordinates, airportType);
            response.ContinueWith(tsk =>
            {
                if (tsk.Exception != null)
                {
                    errors = tsk.Exception.Message;
                    returnValue = false;
                }
                else if (tsk.Status == TaskStatus.Faulted)
                {
                    errors = "Request faulted";
                    returnValue = false;
                }
                else if (response.Result == null)
                {
                    errors = "Request yields no result";
                    returnValue = false;
                }
                else if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    errors = "#" + response.Result.StatusCode.ToString();
                    returnValue = false;
                }
                else if (response.Result.Data != null)
                {
                    results = response.Result.Data;
                    returnValue = true;
                }
                else
                {
                    errors = "Unknown error";
                    returnValue = false;
                }
            })
            .Wait(5000);
            locationAndNearestAirport = results;
            resultingErrors = errors;
            return returnValue;
        }

        /// <summary>
        /// Never returns null. On any failure it returns a placeholder with NaN distance, NaN CO2Eq
        /// and NaN coordinates, named after the given port codes, with errorStr set, a timeout
        /// included.
        /// </summary>
        public CalculationResult GetSeaTransportEmission(int lineNumber, string line, string id, string label, string originSeaport, string destinationSeaport, bool isRefrigerated, SeashipTypeAndSize seaShipTypeAndSize, double weight, out string errorStr)
        {
            var apiInstance = new TransportApi(_configuration);
            var request = new FreightSeaTransportEmissionRequest
            {
                TransportID = id,
                TransportLabel = label,
                OriginSeaportCode = originSeaport,
                DestinationSeaportCode = destinationSeaport,
                IsRefrigerated = isRefrigerated,
                ShipTypeAndSize = seaShipTypeAndSize,
                TransportMode = TransportationMode.CargoShip,
                Weight = weight
            };
            var response = apiInstance.TransportFreightSeashipEmissionPostAsyncWithHttpInfo(request);
            // result stays null unless the reply is OK and carries data; every other outcome, a
            // timeout included, leads to the placeholder below.
            CalculationResult result = null;
            string errors = string.Empty;
            // The faulted test comes before the exception test, the reverse of the distance
            // methods, so a faulted request yields the "Task faulted" text with the line
            // reference. When Wait returns false after five seconds, the braceless if below
            // overwrites errors with the timeout text.
            if (!response.ContinueWith(tsk =>
            {
                if (tsk.Status == TaskStatus.Faulted)
                {
                    errors = $"Task faulted line {lineNumber}: {line}";
                }
                else if (tsk.Exception != null)
                {
                    errors = tsk.Exception.ToString();
                }
                else if (response.Result == null)
                {
                    errors = $"Unable to calculate line {lineNumber}: {line}";
                }
                else if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    errors = $"Server returns {response.Result.StatusCode} line {lineNumber}: {line}";
                }
                else if (response.Result.Data != null)
                {
                    result = response.Result.Data;
                }
                else
                {
                    errors = $"Unknown error line {lineNumber}: {line}";
                }
            })
            .Wait(5000))
                errors = $"Request timed out line {lineNumber}: {line}";
            // Assigned before the placeholder decision, so on success errorStr is empty and the
            // server's result is returned.
            errorStr = errors;
            if (result == null)
            {
                // In this placeholder, country and location ID are empty strings rather than null,
                // and the mode is CargoShip, so callers can group it with successful sea legs.
                return new CalculationResult
                {
                    TransportID = id,
                    TransportLabel = label,
                    From = new RouteLocation
                    {
                        CountryCode = string.Empty,
                        LocationId = string.Empty,
                        Name = originSeaport,
                        GeoCoordinates = new GeoCoordinates
                        {
                            Latitude = double.NaN,
                            Longitude = double.NaN
                        },
                        RouteLocationType = RouteLocationType.Seaport
                    },
                    To = new RouteLocation
                    {
                        CountryCode = string.Empty,
                        LocationId = string.Empty,
                        Name = destinationSeaport,
                        GeoCoordinates = new GeoCoordinates
                        {
                            Latitude = double.NaN,
                            Longitude = double.NaN
                        },
                        RouteLocationType = RouteLocationType.Seaport
                    },
                    Distance = double.NaN,
                    CO2Eq = double.NaN,
                    TransportMode = TransportationMode.CargoShip
                };
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Finds the nearest seaport to each location, requests the cargo-ship emission between
        /// their UN/LOCODEs, then, with includeTransfer, adds HGV emissions from origin to the
        /// first port and from the last port to destination. The road legs use Class12AverageLaden,
        /// the same refrigeration flag and the full weight. A failed seaport search or sea leg
        /// returns false with null results; a failed road leg returns true with what was gathered
        /// so far and the error text.
        /// </summary>
        public bool GetSeaTransportEmission(int lineNumber, string line, string id, string label, Location origin, Location destination, bool isRefrigerated, SeashipTypeAndSize seaShipTypeAndSize, double weight, bool includeTransfer, out List<CalculationResult> calculationResults, out string calculationErrors)
        {
            var results = new List<CalculationResult>();
            string errors;
            // The second helper shares this Configuration, so its searches carry the same access
            // token as calls made directly on this instance.
            var apiHelper = new ApiHelper(_configuration);
            if (!apiHelper.GetNearestSeaportByLocation(origin, out LocationAndNearestSeaport originSeaport, out errors) || originSeaport == null)
            {
                calculationResults = null;
                calculationErrors = errors;
                return false;
            }
            // The destination search starts only after the origin search succeeded; either failure
            // returns false before any emission request.
            if (!apiHelper.GetNearestSeaportByLocation(destination, out LocationAndNearestSeaport destinationSeaport, out errors) || destinationSeaport == null)
            {
                calculationResults = null;
                calculationErrors = errors;
                return false;
            }
            var transportEmission = GetSeaTransportEmission(lineNumber, line, id, label, originSeaport.NearestSeaport.UnLoCode, destinationSeaport.NearestSeaport.UnLoCode, isRefrigerated, seaShipTypeAndSize, weight, out errors);
            // The sea call never returns null. A failure, a timeout included, is detected only
            // through a non-empty errorStr.
            if (transportEmission == null || !string.IsNullOrWhiteSpace(errors))
            {
                calculationResults = null;
                calculationErrors = errors;
                return false;
            }
            // The sea leg is at index 0, followed by the origin road leg and then the destination
            // road leg.
            results.Add(transportEmission);
            if (!includeTransfer)
            {
                calculationResults = results;
                calculationErrors = errors;
                return true;
            }
            // The port becomes a plain Location, built from its country, coordinates and city
            // name, for the HGV request.
            var originPort = new Location
            {
                CountryCode = originSeaport.NearestSeaport.CountryCode,
                GeoCoordinates = originSeaport.NearestSeaport.GeoCoordinates,
                LocationName = originSeaport.NearestSeaport.CityName
            };
            // The street call returns a placeholder on failure, so a non-empty error text is what
            // stops the transfer. The placeholder is then not added, and the method returns true
            // with the legs so far.
            var originStreetEmission = GetStreetTransportEmission(lineNumber, line, id, label, origin, originPort, FreightHGVTransportType.Class12AverageLaden, isRefrigerated, weight, out errors);
            if (originStreetEmission == null || !string.IsNullOrWhiteSpace(errors))
            {
                calculationResults = results;
                calculationErrors = errors;
                return true;
            }
            results.Add(originStreetEmission);
            var destinationPort = new Location
            {
                CountryCode = destinationSeaport.NearestSeaport.CountryCode,
                GeoCoordinates = destinationSeaport.NearestSeaport.GeoCoordinates,
                LocationName = destinationSeaport.NearestSeaport.CityName
            };
            // Example: if the first road leg was added and this one times out, the method returns
            // true, two results and "Request timed out line N: " followed by line.
            var destinationStreetEmission = GetStreetTransportEmission(lineNumber, line, id, label, destinationPort, destination, FreightHGVTransportType.Class12AverageLaden, isRefrigerated, weight, out errors);
            if (destinationStreetEmission == null || !string.IsNullOrWhiteSpace(errors))
            {
                calculationResults = results;
                calculationErrors = errors;
                return true;
            }
            results.Add(destinationStreetEmission);
            // errors holds the destination road leg's text here, which is empty when that leg
            // succeeded.
            calculationErrors = errors;
            calculationResults = results;
            return true;
        }

        /// <summary>
        /// RadiativeForcing is always requested. The placeholder on failure mirrors the sea
        /// version, using RouteLocationType.Airport and TransportationMode.Flight.
        /// </summary>
        public CalculationResult GetFlightTransportEmission(int lineNumber, string line, string id, string label, string originAirport, string destinationAirport, double weight, out string errorStr)
        {
            // This request sets no transport mode. lineNumber and line again serve only the error
            // texts, which follow the sea version's order and timeout rule.
            var apiInstance = new TransportApi(_configuration);
            var request = new FreightFlightEmissionRequest
            {
                TransportID = id,
                TransportLabel = label,
                OriginAirportNameOrCode = originAirport,
                DestinationAirportNameOrCode = destinationAirport,
                RadiativeForcing = true,
                Weight = weight
            };
            var response = apiInstance.TransportFreightFlightEmissionPostAsyncWithHttpInfo(request);
            CalculationResult result = null;
            string errors = string.Empty;
            // Same classification as the sea emission call: the faulted test comes first, and a
            // false return from Wait replaces any text with the timeout message.
            if (!response.ContinueWith(tsk =>
            {
                if (tsk.Status == TaskStatus.Faulted)
                {
                    errors = $"Task faulted line {lineNumber}: {line}";
                }
                else if (tsk.Exception != null)
                {
                    errors = tsk.Exception.ToString();
                }
                else if (response.Result == null)
                {
                    errors = $"Unable to calculate line {lineNumber}: {line}";
                }
                else if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    errors = $"Server returns {response.Result.StatusCode} line {lineNumber}: {line}";
                }
                else if (response.Result.Data != null)
                {
                    result = response.Result.Data;
                }
                else
                {
                    errors = $"Unknown error line {lineNumber}: {line}";
                }
            })
            .Wait(5000))
                errors = $"Request timed out line {lineNumber}: {line}";
            // On failure, errorStr carries the text, and the returned object is the Airport
            // placeholder described above.
            errorStr = errors;
            if (result == null)
            {
                return new CalculationResult
                {
                    TransportID = id,
                    TransportLabel = label,
                    From = new RouteLocation
                    {
                        CountryCode = string.Empty,
                        LocationId = string.Empty,
                        Name = originAirport,
                        GeoCoordinates = new GeoCoordinates
                        {
                            Latitude = double.NaN,
                            Longitude = double.NaN
                        },
                        RouteLocationType = RouteLocationType.Airport
                    },
                    To = new RouteLocation
                    {
                        CountryCode = string.Empty,
                        LocationId = string.Empty,
                        Name = destinationAirport,
                        GeoCoordinates = new GeoCoordinates
                        {
                            Latitude = double.NaN,
                            Longitude = double.NaN
                        },
                        RouteLocationType = RouteLocationType.Airport
                    },
                    Distance = double.NaN,
                    CO2Eq = double.NaN,
                    TransportMode = TransportationMode.Flight
                };
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// As in GetFlightDistance, an airport without an IATA code is sent by its ID. Road legs
        /// here are always non-refrigerated.
        /// </summary>
        public bool GetFlightTransportEmission(int lineNumber, string line, string id, string label, Location origin, Location destination, double weight, bool includeTransfer, out List<CalculationResult> calculationResults, out string calculationErrors)
        {
            // Same chain as the sea composite, using nearest large airports. A failed airport
            // search or flight leg returns false; a failed road leg returns true with the partial
            // list and the error text.
            var results = new List<CalculationResult>();
            string errors;
            var apiHelper = new ApiHelper(_configuration);
            // AirportType.Large is passed explicitly, which matches the overload's default.
            if (!apiHelper.GetNearestAirportByLocation(origin, out LocationAndNearestAirport originAirport, out errors, AirportType.Large) || originAirport == null)
            {
                calculationResults = null;
                calculationErrors = errors;
                return false;
            }
            if (!apiHelper.GetNearestAirportByLocation(destination, out LocationAndNearestAirport destinationAirport, out errors, AirportType.Large) || destinationAirport == null)
            {
                calculationResults = null;
                calculationErrors = errors;
                return false;
            }
            // The fallback code is chosen into locals, so unlike GetFlightDistance, the
            // NearestAirport objects are left unchanged.
            var originCode = string.IsNullOrWhiteSpace(originAirport.NearestAirport.IataCode) ? originAirport.NearestAirport.ID : originAirport.NearestAirport.IataCode;
            var destinationCode = string.IsNullOrWhiteSpace(destinationAirport.NearestAirport.IataCode) ? destinationAirport.NearestAirport.ID : destinationAirport.NearestAirport.IataCode;
            // A flight leg that failed comes back as a placeholder with a non-empty errors, which
            // the check below catches.
            var transportEmission = GetFlightTransportEmission(lineNumber, line, id, label, originCode, destinationCode, weight, out errors);
            if (transportEmission == null || !string.IsNullOrWhiteSpace(errors))
            {
                calculationResults = null;
                calculationErrors = errors;
                return false;
            }
            results.Add(transportEmission);
            if (!includeTransfer)
            {
                calculationResults = results;
                calculationErrors = errors;
                return true;
            }
            // The airport's name, not a city, becomes the location name at the end of the road
            // leg.
            var originPort = new Location
            {
                CountryCode = originAirport.NearestAirport.CountryCode,
                GeoCoordinates = originAirport.NearestAirport.GeoCoordinates,
                LocationName = originAirport.NearestAirport.Name
            };
            var originStreetEmission = GetStreetTransportEmission(lineNumber, line, id, label, origin, originPort, FreightHGVTransportType.Class12AverageLaden, false, weight, out errors);
            if (originStreetEmission == null || !string.IsNullOrWhiteSpace(errors))
            {
                calculationResults = results;
                calculationErrors = errors;
                return true;
            }
            results.Add(originStreetEmission);
            var destinationPort = new Location
            {
                CountryCode = destinationAirport.NearestAirport.CountryCode,
                GeoCoordinates = destinationAirport.NearestAirport.GeoCoordinates,
                LocationName = destinationAirport.NearestAirport.Name
            };
            var destinationStreetEmission = GetStreetTransportEmission(lineNumber, line, id, label, destinationPort, destination, FreightHGVTransportType.Class12AverageLaden, false, weight, out errors);
            if (destinationStreetEmission == null || !string.IsNullOrWhiteSpace(errors))
            {
                calculationResults = results;
                calculationErrors = errors;
                return true;
            }
            results.Add(destinationStreetEmission);
            calculationErrors = errors;
            calculationResults = results;
            return true;
        }

        /// <summary>
        /// Requests rail freight emission between two Locations, with the train type fixed to
        /// FreightTrain. The error texts and the timeout rule match the sea version. The failure
        /// path reads origin and destination properties to build its placeholder, so both must be
        /// non-null.
        /// </summary>
        public CalculationResult GetRailTransportEmission(int lineNumber, string line, string id, string label, Location origin, Location destination, double weight, out string errorStr)
        {
            var apiInstance = new TransportApi(_configuration);
            var request = new FreightRailTransportRequest
            {
                TransportID = id,
                TransportLabel = label,
                Origin = origin,
                Destination = destination,
                FreightRailTransportType = FreightRailTransportType.FreightTrain,
                TransportMode = TransportationMode.Rail,
                Weight = weight
            };
            var response = apiInstance.TransportFreightRailTransportEmissionPostAsyncWithHttpInfo(request);
            CalculationResult result = null;
            string errors = string.Empty;
            // The same faulted-first classification and five-second timeout rule as the other
            // emission calls.
            if (!response.ContinueWith(tsk =>
            {
                if (tsk.Status == TaskStatus.Faulted)
                {
                    errors = $"Task faulted line {lineNumber}: {line}";
                }
                else if (tsk.Exception != null)
                {
                    errors = tsk.Exception.ToString();
                }
                else if (response.Result == null)
                {
                    errors = $"Unable to calculate line {lineNumber}: {line}";
                }
                else if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    errors = $"Server returns {response.Result.StatusCode} line {lineNumber}: {line}";
                }
                else if (response.Result.Data != null)
                {
                    result = response.Result.Data;
                }
                else
                {
                    errors = $"Unknown error line {lineNumber}: {line}";
                }
            })
            .Wait(5000))
                errors = $"Request timed out line {lineNumber}: {line}";
            errorStr = errors;
            if (result == null)
            {
                // Unlike the port placeholders, this one reuses the caller's GeoCoordinates
                // objects instead of NaN values, so only Distance and CO2Eq mark the failure.
                return new CalculationResult
                {
                    TransportID = id,
                    TransportLabel = label,
                    From = new RouteLocation
                    {
                        CountryCode = origin.CountryCode,
                        LocationId = origin.LocationId.ToString(),
                        Name = origin.LocationName,
                        GeoCoordinates = origin.GeoCoordinates,
                        RouteLocationType = RouteLocationType.RailwayStation
                    },
                    To = new RouteLocation
                    {
                        CountryCode = destination.CountryCode,
                        LocationId = destination.LocationId.ToString(),
                        Name = destination.LocationName,
                        GeoCoordinates = destination.GeoCoordinates,
                        RouteLocationType = RouteLocationType.RailwayStation
                    },
                    Distance = double.NaN,
                    CO2Eq = double.NaN,
                    TransportMode = TransportationMode.Rail
                };
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Requests HGV emission with a caller-chosen vehicle class and refrigeration flag; the
        /// transfer legs of both composite methods pass Class12AverageLaden. Errors, timeout and
        /// placeholder follow the rail version, with RouteLocationType.Hgv on both ends.
        /// </summary>
        public CalculationResult GetStreetTransportEmission(int lineNumber, string line, string id, string label, Location origin, Location destination, FreightHGVTransportType hgvType, bool isRefrigerated, double weight, out string errorStr)
        {
            var apiInstance = new TransportApi(_configuration);
            var request = new HGVTransportRequest
            {
                TransportID = id,
                TransportLabel = label,
                Origin = origin,
                Destination = destination,
                FreightHGVTransportType = hgvType,
                Refrigerated = isRefrigerated,
                TransportMode = TransportationMode.HGV,
                Weight = weight
            };
            var response = apiInstance.TransportHGVTransportEmissionPostAsyncWithHttpInfo(request);
            CalculationResult result = null;
            string errors = string.Empty;
            // Classification and timeout follow the other emission calls; the composites treat any
            // non-empty text from here as a failed road leg.
            if (!response.ContinueWith(tsk =>
            {
                if (tsk.Status == TaskStatus.Faulted)
                {
                    errors = $"Task faulted line {lineNumber}: {line}";
                }
                else if (tsk.Exception != null)
                {
                    errors = tsk.Exception.ToString();
                }
                else if (response.Result == null)
                {
                    errors = $"Unable to calculate line {lineNumber}: {line}";
                }
                else if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    errors = $"Server returns {response.Result.StatusCode} line {lineNumber}: {line}";
                }
                else if (response.Result.Data != null)
                {
                    result = response.Result.Data;
                }
                else
                {
                    errors = $"Unknown error line {lineNumber}: {line}";
                }
            })
            .Wait(5000))
                errors = $"Request timed out line {lineNumber}: {line}";
            errorStr = errors;
            if (result == null)
            {
                return new CalculationResult
                {
                    TransportID = id,
                    TransportLabel = label,
                    From = new RouteLocation
                    {
                        CountryCode = origin.CountryCode,
                        LocationId = origin.LocationId.ToString(),
                        Name = origin.LocationName,
                        GeoCoordinates = origin.GeoCoordinates,
                        RouteLocationType = RouteLocationType.Hgv
                    },
                    To = new RouteLocation
                    {
                        CountryCode = destination.CountryCode,
                        LocationId = destination.LocationId.ToString(),
                        Name = destination.LocationName,
                        GeoCoordinates = destination.GeoCoordinates,
                        RouteLocationType = RouteLocationType.Hgv
                    },
                    Distance = double.NaN,
                    CO2Eq = double.NaN,
                    TransportMode = TransportationMode.HGV
                };
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Returns the server's figure for an amount of electricity in a given country and year, or
        /// null when no value has been stored within five seconds. A faulted request is not caught:
        /// the continuation rethrows when it reads Result, and Wait surfaces that as an
        /// AggregateException.
        /// </summary>
        public double? GetElectricityEmissionByCountryAndYear(string country, int year, double amount)
        {
            var apiInstance = new ElectricityApi(_configuration);
            double? result = null;
            // The status code is not checked; whatever Data holds when the continuation runs
            // becomes the result.
            var response = apiInstance.ElectricityMixEmissionByCountryAndYearGetAsyncWithHttpInfo(country, year, amount);
            response.ContinueWith(tsk =>
            {
                result = response.Result.Data;
            })
            .Wait(5000);
            return result;
        }

        /// <summary>
        /// Same pattern as the country-and-year call, keyed by production type; timeouts and faults
        /// behave the same way.
        /// </summary>
        public double? GetElectricityEmissionByType(ElectricityProductionType productionType, double amount)
        {
            var apiInstance = new ElectricityApi(_configuration);
            double? result = null;
            var response = apiInstance.ElectricityEmissionByTypeGetAsyncWithHttpInfo(productionType, amount);
            response.ContinueWith(tsk =>
            {
                result = response.Result.Data;
            })
            .Wait(5000);
            return result;
        }

        /// <summary>
        /// Returns only the CO2Eq of the fuel calculation, or null when no result object has
        /// arrived within five seconds. As with the electricity calls, faults propagate through
        /// Wait.
        /// </summary>
        public double? GetFuelEmissionByEnergyUnit(FuelType fuelType, EnergyUnit unit, double amount)
        {
            FuelCalculationResult result = null;
            var request = new FuelEmissionByEnergyUnitRequest()
            {
                FuelType = fuelType,
                Unit = unit,
                FuelAmount = amount
            };
            var apiInstance = new FuelApi(_configuration);
            var response = apiInstance.FuelEmissionByEnergyUnitPostAsyncWithHttpInfo(request);
            response.ContinueWith(tsk =>
            {
                result = response.Result.Data;
            })
            .Wait(5000);
            return result != null ? result.CO2Eq : null;
        }

        /// <summary>
        /// Mass-unit counterpart of the energy-unit call, with the same null and timeout behaviour.
        /// </summary>
        public double? GetFuelEmissionByMassUnit(FuelType fuelType, MassUnit unit, double amount)
        {
            FuelCalculationResult result = null;
            var request = new FuelEmissionByMassUnitRequest()
            {
                FuelType = fuelType,
                Unit = unit,
                FuelAmount = amount
            };
            var apiInstance = new FuelApi(_configuration);
            var response = apiInstance.FuelEmissionByMassUnitPostAsyncWithHttpInfo(request);
            response.ContinueWith(tsk =>
            {
                result = response.Result.Data;
            })
            .Wait(5000);
            return result != null ? result.CO2Eq : null;
        }
        /// <summary>
        /// Volume-unit counterpart of the energy-unit call, with the same null and timeout
        /// behaviour.
        /// </summary>
        public double? GetFuelEmissionByVolumeUnit(FuelType fuelType, VolumeUnit unit, double amount)
        {
            FuelCalculationResult result = null;
            var request = new FuelEmissionByVolumeUnitRequest()
            {
                FuelType = fuelType,
                Unit = unit,
                FuelAmount = amount
            };
            var apiInstance = new FuelApi(_configuration);
            var response = apiInstance.FuelEmissionByVolumeUnitPostAsyncWithHttpInfo(request);
            response.ContinueWith(tsk =>
            {
                result = response.Result.Data;
            })
            .Wait(5000);
            return result != null ? result.CO2Eq : null;
        }

        /// <summary>
        /// Sends the credentials and, when the reply arrives, stores its token in the shared
        /// Configuration. It returns nothing and reports no failure itself. A faulted request or a
        /// reply without data makes the continuation throw, which Wait rethrows as an
        /// AggregateException. If five seconds pass first, the method returns before the token has
        /// been written.
        /// </summary>
        public void Authenticate(string userName, string password)
        {
            var apiInstance = new UsersApi(_configuration);
            var authenticateRequest = new AuthenticateRequest(userName, password);
            var response = apiInstance.UsersAuthenticatePostAsyncWithHttpInfo(authenticateRequest);
            response.ContinueWith(t =>
            {
                _configuration.AccessToken = response.Result.Data.Token;
            })
            .Wait(5000);
        }
    }
}
