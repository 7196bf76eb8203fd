using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// One end of a calculated leg. LocationId is the UN/LOCODE or IATA code for a seaport or airport.
    /// </summary>
    public class RouteLocation
    {
        public string CountryCode { get; set; }
        public string LocationId { get; set; }
        public string Name { get; set; }
        public RouteLocationType RouteLocationType { get; set; }
        public GeoCoordinates GeoCoordinates { get; set; }
    }
}
