/*
 * Turns a caching service answer with an unexpected status code into an exception. The message
 * adds the status and at most the first 512 characters of the body, while Response keeps the whole
 * body and Headers keeps the response headers. The generic subclass also carries the body as read
 * into TResult.
 */
#pragma warning disable 1591 // Disable "Missing XML Comment" warning

namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    /// <summary>
    /// An answer of the caching service with a status code the operation does not expect.
    /// </summary>
    internal class ApiException : System.Exception
    {
        public int StatusCode { get; }

        public string Response { get; }

        public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> Headers { get; }

        /// <summary>
        /// A 2000-character body puts only its first 512 characters into the message, and a null
        /// body shows as "(null)".
        /// </summary>
        public ApiException(string message, int statusCode, string response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Exception innerException)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + ((response == null) ? "(null)" : response.Substring(0, response.Length >= 512 ? 512 : response.Length)), innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;
        }

        public override string ToString()
        {
            // Writes the whole body ahead of the base text, which repeats the cut-down body in its
            // message.
            return string.Format("HTTP Response: \n\n{0}\n\n{1}", Response, base.ToString());
        }
    }

    /// <summary>
    /// An error answer whose body the service describes (an <see cref="Error"/>).
    /// </summary>
    internal class ApiException<TResult> : ApiException
    {
        public TResult Result { get; }

        public ApiException(string message, int statusCode, string response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, TResult result, System.Exception innerException)
            : base(message, statusCode, response, headers, innerException)
        {
            Result = result;
        }
    }
}
