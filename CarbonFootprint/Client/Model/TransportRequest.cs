/*
 * Describes one transport between two Locations by ID, label and transportation mode, and is the
 * base of VanTransportRequest.
 */
using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    public class TransportRequest
    {
        public string TransportID { get; set; }
        public string TransportLabel { get; set; }
        public Location Origin { get; set; }
        public Location Destination { get; set; }
        public TransportationMode TransportMode { get; set; }
    }
}
