/*
 * Answer of the nearest-airport calls; the airport is in NearestAirport.
 */
namespace CarbonFootprint.Client.Model
{
    public class LocationAndNearestAirport
    {
        public AirportInfo NearestAirport { get; set; }
    }
}
