/*
 * Keeps the current HTTP request or gRPC audit info in an AsyncLocal holder, so request-scoped
 * services can read it from the same async flow, and derives user, address, token and connection
 * data from whichever is present. The HttpContext and GrpcAuditInfo setters store the holder, and
 * every other member reads back through those two properties. gRPC audit data wins for the audit
 * user and the remote address, while GetUserInfo uses it only when there is no HTTP user. Most
 * members return null when nothing is set, but GetUserInfo throws when no claims identity is
 * found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.AspNetCore.Http;
using Serilog;
using MelneRio.Enums;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService.Providers;

/// <summary>
/// Provides request scoped context for all requests
/// </summary>
public class HttpContextCustomAccessor : IHttpContextAccessor, ICurrentRequestContext
{
    #region Constants

    private readonly ILogger _log = LogProvider.GetLogger();

    private const string CylenoConnectionIdHeaderName = "cyleno-connection-id";
    private const string XForwardForHeaderName = "X-Forwarded-For";

    private static readonly Regex ParseXForwardRegex = new Regex(
        """
        ^\s*
            (
                (?<ip> \d+\. [.\d]+ )             #  203.0.113.195:41237, 198.51.100.100
              | (?<ip> \[? [\w]+: [\w.:%]+ \]? )  #  [2001:db8::1a2b:3c4d]:41237, fe80::7:8%eth0
            )
            ([:]\d+)?
        \s*$
        """, 
        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.IgnorePatternWhitespace);


    /// <summary>
    /// One holder object is shared by every async flow that copied the AsyncLocal value. Clearing a
    /// field in place is therefore seen by all of them, which replacing the holder would not do.
    /// </summary>
    private class HttpContextHolder
    {
        public HttpContext Context;
        public GrpcAuditInfo GrpcContext;
    }

    #endregion

    private static readonly AsyncLocal<HttpContextHolder> HttpContextCurrent = new AsyncLocal<HttpContextHolder>();

    #region ICustomHttpContextAccessor

    public HttpContext HttpContext
    {
        get
        {
            return HttpContextCurrent.Value?.Context;
        }

        // A non-null value replaces the whole holder, so GrpcAuditInfo stored earlier in this flow
        // is no longer reachable. Null only clears the field on the existing holder.
        set
        {
            if (value != null)
            {
                _log.Verbose(() => $"Set current HttpContext for user \"{value.User?.Identity?.Name ?? "NULL"}\"");

                HttpContextCurrent.Value = new HttpContextHolder {Context = value};
            }
            else if (HttpContextCurrent.Value?.Context != null)
            {
                _log.Verbose(() => $"Set current HttpContext to null");

                HttpContextCurrent.Value.Context = null;
            }
        }
    }

    public static HttpContext GlobalHttpContext => HttpContextCurrent.Value?.Context;

    public static string HttpContextPath => HttpContextCurrent.Value?.Context?.Request.Path.Value;

    public string RequestConnectionId => HttpContext?.Connection.Id;
    /// <summary>
    /// StartsWithSegments matches "/notifications" and "/notifications/x" but not
    /// "/notificationsX". The result is false when there is no current context.
    /// </summary>
    public bool RequestIsNotificationConnection => HttpContext?.Request.Path.StartsWithSegments("/notifications") ?? false;
    public string RequestPath => HttpContext?.Request.Path.Value;

    public GrpcAuditInfo GrpcAuditInfo
    {
        get => HttpContextCurrent.Value?.GrpcContext;

        // Works like the HttpContext setter: a non-null value starts a new holder without a
        // Context, and null clears the field on the shared holder.
        set
        {
            if (value != null)
            {
                _log.Verbose(() => $"Set current GrpcAuditInfo");

                HttpContextCurrent.Value = new HttpContextHolder {GrpcContext = value};
            }
            else if (HttpContextCurrent.Value?.GrpcContext != null)
            {
                _log.Verbose(() => $"Set current GrpcAuditInfo to null");

                HttpContextCurrent.Value.GrpcContext = null;
            }
        }
    }

    /// <summary>
    /// Drops the caller's own connection, identified by the first cyleno-connection-id header value
    /// and compared ordinally. When there is no context or no header, the full list comes back
    /// unfiltered.
    /// </summary>
    public IEnumerable<string> GetClientsExceptCurrent(INotificationService notificationService)
    {
        IEnumerable<string> list = notificationService.GetAllClients();

        if (HttpContext?.Request?.Headers?.TryGetValue(CylenoConnectionIdHeaderName, out var requestConnectionId) == true
            && requestConnectionId.Count > 0)
        {
            return list.Where(it => !string.Equals(it, requestConnectionId.First()));
        }

        return list;
    }

    /// <summary>
    /// Same header-based exclusion as GetClientsExceptCurrent, but the candidates come from the
    /// connection store filtered by user id.
    /// </summary>
    public IEnumerable<string> GetUserClientsExceptCurrent(INotificationService notificationService, int userId)
    {
        var list = Notifications.ConnectionsStore
            .Connections(c => c.UserId == userId)
            .Select(c => c.Id);

        if (HttpContext?.Request?.Headers?.TryGetValue(CylenoConnectionIdHeaderName, out var requestConnectionId) == true
            && requestConnectionId.Count > 0)
        {
            return list.Where(it => !string.Equals(it, requestConnectionId.First()));
        }

        return list;
    }

    public AuditUser TryGetAuditUser()
    {
        GrpcAuditInfo.AuditUserInfo grpcUserInfo = GrpcAuditInfo?.UserInfo;
        if (grpcUserInfo != null)
        {
            // A gRPC caller is always reported with the Rest role, whatever its real claims are.
            return new AuditUser(grpcUserInfo.UserName, grpcUserInfo.UserSid, GetRemoteAddress(), AccessTokenRole.Rest);
        }

        if (HttpContext?.User?.Identity is not ClaimsIdentity identity)
        {
            return null;
        }

        return new AuditUser(identity, GetRemoteAddress());
    }

    public UserInfo GetUserInfo()
    {
        ClaimsPrincipal user = HttpContext?.User;
        GrpcAuditInfo grpcAuditInfo = GrpcAuditInfo;
        // The gRPC path is used only when no HTTP user exists, and it leaves UserId at its
        // default.
        if (user == null && grpcAuditInfo?.UserInfo != null)
        {
            return new UserInfo
            {
                Name = grpcAuditInfo.UserInfo.UserName,
                Sid = grpcAuditInfo.UserInfo.UserSid,
                DisplayName = grpcAuditInfo.UserInfo.UserName,
            };
        }

        if (user?.Identity is not ClaimsIdentity identity)
        {
            _log.Verbose(() => "Unable to get user from httpContext \r\n" + this.ToJsonSafe());
            throw new Shared.Exceptions.UnauthorizedException();
        }

        // A missing UserId claim becomes -1 rather than failing.
        int userId = identity.TryGetInt("UserId") ?? -1;
        string userSid = identity.TryGetString(ClaimTypes.Sid);
        var userInfo = new UserInfo
        {
            UserId = userId,
            Name = identity.Name,
            Sid = userSid,
            DisplayName = identity.Label ?? identity.Name,
            UserRoleType = identity.FindAll(ClaimTypes.Role)
                .Select(c =>
                {
                    // Enum.TryParse is case-sensitive here and also accepts numeric strings. The
                    // first role claim that parses wins, and when none parses the role falls back
                    // to the enum default.
                    if (!Enum.TryParse(c?.Value, out AccessTokenRole role))
                    {
                        return null;
                    }

                    return (AccessTokenRole?)role;
                })
                .FirstOrDefault(r => r.HasValue) ?? default,
        };

        return userInfo;
    }

    public string GetRemoteAddress()
    {
        GrpcAuditInfo grpcAuditInfo = GrpcAuditInfo;
        if (grpcAuditInfo != null && grpcAuditInfo.UserRemoteAddress.NotEmpty())
        {
            return grpcAuditInfo.UserRemoteAddress;
        }

        if (HttpContext == null)
        {
            return null;
        }

        IPAddress remoteAddress = HttpContext.Connection.RemoteIpAddress;
        string forwardedFor = HttpContext.Request.Headers[XForwardForHeaderName].FirstOrDefault();
        // The forwarded header is honoured only when the direct peer is loopback, so only a proxy
        // on the same host can set the reported client address.
        if (forwardedFor.NotEmpty() && forwardedFor is { } && remoteAddress != null && IPAddress.IsLoopback(remoteAddress))
        {
            forwardedFor = forwardedFor.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).LastOrDefault() ?? string.Empty;
            string ip = ParseXForwardRegex.Match(forwardedFor).Groups["ip"].Value;
            // If the entry does not parse, the result becomes null instead of falling back to the
            // loopback address.
            remoteAddress = IPAddress.TryParse(ip, out IPAddress parsedIP) ? parsedIP : null;
        }

        if (remoteAddress == null)
        {
            return null;
        }

        return remoteAddress.ToString();
    }

    public WebClientFingerprint TryGetClientFingerprint()
    {
        if (HttpContext == null)
        {
            return null;
        }

        return new WebClientFingerprint
        {
            ClientIpAddress = GetRemoteAddress(),
            ClientUserAgent = HttpContext.Request.Headers.UserAgent,
        };
    }

    public string GetAccessToken()
    {
        if (HttpContext == null)
        {
            return null;
        }

        // The token is read from HttpContext.Items under "access_token", not from the
        // Authorization header, so something earlier in the request must have stored it there.
        string headerAuthorization = HttpContext.Items["access_token"] as string;
        if (string.IsNullOrEmpty(headerAuthorization))
        {
            return null;
        }

        if (headerAuthorization.StartsWith("bearer", StringComparison.OrdinalIgnoreCase))
        {
            // Strips the six-letter scheme without regard to case, so "Bearer abc" becomes "abc".
            // A value without the prefix is returned as it is.
            headerAuthorization = headerAuthorization.Substring(6).TrimStart();
        }

        return headerAuthorization;
    }

    public string GetProtectionToken()
    {
        // The cookie indexer gives null when the cookie is absent.
        return HttpContext?.Request.Cookies["reporter_pt"];
    }
    #endregion
}
