/*
 * TransportRequest fields plus CarType, sent as JSON to the car emission path.
 */
using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    public class CarTransportRequest : TransportRequest
    {
        public CarType CarType { get; set; }
    }
}
