/*
 * Carries a transport's ID and label with the codes of its origin and destination seaports.
 */
namespace CarbonFootprint.Client.Model
{
    public class SeaTransportRequest
    {
        public string TransportID { get; set; }
        public string TransportLabel { get; set; }
        public string OriginSeaportCode { get; set; }
        public string DestinationSeaportCode { get; set; }
    }
}
