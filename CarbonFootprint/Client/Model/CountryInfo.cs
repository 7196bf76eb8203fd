namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// Answer of the country look-up.
    /// </summary>
    public class CountryInfo
    {
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
    }
}
