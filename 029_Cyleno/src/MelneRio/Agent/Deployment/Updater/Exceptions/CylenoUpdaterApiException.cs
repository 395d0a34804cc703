/*
 * Exception for failed updater REST requests that keeps the HTTP status code and the response
 * message.
 */
using System;

namespace MelneRio.Agent.Deployment.Updater.Exceptions;

public class CylenoUpdaterApiException : Exception
{
    /// <summary>
    /// The arguments appear in swapped order. For example, 404 with "Not found" reads "Response
    /// message: Not found, HTTP status code: 404."
    /// </summary>
    private const String ExceptionMessageFormat = "Failed to execute the Cyleno Updater REST API request. Response message: {1}, HTTP status code: {0}.";

    private const String NoDetailsMessage = "Failed to execute the Cyleno Updater REST API request. No details were provided by the Cyleno Updater.";

    public CylenoUpdaterApiException(Int32 responseStatusCode, String responseMessage, Exception innerException = null)
        : base(String.Format(ExceptionMessageFormat, responseStatusCode, responseMessage), innerException)
    {
        StatusCode = responseStatusCode;
        // The fallback applies only to this property. The base Message uses the raw value, so a
        // null message prints as empty text there.
        ResponseMessage = !String.IsNullOrEmpty(responseMessage) ? responseMessage : NoDetailsMessage;
    }

    public Int32 StatusCode { get; }

    public String ResponseMessage { get; }
}
