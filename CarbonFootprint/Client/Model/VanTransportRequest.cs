/*
 * Adds nothing to TransportRequest and only gives the van operation a request type of its own.
 */
namespace CarbonFootprint.Client.Model
{
    public class VanTransportRequest : TransportRequest
    {
    }
}
