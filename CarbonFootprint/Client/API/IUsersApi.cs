using RestSharp;
using CarbonFootprint.Client.Client;
using CarbonFootprint.Client.Model;

namespace CarbonFootprint.Client.API
{
    /// <summary>
    /// Contract for signing in, described as returning a JWT token for later calls. As with the
    /// transport operations, there are four matching forms: plain and WithHttpInfo, each in a
    /// synchronous and an asynchronous version. The body defaults to null, and failures are
    /// documented as ApiException.
    /// </summary>
    public interface IUsersApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// Login and returns JWT token.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>AuthenticateResponse</returns>
        AuthenticateResponse UsersAuthenticatePost(AuthenticateRequest body = null);

        /// <remarks>
        /// Login and returns JWT token.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of AuthenticateResponse</returns>
        ApiResponse<AuthenticateResponse> UsersAuthenticatePostWithHttpInfo(AuthenticateRequest body = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <remarks>
        /// Login and returns JWT token.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of AuthenticateResponse</returns>
        System.Threading.Tasks.Task<AuthenticateResponse> UsersAuthenticatePostAsync(AuthenticateRequest body = null);

        /// <remarks>
        /// Login and returns JWT token.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (AuthenticateResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<AuthenticateResponse>> UsersAuthenticatePostAsyncWithHttpInfo(AuthenticateRequest body = null);
        #endregion Asynchronous Operations
    }
}
