/*
 * Signs a user in by posting the user name and password as JSON, in the same four forms as
 * TransportApi. The returned token has no effect until the caller assigns it to
 * Configuration.AccessToken, because ApiClient reads the token from there on every request.
 */
using System.Threading.Tasks;
using CarbonFootprint.Client.Client;
using RestSharp;

namespace CarbonFootprint.Client.API
{
    /// <summary>
    /// Sign-in. The caller stores the returned token in the configuration.
    /// </summary>
    public class UsersApi : IUsersApi
    {
        private readonly ApiClient _apiClient;

        public UsersApi(Configuration configuration)
        {
            _apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// Returns only the response object; a non-success status throws ApiException from
        /// ApiClient.
        /// </summary>
        public AuthenticateResponse UsersAuthenticatePost(AuthenticateRequest body = null) => UsersAuthenticatePostWithHttpInfo(body).Data;
        public ApiResponse<AuthenticateResponse> UsersAuthenticatePostWithHttpInfo(AuthenticateRequest body = null) => UsersAuthenticatePostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<AuthenticateResponse> UsersAuthenticatePostAsync(AuthenticateRequest body = null) => (await UsersAuthenticatePostAsyncWithHttpInfo(body)).Data;
        /// <summary>
        /// If a token is already stored, it is also sent with this sign-in request.
        /// </summary>
        public Task<ApiResponse<AuthenticateResponse>> UsersAuthenticatePostAsyncWithHttpInfo(AuthenticateRequest body = null) =>
            _apiClient.CallAsync<AuthenticateResponse>("UsersAuthenticatePost", Method.Post, "/Users/authenticate", body);
    }
}
