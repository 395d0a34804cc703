/*
 * Runs RestProxyRequest descriptions as real HTTP calls and turns every outcome, failures
 * included, into a RestProxyResponse. One HttpClientHandler is built lazily and shared. Each call
 * wraps it in a short-lived HttpClient that does not own it, and Dispose releases it. Per-request
 * data (the logger and the list of accepted thumbprints) rides on HttpRequestMessage.Options, so
 * the static certificate callback can read it back. Exceptions raised while building or sending a
 * request are turned into gateway or timeout status codes, with the error text as the reason
 * phrase.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.RestProxy;

using System.Net;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

using Microsoft.Extensions.Logging;

using MelneRio.MsLoggerExtensions;

public class SharedRestProxy : IRestProxy, IDisposable
{
    /// <summary>
    /// Typed option keys: MakeRequest stores values under them on each request message, and the
    /// validation callback reads them back.
    /// </summary>
    private static readonly HttpRequestOptionsKey<List<string>> KeyTrustedCert = new HttpRequestOptionsKey<List<string>>("TrustedCertList");
    private static readonly HttpRequestOptionsKey<ILogger> KeyLogger = new HttpRequestOptionsKey<ILogger>("HttpLogger");

    /// <summary>
    /// The shared handler is created on first use. ExecutionAndPublication ensures that concurrent
    /// first calls build only one instance.
    /// </summary>
    private readonly Lazy<HttpClientHandler> _lazyClientHandler;
    private ILogger                          m_logger;

    public SharedRestProxy(ILogger logger)
    {
        m_logger = logger;
        _lazyClientHandler = new Lazy<HttpClientHandler>(HttpClientHandlerFactory, LazyThreadSafetyMode.ExecutionAndPublication);
    }

    /// <summary>
    /// Builds the shared handler. It sends default credentials, uses no proxy, and routes
    /// certificate checks through the callback below.
    /// </summary>
    private static HttpClientHandler HttpClientHandlerFactory() =>
        new()
        {
            UseDefaultCredentials              = true,
            UseProxy                           = false,
            ServerCertificateCustomValidationCallback = ServerCertificateCustomValidationCallback
        };

    /// <summary>
    /// Accepts a certificate when the platform reports no SSL errors, or otherwise when its
    /// thumbprint is in the request's list. Every other case is rejected, and logged if a logger is
    /// attached.
    /// </summary>
    private static bool ServerCertificateCustomValidationCallback(
        HttpRequestMessage request, X509Certificate2 cert, X509Chain chain,
        SslPolicyErrors errors)
    {
        if (errors == SslPolicyErrors.None)
        {
            return true;
        }

        // The callback is static and shared, so the logger must come from the request options.
        // When it is absent, a rejection is silent.
        request.Options.TryGetValue(KeyLogger, out var logger);
        if (cert == null)
        {
            if (logger != null)
            {
                logger.LogError($"Failed to validate certificate on '{request.RequestUri}'. Certificate not found");
            }
        }
        else
        {
            request.Options.TryGetValue(KeyTrustedCert, out var trustedCertList);
            // A listed thumbprint overrides any reported error, for example a self-signed
            // certificate whose thumbprint was supplied. A null list compares unequal to true and
            // so rejects.
            if (trustedCertList?.Any(t => cert.Thumbprint.EqualsInv(t)) == true)
            {
                return true;
            }

            if (logger != null)
            {
                logger.LogError($"Failed to validate certificate on '{request.RequestUri}' '{cert.FriendlyName}'. Unknown thumbprint {cert.Thumbprint}. SslErrors: {errors}");
            }
        }
        return false;
    }

    /// <summary>
    /// Always returns a response object. On success it holds the server's status, reason, headers
    /// and body. On an exception it holds a synthesized status and the error text.
    /// </summary>
    public async Task<RestProxyResponse> HttpSendAsync(RestProxyRequest restRequest, CancellationToken cancel)
    {
        using var logOp = m_logger.Operation($"{restRequest.Method} {restRequest.Url}", logStart: false);
        try
        {
            // With disposeHandler false, disposing this per-call client at the end of the call
            // leaves the shared handler usable.
            using var httpClient = new HttpClient(_lazyClientHandler.Value, disposeHandler: false);
            // Without a timeout in the request, HttpClient's default of 100 seconds applies.
            if (restRequest.Timeout.HasValue)
            {
                httpClient.Timeout = restRequest.Timeout.Value;
            }

            HttpRequestMessage request  = MakeRequest(restRequest);
            // The whole body is awaited here so the client timeout covers it; it is read as a
            // string just below, so large bodies are fully buffered.
            HttpResponseMessage?     httpResponse = await httpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancel);
            // A 404 or 500 from the server is returned as an ordinary response, not raised.
            // Multiple header values are joined with spaces, so values a and b become "a b".
            // Content headers such as Content-Type live outside httpResponse.Headers and are not
            // copied.
            var response = new RestProxyResponse
            {
                Content      = await httpResponse.Content.ReadAsStringAsync(cancel),
                StatusCode   = (int)httpResponse.StatusCode,
                ReasonPhrase = httpResponse.ReasonPhrase,
                Headers      = httpResponse.Headers.ToDictionary(p => p.Key, p => string.Join(" ", p.Value))
            };
            logOp.SetSuccessResult($"Status: {response.StatusCode} {response.ReasonPhrase}");
            return response;
        }
        catch (Exception ex)
        {
            // Any failure not matched below stays 502 Bad Gateway.
            var res = HttpStatusCode.BadGateway;
            // The outer and inner messages are joined, and line breaks become spaces, so the
            // reason phrase stays on one line.
            var errorMessage = (ex.Message + " " + ex.InnerException?.Message).Replace('\r', ' ').Replace('\n', ' ');
            // For socket errors, a timeout maps to 504 Gateway Timeout, while unreachable or
            // unknown hosts keep 502.
            if (ex.InnerException is SocketException se)
            {
                if (se.SocketErrorCode is SocketError.HostUnreachable or SocketError.HostNotFound)
                {
                    res = HttpStatusCode.BadGateway;
                }

                if (se.SocketErrorCode == SocketError.TimedOut)
                {
                    res = HttpStatusCode.GatewayTimeout;
                }
            }
            else if (ex.InnerException is WebException webException)
            {
                // WebException statuses map as follows: timeout to 408, pending to 503, and
                // name-resolution failure to 502.
                if (webException.Status == WebExceptionStatus.Timeout)
                {
                    res = HttpStatusCode.RequestTimeout;
                }
                else if (webException.Status == WebExceptionStatus.Pending)
                {
                    res = HttpStatusCode.ServiceUnavailable;
                }
                else if (webException.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    res = HttpStatusCode.BadGateway;
                }
            }
            else if (ex is TaskCanceledException or OperationCanceledException)
            {
                // This branch is checked only after the inner-exception branches, so a
                // cancellation wrapping a socket error is classified by that socket error. Both
                // the client timeout and caller cancellation land here as 408 with a fixed
                // message.
                res = HttpStatusCode.RequestTimeout;
                errorMessage = "Connection error. HTTP Request timeout.";
            }

            // Content and Headers stay null in this failure response.
            return new RestProxyResponse
            {
                StatusCode = (int)res,
                ReasonPhrase = errorMessage
            };
        }
    }

    /// <summary>
    /// Converts the DTO into an HttpRequestMessage. A null, relative or malformed URL makes new Uri
    /// throw, which happens inside the caller's try and so becomes a 502 response.
    /// </summary>
    private HttpRequestMessage MakeRequest(RestProxyRequest restRequest)
    {
        var req = new HttpRequestMessage(HttpMethod.Parse(restRequest.Method), new Uri(restRequest.Url));
        req.Options.Set(KeyLogger, m_logger);
        // A null thumbprint list becomes an empty one, so the callback then accepts only
        // certificates that have no SSL errors.
        req.Options.Set(KeyTrustedCert, restRequest.TrustedCertificates ?? new List<string>());
        if (restRequest.Headers != null)
        {
            foreach (var header in restRequest.Headers)
            {
                // HttpRequestHeaders.Add throws on content headers such as Content-Type, which
                // must be supplied through ContentType instead.
                req.Headers.Add(header.Key, header.Value);
            }
        }
        if (restRequest.Content != null)
        {
            // A body is attached only when Content is non-null; a ContentType without content is
            // ignored. The parsed type, defaulting to application/json, replaces StringContent's
            // own text/plain type. An unparsable type throws and surfaces as a 502.
            req.Content = new StringContent(restRequest.Content);
            req.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(restRequest.ContentType ?? "application/json");
        }
        return req;
    }

    /// <summary>
    /// Disposes the handler only if a call created it, so disposing an unused proxy does not build
    /// one just to discard it.
    /// </summary>
    public void Dispose()
    {
        if (_lazyClientHandler.IsValueCreated)
        {
            _lazyClientHandler.Value.Dispose();
        }
    }
}
