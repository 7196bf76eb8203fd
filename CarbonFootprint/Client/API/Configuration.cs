namespace CarbonFootprint.Client.API
{
    /// <summary>
    /// Service address and access token, shared by all API instances made with it.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Replaced by the setting's BaseUrl before any call is made.
        /// </summary>
        public string BasePath { get; set; } = "http://localhost:5080";

        /// <summary>
        /// Set by Authenticate; sent as bearer token from then on.
        /// </summary>
        public string AccessToken { get; set; }
    }
}
