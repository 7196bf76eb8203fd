using System.Net;

namespace CarbonFootprint.Client.API
{
    /// <summary>
    /// HTTP status code and deserialised body of an API call.
    /// </summary>
    public class ApiResponse<T>
    {
        public HttpStatusCode StatusCode { get; private set; }
        public T Data { get; private set; }

        public ApiResponse(HttpStatusCode statusCode, T data)
        {
            StatusCode = statusCode;
            Data = data;
        }
    }
}
