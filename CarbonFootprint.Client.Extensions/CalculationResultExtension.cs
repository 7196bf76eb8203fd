/*
 * Makes an independent copy of a CalculationResult: the From and To route locations and their
 * GeoCoordinates are newly built objects, so changing the copy's endpoints or coordinates leaves
 * the source untouched.
 */
using CarbonFootprint.Client.Model;

namespace CarbonFootprint.Client.Extensions;

public static class CalculationResultExtension
{
    /// <summary>
    /// The source, its From and To, and both GeoCoordinates must be non-null; a null at any of
    /// these throws NullReferenceException partway through the initializer.
    /// </summary>
    public static CalculationResult CloneCalculationResult(this CalculationResult otherResult)
    {
        // Only the properties listed here are carried over; any other CalculationResult property
        // keeps its default in the copy.
        var myResult = new CalculationResult()
        {
            TransportID = otherResult.TransportID,
            TransportLabel = otherResult.TransportLabel,
            From = new RouteLocation()
            {
                CountryCode = otherResult.From.CountryCode,
                LocationId = otherResult.From.LocationId,
                Name = otherResult.From.Name,
                RouteLocationType = otherResult.From.RouteLocationType,
                GeoCoordinates = new GeoCoordinates()
                {
                    Latitude = otherResult.From.GeoCoordinates.Latitude,
                    Longitude = otherResult.From.GeoCoordinates.Longitude
                }
            },
            To = new RouteLocation()
            {
                CountryCode = otherResult.To.CountryCode,
                LocationId = otherResult.To.LocationId,
                Name = otherResult.To.Name,
                RouteLocationType = otherResult.To.RouteLocationType,
                GeoCoordinates = new GeoCoordinates()
                {
                    Latitude = otherResult.To.GeoCoordinates.Latitude,
                    Longitude = otherResult.To.GeoCoordinates.Longitude
                }
            },
            TransportMode = otherResult.TransportMode,
            Distance = otherResult.Distance
        };

        return myResult;
    }
}
