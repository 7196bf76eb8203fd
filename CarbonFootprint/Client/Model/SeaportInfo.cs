/*
 * Describes a seaport by its UN/LOCODE, city name, country code and geographic coordinates.
 */
namespace CarbonFootprint.Client.Model
{
    public class SeaportInfo
    {
        public string UnLoCode { get; set; }
        public string CityName { get; set; }
        public string CountryCode { get; set; }
        public GeoCoordinates GeoCoordinates { get; set; }
    }
}
