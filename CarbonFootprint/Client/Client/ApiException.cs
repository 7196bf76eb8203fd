using System;

namespace CarbonFootprint.Client.Client
{
    /// <summary>
    /// Thrown when an API call fails: ErrorCode is the HTTP status code, or 0 when no response
    /// arrived. The message carries the HTTP reason phrase, e.g. "Bad Request".
    /// </summary>
    public class ApiException : Exception
    {
        public int ErrorCode { get; set; }

        public ApiException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
