namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// The airports are given by IATA code, ID or name.
    /// </summary>
    public class FlightRequest
    {
        public string OriginAirportNameOrCode { get; set; }
        public string DestinationAirportNameOrCode { get; set; }
    }
}
