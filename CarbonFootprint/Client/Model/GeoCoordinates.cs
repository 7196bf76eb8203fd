/*
 * Latitude and longitude pair; a field missing from the JSON stays 0.
 */
namespace CarbonFootprint.Client.Model
{
    public class GeoCoordinates
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
