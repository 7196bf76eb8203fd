namespace CarbonFootprint.Client.API
{
    public class AuthenticateResponse
    {
        /// <summary>
        /// Bearer token for the later calls.
        /// </summary>
        public string Token { get; set; }
    }
}
