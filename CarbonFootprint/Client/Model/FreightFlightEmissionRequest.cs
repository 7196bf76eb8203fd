/*
 * Body of the freight flight emission call: airports by name or code, weight and RadiativeForcing,
 * serialised as JSON.
 */
namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// Weight in tonnes.
    /// </summary>
    public class FreightFlightEmissionRequest
    {
        public string TransportID { get; set; }
        public string TransportLabel { get; set; }
        public string OriginAirportNameOrCode { get; set; }
        public string DestinationAirportNameOrCode { get; set; }
        /// <summary>
        /// Left unset, it is false and is sent as false.
        /// </summary>
        public bool RadiativeForcing { get; set; }
        public double Weight { get; set; }
    }
}
