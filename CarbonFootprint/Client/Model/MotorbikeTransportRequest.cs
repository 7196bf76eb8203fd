/*
 * Adds no fields to TransportRequest; only the motorbike path sets it apart.
 */
namespace CarbonFootprint.Client.Model
{
    public class MotorbikeTransportRequest : TransportRequest
    {
    }
}
