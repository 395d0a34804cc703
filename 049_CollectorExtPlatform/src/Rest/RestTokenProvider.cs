/*
 * Keeps one REST access token in memory and renews it on demand by logging in through an
 * IRestConnector. A token counts as valid until 10 seconds before its end time. That end time is
 * set after each successful login from the platform service's TokenLifetime. Login posts a token
 * obtained from the VBR client to account/login as an anonymous request and reads the "token"
 * property of the JSON reply. On failure the connector's response is handed back so the caller can
 * return it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.VbrInfo;
using Newtonsoft.Json.Linq;
using Serilog;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Rest;

public class RestTokenProvider
{
    private readonly Func<VbrClient> _getVbrClientFunc;
    private readonly ILogger _log;
    private DateTimeOffset _tokenEndTime;
    private string _token;
    
    public RestTokenProvider(Func<VbrClient> getVbrClientFunc, ILogger log)
    {
        _getVbrClientFunc = getVbrClientFunc;
        _log = log;
    }

    /// <summary>
    /// Example: a 15-minute lifetime stored at time T gives an end time of T plus 15 minutes, and
    /// the token is renewed from T plus 14 minutes 50 seconds on.
    /// </summary>
    private bool IsTokenOk => !string.IsNullOrEmpty(_token) && DateTimeOffset.Now.AddSeconds(10) < _tokenEndTime;

    public void InvalidateToken()
    {
        // Only the token is cleared. The empty token alone makes IsTokenOk false, and the old end
        // time is overwritten on the next login.
        _token = null;
    }

    public async Task<(string token, RestResponse errorResp)> TryGetOrRefreshToken(IRestConnector restConnector, CancellationToken cancel)
    {
        if (IsTokenOk)
        {
            return (_token, null);
        }

        // Service info is read before login, so the lifetime comes from current info. The end time
        // is still measured from the moment the login has completed.
        var serviceInfo = await _getVbrClientFunc().GetPlatformServiceInfoAsync();
        
        var (token, errResp) = await TryRefreshToken(restConnector, cancel);
        if (string.IsNullOrEmpty(token))
        {
            return (null, errResp);
        }

        _token = token;
        _tokenEndTime = DateTimeOffset.Now.Add(serviceInfo.TokenLifetime);
        return (token, null);
    }

    private async Task<(string token, RestResponse errorResp)> TryRefreshToken(IRestConnector restConnector, CancellationToken cancel)
    {
        using var logOp = _log.Operation("REST Authorization");
        
        var restRequest = new RestRequest
        {
            Method = System.Net.Http.HttpMethod.Post,
            UriRelative = "account/login",
            Content = new JObject(new JProperty("token", await _getVbrClientFunc().GetTokenAsync(cancel))),
            Anonymous = true,
        };

        var response = await restConnector.SendAsync(restRequest, cancel);
        if (!response.IsOk || response.Value == null || !response.Value.TryGetString("token", out var restToken))
        {
            _log.Error("REST Authorization failed on: {statusCode} {responseText}", (int) response.StatusCode,
                response.ReasonPhrase);
            return (null, response);
        }

        logOp.FinishOperationText = $"REST Authorization successful for user \"{_getVbrClientFunc().User}\". VBR server: \"{_getVbrClientFunc().Host}\"";
        return (restToken, null);
    }
}
