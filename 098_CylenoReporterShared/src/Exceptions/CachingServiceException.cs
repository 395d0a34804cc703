/*
 * Exception for a failed HTTP call that keeps the status code, the response body, the headers and
 * extra string properties, all set once in the constructor.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class CachingServiceException : Exception
    {
        public int StatusCode { get; private set; }

        public string Response { get; private set; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; private set; }

        public IReadOnlyDictionary<string, string> AdditionalProperties { get; private set; }

        private readonly IReadOnlyDictionary<string, string> _empty = new Dictionary<string, string>();

        /// <summary>
        /// The message adds the status and at most the first 512 characters of the response, or
        /// "(null)" when there is no response. Response itself keeps the full text.
        /// </summary>
        public CachingServiceException(
            string message,
            int statusCode,
            string response,
            IReadOnlyDictionary<string, IEnumerable<string>> headers,
            IReadOnlyDictionary<string, string> properties = null,
            Exception innerException = null
        ) : base(
            $"{message}\n\nStatus: {statusCode}\nResponse: \n{response?.Substring(0, response.Length >= 512 ? 512 : response.Length) ?? "(null)"}",
            innerException
        )
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;
            AdditionalProperties = properties ?? _empty;
        }

        /// <summary>
        /// Returns true every time, along with AdditionalProperties. The constructor sets that
        /// property to an empty dictionary when no properties are passed, so the out value is never
        /// null.
        /// </summary>
        public bool TryGetAdditionalProperties(out IReadOnlyDictionary<string, string> additionalProperties)
        {
            additionalProperties = AdditionalProperties;

            return true;
        }

        public override string ToString()
        {
            return "HTTP Response: \n\n" + Response + "\n\n" + base.ToString();
        }
    }
}
