namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// Country code, year and amount in kWh, as the GET form takes them.
    /// </summary>
    public class ElectricityMixEmissionRequest
    {
        public string Country { get; set; }
        public int? Year { get; set; }
        public double? ElectricityAmount { get; set; }
    }
}
