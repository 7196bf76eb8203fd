/*
 * Adds no fields to TransportRequest; only the bus path sets it apart.
 */
namespace CarbonFootprint.Client.Model
{
    public class BusTransportRequest : TransportRequest
    {
    }
}
