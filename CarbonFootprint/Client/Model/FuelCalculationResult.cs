namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// CO2Eq in kg.
    /// </summary>
    public class FuelCalculationResult
    {
        public double CO2Eq { get; set; }
    }
}
