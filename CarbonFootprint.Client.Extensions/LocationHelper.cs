using System;
using CarbonFootprint.Client.API;
using CarbonFootprint.Client.Enums;
using CarbonFootprint.Client.Model;

namespace CarbonFootprint.Client.Extensions;

public class LocationHelper
{
    private readonly Configuration _configuration;
    
    /// <summary>
    /// inject the Configuration class once and reuse it everywhere
    /// </summary>
    public LocationHelper(Configuration configuration)
    {
        _configuration = configuration;
    }

    /// <summary>
    /// Get the empty locations based on the country, city and postal code
    /// </summary>
    /// <param name="country">Country code like GB</param>
    /// <param name="city">City name</param>
    /// <param name="postalCode">Postal code. If no code is available put it as * which will return the approximate location for the centrel of the city</param>
    /// <param name="status"> if the call is successful then status is empty else it will have the error code</param>
    public Location GetLocation(string country, string city, string postalCode, out string status)
    {
        try
        {
            var location = new Location();

            // A new API client is created for each call, all sharing the injected configuration.
            var apiInstance = new LocationApi(_configuration);
            var response = apiInstance.LocationLocationGetAsyncWithHttpInfo(country, city, postalCode);

            // Waits at most 5 seconds. A request still running after that, or a failed one, ends
            // in the catch below, so null comes back with a status.
            if (!response.ContinueWith((tsk) => { location = response.Result.Data; }).Wait(5000))
                throw new TimeoutException();
            status = "";
            return location;
        }
        catch
        {
            status =
                $"Unable to find the location country={country}, city={city}, postal code={postalCode}";
            // Every failure returns null with a message, so callers have to check status or null
            // instead of catching.
            return null;
        }
    }

    /// <summary>
    /// Method to get the nearest airport to the location
    /// </summary>
    /// <param name="location">Location object from the method "GetLocation"</param>
    /// <param name="status" > if the call is successful then status is empty else it will have the error code</param>
    public AirportInfo GetNearestAirport(Location location, out string status)
    {
        try
        {
            var apiInstance = new LocationApi(_configuration);

            var airport = new AirportInfo();
            var response =
                apiInstance
                    .LocationNearestAirportByLocationPostAsyncWithHttpInfo(location,
                        AirportType.IATA);
            // Same 5-second wait; a timeout ends in the catch below.
            if (!response.ContinueWith((tsk) => { airport = response.Result.Data.NearestAirport; }).Wait(5000))
                throw new TimeoutException();
            status = "";
            return airport;
        }
        catch
        {
            status =
                $"Unable to get the nearest airport to the location country={location?.CountryCode}, " +
                $"city={location?.LocationName}, postal code={location?.PostalCode}";
            return null;
        }
    }

    /// <summary>
    /// Method to get the nearest seaport to the location
    /// </summary>
    /// <param name="location">Location object from the method "GetLocation"</param>
    /// <param name="status" > if the call is successful then status is empty else it will have the error code</param>
    public SeaportInfo GetNearestSeaPort(Location location, out string status)
    {
        try
        {
            var apiInstance = new LocationApi(_configuration);

            var seaport = new SeaportInfo();
            var response =
                apiInstance
                    .LocationNearestSeaportByLocationPostAsyncWithHttpInfo(location);
            // A timeout ends in the catch below.
            if (!response.ContinueWith((tsk) => { seaport = response.Result.Data.NearestSeaport; }).Wait(5000))
                throw new TimeoutException();
            status = "";
            return seaport;
        }
        catch
        {
            status =
                $"Unable to get the nearest seaport to the location country={location?.CountryCode}, " +
                $"city={location?.LocationName}, postal code={location?.PostalCode}";
            return null;
        }
    }
    
    /// <summary>
    /// Get the seaport info based on the UNLOCODE
    /// </summary>
    /// <param name="seaportUnLoCode">A unique code for a seaport <see href="unece.org/trade/cefact/unlocode-download"/> </param>
    /// <param name="status">if the call is successful then status is empty else it will have the error code</param>
    /// <returns>SeaportInfo object with all the fields populated</returns>
    public SeaportInfo GetSeaport(string seaportUnLoCode, out string status)
    {
        try
        {
            var apiInstance = new LocationApi(_configuration);

            var seaport = new SeaportInfo();
            var response = apiInstance.LocationSeaportByUNLOCODEGetAsyncWithHttpInfo(seaportUnLoCode);
            // The response Data is taken as the seaport itself, unlike the nearest lookup, which
            // reads NearestSeaport from Data.
            if (!response.ContinueWith((tsk) => { seaport = response.Result.Data; }).Wait(5000))
                throw new TimeoutException();
            status = "";
            return seaport;
        }
        catch
        {
            status = $"Unable to get the seaport with the UNLOCODE {seaportUnLoCode}";
            return null;
        }
    }

    /// <summary>
    /// Method to get the Airport details based on the IATA code
    /// </summary>
    /// <param name="iataCode">Place an IATA code</param>
    /// <param name="status" > if the call is successful then status is empty else it will have the error code</param>
    public AirportInfo GetAirport(string iataCode, out string status)
    {
        try
        {
            var apiInstance = new LocationApi(_configuration);

            var airport = new AirportInfo();
            var response = apiInstance.LocationAirportByIataCodeGetAsyncWithHttpInfo(iataCode);

            // The airport comes straight from Data, with the same 5-second limit as the other
            // calls.
            if (!response.ContinueWith((tsk) => { airport = response.Result.Data; }).Wait(5000))
                throw new TimeoutException();
            status = "";
            return airport;
        }
        catch
        {
            status =
                "Unable to get the airport with the IATA code " + iataCode;
            return null;
        }
    }
    
    /// <summary>
    /// Method to get the airport details based on the name specified
    /// </summary>
    /// <param name="airportName">Pass the name of the airport</param>
    /// <param name="status">if the call is successful then status is empty else it will have the error code</param>
    /// <returns>AirportInfo object with all the airport info</returns>
    public AirportInfo GetAirportByName(string airportName, out string status)
    {
        try
        {
            var apiInstance = new LocationApi(_configuration);

            var airport = new AirportInfo();
            var response = apiInstance.LocationAirportByNameGetAsyncWithHttpInfo(airportName);

            // The same wait and failure handling as GetAirport.
            if (!response.ContinueWith((tsk) => { airport = response.Result.Data; }).Wait(5000))
                throw new TimeoutException();
            status = "";
            return airport;
        }
        catch
        {
            status =
                "Unable to get the airport with the name " + airportName;
            return null;
        }
    }
}
