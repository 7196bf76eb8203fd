namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// CO2Eq in kg.
    /// </summary>
    public class ElectricityMixCalculationResult
    {
        public double CO2Eq { get; set; }
    }
}
