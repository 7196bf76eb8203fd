namespace CarbonFootprint.Client.Model
{
    /// <summary>
    /// Answer of the country look-up; the files read none of its members.
    /// </summary>
    public class CountryInfo
    {
    }
}
