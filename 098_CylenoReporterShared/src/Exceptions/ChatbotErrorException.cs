/*
 * Exception that holds an HTTP status, a detail text and a JSON error body flattened to a one-line
 * string. The status defaults to 500 and the detail to a fixed text.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ChatbotErrorException : Exception
    {
        private const string DefaultText = "Failed to load the Cyleno Intelligence";

        public int StatusCode { get; }

        public string Detail { get; }

        public string ErrorResponse { get; }

        public ChatbotErrorException(
            int httpCode = 500,
            string errorMessage = null,
            JObject errorResponse = null

            )
        {
            StatusCode = httpCode;
            Detail = errorMessage ?? DefaultText;
            ErrorResponse = HandleErrorResponse(errorResponse);
        }

        /// <summary>
        /// Serializes the JObject without indentation. A null body becomes an empty string, so
        /// ErrorResponse is never null.
        /// </summary>
        private string HandleErrorResponse(JObject errorResponse) 
        {
            if (!(errorResponse is null))
            {
                return JsonConvert.SerializeObject(errorResponse, Formatting.None);
            }

            return string.Empty;
        }
    }
}
