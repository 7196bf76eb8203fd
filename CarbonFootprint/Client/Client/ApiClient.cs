using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using CarbonFootprint.Client.API;
using Newtonsoft.Json;
using RestSharp;

namespace CarbonFootprint.Client.Client
{
    /// <summary>
    /// Sends the requests of all API classes to Configuration.BasePath, with the bearer token once
    /// Authenticate has stored one in the configuration.
    /// </summary>
    public class ApiClient
    {
        private readonly Configuration _configuration;

        public ApiClient(Configuration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Returns the status code and the deserialised body; an empty body gives default Data. A
        /// non-success status or a failed request throws ApiException.
        /// </summary>
        public async Task<ApiResponse<T>> CallAsync<T>(string operation, Method method, string path, object body = null, IDictionary<string, object> query = null)
        {
            using var client = new RestClient(_configuration.BasePath);
            var request = new RestRequest(path, method);
            if (!string.IsNullOrEmpty(_configuration.AccessToken))
                request.AddHeader("Authorization", "Bearer " + _configuration.AccessToken);
            if (query != null)
                foreach (var parameter in query)
                    if (parameter.Value != null)
                        request.AddQueryParameter(parameter.Key, System.Convert.ToString(parameter.Value, CultureInfo.InvariantCulture));
            if (body != null)
                request.AddStringBody(JsonConvert.SerializeObject(body), DataFormat.Json);

            var response = await client.ExecuteAsync(request);
            if (response.StatusCode == 0)
                throw new ApiException(0, $"Error calling {operation}: {response.ErrorMessage}");
            if (!response.IsSuccessStatusCode)
                throw new ApiException((int)response.StatusCode, $"Error calling {operation}: {(int)response.StatusCode} {response.StatusDescription}"
                    + (string.IsNullOrEmpty(response.Content) ? "" : ": " + response.Content));

            var data = string.IsNullOrEmpty(response.Content) ? default : JsonConvert.DeserializeObject<T>(response.Content);
            return new ApiResponse<T>(response.StatusCode, data);
        }
    }
}
