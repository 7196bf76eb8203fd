/*
 * Adds no fields to TransportRequest; only the passenger-rail path sets it apart.
 */
namespace CarbonFootprint.Client.Model
{
    public class PassengerRailTransportRequest : TransportRequest
    {
    }
}
