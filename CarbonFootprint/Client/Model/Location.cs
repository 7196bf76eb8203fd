/*
 * A place returned by the location look-ups that can be posted back to the nearest-port calls and
 * the rail and HGV requests.
 */
namespace CarbonFootprint.Client.Model
{
    public class Location
    {
        /// <summary>
        /// A whole number, so it is 0 when the JSON omits it.
        /// </summary>
        public int LocationId { get; set; }
        public string CountryCode { get; set; }
        public string LocationName { get; set; }
        public string PostalCode { get; set; }
        public GeoCoordinates GeoCoordinates { get; set; }
    }
}
