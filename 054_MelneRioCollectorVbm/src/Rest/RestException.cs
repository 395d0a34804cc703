using System.Net;

namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// A REST call the server answered with an error: the HTTP status and, when the body names one, the
/// server's error code (InvalidResponseContentType for an answer that is not JSON).
/// </summary>
internal class RestException : Exception
{
    public HttpStatusCode HttpStatusCode { get; }
    public VbmErrorCode? ErrorCode { get; }

    public RestException(string message, HttpStatusCode httpStatusCode, VbmErrorCode? errorCode)
        : base(message)
    {
        HttpStatusCode = httpStatusCode;
        ErrorCode = errorCode;
    }
}
