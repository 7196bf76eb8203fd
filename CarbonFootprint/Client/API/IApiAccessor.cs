namespace CarbonFootprint.Client.API
{
    /// <summary>
    /// Common base of the API interfaces.
    /// </summary>
    public interface IApiAccessor
    {
    }
}
