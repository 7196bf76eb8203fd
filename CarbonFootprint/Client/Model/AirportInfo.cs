/*
 * One airport, as returned by the airport look-ups and as NearestAirport in
 * LocationAndNearestAirport.
 */
namespace CarbonFootprint.Client.Model
{
    public class AirportInfo
    {
        public string ID { get; set; }
        public string IataCode { get; set; }
        public string Name { get; set; }
        public string CountryCode { get; set; }
        public GeoCoordinates GeoCoordinates { get; set; }
    }
}
