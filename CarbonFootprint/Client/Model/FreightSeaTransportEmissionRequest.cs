/*
 * Body of the sea freight emission call: ports by code, ship type and size, refrigeration, mode
 * and weight, sent as JSON by ApiClient.
 */
using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// Weight in tonnes.
    /// </summary>
    public class FreightSeaTransportEmissionRequest
    {
        public string TransportID { get; set; }
        public string TransportLabel { get; set; }
        /// <summary>
        /// Codes rather than Location objects, unlike the rail and HGV requests; the codes are sent
        /// as given.
        /// </summary>
        public string OriginSeaportCode { get; set; }
        public string DestinationSeaportCode { get; set; }
        public bool IsRefrigerated { get; set; }
        public SeashipTypeAndSize ShipTypeAndSize { get; set; }
        public TransportationMode TransportMode { get; set; }
        public double Weight { get; set; }
    }
}
