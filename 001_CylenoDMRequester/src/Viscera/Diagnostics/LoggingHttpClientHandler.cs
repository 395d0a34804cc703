/*
 * HTTP handler that writes a trace log entry before each request is sent and another once its
 * response arrives, giving the request URI and then the status code, both tagged with a fixed
 * scope label.
 */
using Microsoft.Extensions.Logging;

namespace Cyleno.DM.Requester.Viscera.Diagnostics;

internal sealed class LoggingHttpClientHandler(ILogger logger): HttpClientHandler
{
    private static readonly string _handlerScope = "HttpClientHandler";
    private readonly ILogger _logger = logger ?? throw new ArgumentNullException(nameof(logger));

    protected async override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        _logger.LogTrace("[{HandlerScope}] Sending request to {Url}...", _handlerScope, request.RequestUri);

        var response = await base.SendAsync(request, cancellationToken);

        // Reached only when the base send returns; if it throws or is cancelled, the exception
        // propagates and no second entry is written.
        _logger.LogTrace("[{HandlerScope}] Received response from {Url} with status code {StatusCode}", _handlerScope, request.RequestUri, response.StatusCode);

        return response;
    }
}
