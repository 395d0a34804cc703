using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using MelneRio.Net;
using MelneRio.NetSec;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// The Vbm server's REST API over HTTPS, with the certificate policy of the collector's NetSecPolicy (a customer's
/// server: its certificate is trusted by the chain or by a thumbprint the caller added):
/// GETs of /v{version}/{path} with the bearer token of TokenProvider, retried on transport errors and
/// server errors; one HttpClient serves all tasks.
/// </summary>
internal class RestClient
{
    public const int ApiVersionV7 = 7;
    public const int ApiVersionV8 = 8;

    /// <summary>
    /// Newest first: LoginAsync takes the first version whose token endpoint answers.
    /// </summary>
    private static readonly int[] SupportedVersions = [ApiVersionV8, ApiVersionV7];

    private readonly HttpClient _http;
    private readonly TokenProvider _tokenProvider;

    public RestClient(INetSecPolicy netSecPolicy, TokenProvider tokenProvider)
    {
        var handler = new HttpClientHandler();
        netSecPolicy.Configure(handler, false);
        _http = new HttpClient(handler) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
        _tokenProvider = tokenProvider;
    }

    /// <summary>
    /// Signs in and returns the newest API version the server serves.
    /// </summary>
    public async Task<int> LoginAsync(Endpoint endpoint, ILogger log, CancellationToken cancel)
    {
        using var logOp = log.Operation(endpoint.HostName);
        Exception lastError = null;
        foreach (var version in SupportedVersions)
        {
            try
            {
                await _tokenProvider.GetTokenAsync(_http, endpoint, version, cancel);
                logOp.FinishOperationText = $"API version: {version}";
                return version;
            }
            catch (HttpRequestException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
            {
                lastError = ex;
            }
        }

        throw new HResultException($"The server {endpoint.HostName} serves none of the API versions {string.Join(", ", SupportedVersions)}: {lastError?.Message}");
    }

    public async Task<JToken> SendAsync(Endpoint endpoint, RestRequest request, ILogger log, CancellationToken cancel)
    {
        var retries = request.RetryCount ?? MonitorServiceSettings.CollectorVbmHttpRequestRetriesCount;
        var timeout = request.Timeout is { } t && t > TimeSpan.Zero ? t : TimeSpan.FromSeconds(100);

        var query = HttpUtility.ParseQueryString(string.Empty);
        foreach (var (name, value) in request.Query ?? new Dictionary<string, string>())
            query[name] = value;
        var uri = new UriBuilder(new Uri(endpoint.BaseUri, $"v{request.ApiVersion}/{request.Path}")) { Query = query.ToString() }.Uri;

        for (var attempt = 0; ; attempt++)
        {
            try
            {
                using var timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(cancel);
                timeoutSource.CancelAfter(timeout);

                using var message = new HttpRequestMessage(HttpMethod.Get, uri);
                message.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                if (!request.Anonymous)
                    message.Headers.Authorization = new AuthenticationHeaderValue("Bearer",
                        await _tokenProvider.GetTokenAsync(_http, endpoint, request.ApiVersion, cancel));

                using var response = await _http.SendAsync(message, timeoutSource.Token);
                var body = await response.Content.ReadAsStringAsync(timeoutSource.Token);

                if (response.StatusCode == HttpStatusCode.Unauthorized && !request.Anonymous && attempt < retries)
                {
                    // The token was refused (expired or revoked on the server): sign in again.
                    _tokenProvider.Reset(endpoint, request.ApiVersion);
                    continue;
                }

                if (!response.IsSuccessStatusCode)
                    throw CreateError(response.StatusCode, body);

                try
                {
                    return JToken.Parse(body);
                }
                catch (JsonReaderException ex)
                {
                    throw new RestException($"{uri.AbsolutePath}: the answer is not JSON: {ex.Message}", response.StatusCode,
                        VbmErrorCode.InvalidResponseContentType);
                }
            }
            catch (Exception ex) when (!cancel.IsCancellationRequested && attempt < retries &&
                                       ex is HttpRequestException or TaskCanceledException
                                           or RestException { HttpStatusCode: >= HttpStatusCode.InternalServerError })
            {
                if (request.ExceptionLogger != null)
                    request.ExceptionLogger(ex);
                else
                    log.Warning(ex, "Request {uri} failed (attempt {attempt} of {count})", uri.PathAndQuery, attempt + 1, retries + 1);
            }
        }
    }

    /// <summary>
    /// Error bodies are JSON with the server's message and, for known cases, its errorCode.
    /// </summary>
    private static RestException CreateError(HttpStatusCode status, string body)
    {
        string message = body;
        VbmErrorCode? code = null;
        try
        {
            var json = JObject.Parse(body);
            message = (string)json["message"] ?? body;
            if (Enum.TryParse((string)json["errorCode"], true, out VbmErrorCode parsed))
                code = parsed;
        }
        catch (JsonReaderException)
        {
        }

        return new RestException($"{(int)status} {status}: {message}", status, code);
    }
}
