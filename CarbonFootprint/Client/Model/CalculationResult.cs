using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// Result of a distance or emission calculation: one leg from From to To, distance in km, CO2Eq in kg.
    /// </summary>
    public class CalculationResult
    {
        public string TransportID { get; set; }
        public string TransportLabel { get; set; }
        public RouteLocation From { get; set; }
        public RouteLocation To { get; set; }
        public TransportationMode TransportMode { get; set; }
        public double Distance { get; set; }
        public double CO2Eq { get; set; }
    }
}
