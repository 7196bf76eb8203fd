/*
 * Body of the HGV emission call, with Location endpoints, HGV type, refrigeration flag, mode and
 * weight, serialised as JSON.
 */
using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// Weight in tonnes.
    /// </summary>
    public class HGVTransportRequest
    {
        public string TransportID { get; set; }
        public string TransportLabel { get; set; }
        public Location Origin { get; set; }
        public Location Destination { get; set; }
        public FreightHGVTransportType FreightHGVTransportType { get; set; }
        /// <summary>
        /// Left unset, it is false, so a request counts as not refrigerated unless the caller sets
        /// it.
        /// </summary>
        public bool Refrigerated { get; set; }
        public TransportationMode TransportMode { get; set; }
        public double Weight { get; set; }
    }
}
