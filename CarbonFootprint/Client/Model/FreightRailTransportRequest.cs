/*
 * Body of the rail freight emission call, with Location endpoints, rail type, mode and weight,
 * serialised as JSON by ApiClient.
 */
using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// Weight in tonnes.
    /// </summary>
    public class FreightRailTransportRequest
    {
        public string TransportID { get; set; }
        public string TransportLabel { get; set; }
        public Location Origin { get; set; }
        public Location Destination { get; set; }
        /// <summary>
        /// Left unset, it is FreightTrain, because that is the enum's only member and has the value
        /// 0.
        /// </summary>
        public FreightRailTransportType FreightRailTransportType { get; set; }
        public TransportationMode TransportMode { get; set; }
        public double Weight { get; set; }
    }
}
