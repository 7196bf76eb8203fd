namespace CarbonFootprint.Calculations.Enums
{
    /// <summary>
    /// Transport type column of the input file.
    /// </summary>
    public enum TransportWay
    {
        Unknown = 0,
        Street = 1,
        Rail = 2,
        Sea = 3,
        Flight = 4,
    }
}
