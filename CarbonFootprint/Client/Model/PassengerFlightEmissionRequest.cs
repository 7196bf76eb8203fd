/*
 * Adds no fields to FlightRequest; only the passenger-flight path sets it apart.
 */
namespace CarbonFootprint.Client.Model
{
    public class PassengerFlightEmissionRequest : FlightRequest
    {
    }
}
