/*
 * Turns relative REST requests into full calls on the platform service, sends them through an
 * IRestProxy and returns RestResponse objects with the body parsed as JSON. SendAsync sets default
 * and configured headers and adds a token from RestTokenProvider unless the request is anonymous.
 * It then loops: build the URL in MakeRequest, send, convert in ConvertResponse, then stop,
 * re-authenticate once on 401 or 403, or wait and retry on 408, 429, 301 and 5xx. On a 502 it
 * tries the service's VBR host name instead of the URL host and, if that answers, keeps using it
 * on this instance. The token provider logs in by calling SendAsync back with an anonymous
 * request, so the two classes call each other.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.VbrInfo;
using Newtonsoft.Json.Linq;
using Serilog;
using MelneRio.Agent.DataCollectionService.Interface.RestProxy;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Rest;

public class RestConnector : IRestConnector
{
    private const HttpStatusCode HttpStatusCodeTooManyRequests = HttpStatusCode.TooManyRequests;

    private const string HeaderAuthorization = "Authorization";
    private readonly IRestProxy _restProxy;
    private readonly bool _disposeProxy;
    private readonly RestTokenProvider _tokenProvider;
    private readonly CollectorConfig _config;
    private readonly PlatformServiceInfo _serviceInfo;
    private readonly IEnumerable<RestHeader> _headers;
    /// <summary>
    /// Set once a 502 on the URL host is followed by a non-502 answer from the alternate host. It
    /// is never reset, so every later request from this instance goes to the VBR host name.
    /// </summary>
    private bool _useAltAddress;

    private ILogger Log { get; }

    public RestConnector(IRestProxy restProxy, bool disposeProxy, RestTokenProvider tokenProvider, CollectorConfig config, PlatformServiceInfo serviceInfo, IEnumerable<RestHeader> headers, ILogger log)
    {
        Log = log.ForSourceContext(GetType().Name);
        _restProxy = restProxy;
        _disposeProxy = disposeProxy;
        _tokenProvider = tokenProvider;
        _config = config;
        _serviceInfo = serviceInfo;
        _headers = headers;
    }

    public async Task<RestResponse> SendAsync(RestRequest request, CancellationToken cancel)
    {
        using var logOp = Log.Operation($"{request.Method} '{request.UriRelative}'");
        var reauthTry = false;
        RestResponse response = null;
        var sw = Stopwatch.StartNew();

        // Header names are compared case-sensitively here and in MakeRequest, so a configured
        // header replaces a default only if its casing matches.
        var additionalHeaders = new Dictionary<string, string>
        {
            { "Accept", "application/json" },
            {"Connection", "keep-alive"}
        };

        if (_headers != null)
        {
            foreach (var h in _headers)
            {
                // Configured headers override the defaults by name. A configured Authorization
                // header is still overwritten by the token on non-anonymous requests.
                additionalHeaders[h.Name] = h.Value;
            }
        }

        var retries = _config.RestRetriesCount;
        // Keeps looping while retries remain or the minimum time has not passed, and always runs
        // until a response exists. With 2 retries and a 0 ms minimum, up to three attempts run.
        while ((retries >= 0 || sw.ElapsedMilliseconds < _config.RestRetriesMinTimeMsec) || response == null)
        {
            if (cancel.IsCancellationRequested)
            {
                logOp.FinishOperationText = "Canceled";
                return new RestResponse { StatusCode = HttpStatusCode.RequestTimeout };
            }

            if (!request.Anonymous)
            {
                // The provider returns its cached token, or logs in through this same connector
                // with an anonymous request. That login runs its own retry loop before this call
                // returns.
                var (token, errorToken) = await _tokenProvider.TryGetOrRefreshToken(this, cancel);

                if (string.IsNullOrEmpty(token))
                {
                    logOp.FinishOperationText = "Authorization error. " + errorToken.ReasonPhrase;
                    return errorToken;
                }
                
                // Set on every pass, so a token renewed after InvalidateToken replaces the
                // rejected one.
                additionalHeaders[HeaderAuthorization] = token;
            }

            var proxyRequest = MakeRequest(request, additionalHeaders, _useAltAddress);
            var proxyResponse = await _restProxy.HttpSendAsync(proxyRequest, cancel);
            
            response = ConvertResponse(proxyResponse, new Uri(proxyRequest.Url), _useAltAddress);
        
            // Try alternative address
            if (!response.IsOk &&
                response.StatusCode == HttpStatusCode.BadGateway &&
                !_useAltAddress &&
                !_serviceInfo.Url.Host.EqualsInv(_serviceInfo.VbrHostname))
            {
                // Reached only for a first 502 on the primary host, and only when the VBR host
                // name differs from the URL host. The request is resent once to that name with the
                // same headers.
                Log.Warning($"Host \"{_serviceInfo.Url.Host}\" not found. Trying '{_serviceInfo.VbrHostname}'");
                proxyRequest = MakeRequest(request, additionalHeaders, true);
                proxyResponse = await _restProxy.HttpSendAsync(proxyRequest, cancel);

                var secondResponse = ConvertResponse(proxyResponse, new Uri(proxyRequest.Url), true);

                // If the alternate host also returns 502, the primary response is kept and
                // _useAltAddress stays false, so the next attempt tries the primary host again.
                if (secondResponse.StatusCode != HttpStatusCode.BadGateway)
                {
                    response = secondResponse;
                    _useAltAddress = true;
                }
            }
        
            if (response.IsOk)
            {
                break;
            }
        
            Log.Warn("On request {requestMethod} {requestUri} received: {StatusCode} {ResponseText}",
                request.Method, response.RequestAddress, (int)response.StatusCode, response.ReasonPhrase);

            // Anonymous requests, including the login request itself, never enter this branch. A
            // rejected login therefore falls to the status checks below and is returned without
            // re-authentication.
            if (!request.Anonymous)
            {
                if (response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden)
                {
                    // A second 401 or 403 after a fresh token is final. The first one drops the
                    // cached token so the next pass logs in again, with no delay.
                    if (reauthTry)
                    {
                        logOp.FinishOperationText = "Authorization failed";
                        return response;
                    }

                    _tokenProvider.InvalidateToken();
                    reauthTry = true;
                    retries--;
                    continue;
                }
            }

            // 301 is retried with the same URL, because no redirect target is read. Task.Delay
            // throws when cancel fires, so cancellation during the wait surfaces as an exception
            // rather than the 408 returned at the top of the loop.
            if (response.StatusCode is 
                HttpStatusCode.RequestTimeout or 
                HttpStatusCode.TooManyRequests or
                HttpStatusCode.Moved or
                >= (HttpStatusCode)500 and < (HttpStatusCode)600  )
            {
                await Task.Delay(_config.RestRetryDelayMsec, cancel);
                retries--;
                continue;
            }

            // Any other non-success status, such as 400 or 404, is returned without a retry.
            break;
        }

        logOp.FinishOperationText = response.StatusCode.ToString();
        return response;
    }

    private RestProxyRequest MakeRequest(RestRequest restRequest, Dictionary<string, string> additionalHeaders, bool useAltHost)
    {
        // The placeholder scheme and host only let Uri split the relative string into path and
        // query. Example: UriRelative "/jobs?limit=10" gives LocalPath "/jobs" and Query
        // "?limit=10". With a service path "/api" and CompatibleApiRelativeUrl "v1", the else
        // branch builds "/api/v1/jobs", while RemoveRestBasePath builds "/api/jobs".
        var relativePath = new Uri("uri://none/" + restRequest.UriRelative.TrimStart('/'));
        var uriBuilder = new UriBuilder(_serviceInfo.Url);
        
        if (useAltHost)
        {
            uriBuilder.Host = _serviceInfo.VbrHostname;
        }
        
        if (restRequest.RemoveRestBasePath)
        {
            uriBuilder.Path = uriBuilder.Path.TrimEnd('/') + '/' + relativePath.LocalPath.TrimStart('/');
        }
        else
        {
            uriBuilder.Path = uriBuilder.Path.TrimEnd('/') + '/' + _serviceInfo.CompatibleApiRelativeUrl.Trim('/') + relativePath.LocalPath;
        }
        
        uriBuilder.Query = relativePath.Query;

        // ToDictionary throws if the request's own headers repeat a key. Those headers are then
        // overwritten by connector headers of the same name in the loop below. The timeout applies
        // to each proxy call, so retries multiply it.
        var httpRequest = new RestProxyRequest
        {
            Method = restRequest.Method.Method,
            Url = uriBuilder.Uri.ToString(),
            Headers = restRequest.Headers?.ToDictionary(p => p.Key, p=> p.Value) ?? new Dictionary<string, string>(),
            Timeout = TimeSpan.FromSeconds(_config.RestTimeoutSec),
            TrustedCertificates = _serviceInfo?.ServerThumbprint != null ? new List<string>{_serviceInfo?.ServerThumbprint} : null
        };

        foreach (var (key, value) in additionalHeaders)
        {
            httpRequest.Headers[key] = value;
        }

        // Content is written as compact JSON and marked as such. Without Content, no body or
        // content type is set.
        if (restRequest.Content != null)
        {
            httpRequest.Content = restRequest.Content.ToString(Newtonsoft.Json.Formatting.None);
            httpRequest.ContentType = "application/json";
        }

        return httpRequest;
    }

    private RestResponse ConvertResponse(RestProxyResponse proxyResponse, Uri requestAddress, bool usedAltAddress)
    {
        var restResponse = new RestResponse
        {
            StatusCode = (HttpStatusCode) proxyResponse.StatusCode,
            ReasonPhrase = proxyResponse.ReasonPhrase ?? "",
            Headers = proxyResponse.Headers,
            UsedAltBaseAddress = usedAltAddress,
            RequestAddress = requestAddress
        };

        if (proxyResponse.Content.NotEmpty())
        {
            try
            {
                restResponse.Value = JToken.Parse(proxyResponse.Content);
            }
            catch (Exception e)
            {
                // A 2xx with an unparsable body becomes 500, so callers checking IsOk never read a
                // missing Value. Error statuses keep their own code.
                if (restResponse.IsOk)
                {
                    restResponse.StatusCode = HttpStatusCode.InternalServerError;
                }

                // ReasonPhrase was coalesced to an empty string above, so the raw body is added
                // only when the proxy gave no reason.
                if (string.IsNullOrEmpty(restResponse.ReasonPhrase))
                {
                    restResponse.ReasonPhrase = e.Message + " Data: " + proxyResponse.Content;
                }
            }
        }

        return restResponse;
    }

    public void Dispose()
    {
        // The proxy is disposed only when this connector was built to own it.
        if (_disposeProxy)
        {
            _restProxy.Dispose();
        }
    }
}

/// <summary>
/// Name and value pair merged over the default headers of every request a connector sends. A later
/// entry with the same name replaces an earlier one.
/// </summary>
public class RestHeader
{
    public string Name { get; set; }
    public string Value { get; set; }
}

public class RestXApiVersionHeader : RestHeader
{
    public RestXApiVersionHeader(string value)
    {
        Name = "x-api-version";
        Value = value;
    }
}

/// <summary>
/// Anonymous skips the token and any re-authentication on 401 or 403. RemoveRestBasePath leaves the
/// service's compatible API path out of the URL.
/// </summary>
public class RestRequest
{
    public bool Anonymous { get; set; }
    public string UriRelative { get; set; }
    public System.Net.Http.HttpMethod Method { get; set; } = System.Net.Http.HttpMethod.Get;
    public JObject Content { get; set; }
    public bool RemoveRestBasePath { get; set; }
    public IReadOnlyCollection<KeyValuePair<string, string>> Headers { get; set; }
}

public class RestResponse
{
    /// <summary>
    /// Response as object. Can be null. Use it if isOk &amp;&amp; Value != null
    /// </summary>
    public JToken Value { get; set; }

    public HttpStatusCode StatusCode { get; set; }

    /// <summary>
    /// Error message. If !isOk
    /// </summary>
    public string ReasonPhrase { get; set; }

    /// <summary>
    /// Headers of response
    /// </summary>
    public IReadOnlyDictionary<string, string> Headers { get; set; }

    /// <summary>
    /// IsOk if status code == 2xx
    /// </summary>
    public bool IsOk => StatusCodeValue is >= 200 and < 300;

    /// <summary>
    /// Status codes from the proxy are cast without a range check, so unknown values are kept as
    /// their number.
    /// </summary>
    public int StatusCodeValue => (int) StatusCode;
    
    public bool UsedAltBaseAddress { get; set; }
    
    public Uri RequestAddress { get; set; }
}
