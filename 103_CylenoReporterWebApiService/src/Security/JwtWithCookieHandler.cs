/*
 * Authenticates requests either from a one-time notifications ticket cookie or from a bearer
 * access token checked against the reporter_pt cookie. A request to /notifications whose
 * reporter_notify_id cookie names a stored ticket succeeds with that ticket. Otherwise the bearer
 * token must be present and readable, and IWebApiAccessManager validates it with the CSRF cookie
 * and the client fingerprint to produce the principal. A successful token check on
 * /notifications/negotiate stores the ticket in SignalRTicketStore and sets the cookie, so the
 * next notifications connection can authenticate without the header. Challenges answer 401 with
 * the configured WWW-Authenticate value.
 */
using System;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Net.Http.Headers;
using Serilog;
using MelneRio.Enums;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.GrpcShared.WinApiToken;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using ILogger = Serilog.ILogger;

namespace Cyleno.Reporter.WebApiService.Security
{
    public class JwtWithCookieHandler: AuthenticationHandler<JwtWithCookieHandler.JwtWithCookieOptions>
    {
        private static readonly ILogger WebLog = LogProvider.GetLogger();
        private static readonly ILogger NotificationsLog = LogProvider.GetLogger("Cyleno.Reporter.Notifications");
        private readonly IAccessTokenProvider _tokenProvider;
        private readonly IWebApiAccessManager _webApiAccessManager;
        private readonly ICurrentRequestContext _currentRequestContext;
        private readonly SignalRTicketStore _signalRTicketStore;
        
        public JwtWithCookieHandler(
            IOptionsMonitor<JwtWithCookieOptions> options, 
            ILoggerFactory logger, 
            UrlEncoder encoder,
            ISystemClock clock,
            IAccessTokenProvider tokenProvider,
            IWebApiAccessManager webApiAccessManager,
            ICurrentRequestContext currentRequestContext,
            SignalRTicketStore signalRTicketStore)
            : base(options, logger, encoder, clock)
        {
            _tokenProvider = tokenProvider;
            _webApiAccessManager = webApiAccessManager;
            _currentRequestContext = currentRequestContext;
            _signalRTicketStore = signalRTicketStore;
        }

        protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            
            ILogger log = _currentRequestContext.RequestIsNotificationConnection ? NotificationsLog : WebLog;
            using var logOp = log.Operation($"Path [{_currentRequestContext.RequestPath}]");
            // This is null when the header is missing, lacks the Bearer prefix, or holds a token
            // the provider cannot read.
            var authToken = ReadTokenFromHeader();
            // The cookie may be missing, in which case null is passed to the validation as the
            // CSRF value.
            var csrfToken = Context.Request.Cookies["reporter_pt"];

            // https://learn.microsoft.com/en-us/aspnet/core/signalr/authn-and-authz?view=aspnetcore-8.0
            if (Request.Path.Equals("/notifications", StringComparison.OrdinalIgnoreCase)
                && Guid.TryParse(Request.Cookies["reporter_notify_id"], out var ticketId)
                && _signalRTicketStore.TryGetIdentity(ticketId, out var ticket))
            {
                // The ticket is checked before the header token, so /notifications needs no
                // Authorization header. The lookup also removes the ticket, so one cookie value
                // authenticates only once.
                logOp.FinishOperationText = $"Notifications authentication was successful. User: '{ticket.Principal.Identity?.Name}'";
                return AuthenticateResult.Success(ticket);
            }
            // A null or empty token fails at once, without calling the access manager.
            if (authToken is null || string.IsNullOrEmpty(authToken))
            {
                logOp.FinishOperationText = "Authentication error";
                return AuthenticateResult.Fail(new UnauthorizedException());
            }

            log.Verbose(() => $"AccessToken: {_tokenProvider.GetTokenInfo(authToken, CommonSettings.DetailedLogging)}");
            try
            {
                var context = _currentRequestContext.TryGetClientFingerprint();
                // Any exception here, such as a rejected token or a cancelled request, is caught
                // below and turned into a failed result.
                var principal = await _webApiAccessManager.ValidateAccessToken(authToken, csrfToken, context, Context.RequestAborted);

                // The token is kept both in the request items and in the ticket properties; the
                // latter makes it readable later through GetTokenAsync("access_token").
                Context.Items["access_token"] = authToken;
                var properties = new AuthenticationProperties();
                properties.StoreTokens(new[]
                {
                    new AuthenticationToken { Name = "access_token", Value = authToken }
                });
                var authenticationTicket = new AuthenticationTicket(principal, properties, Scheme.Name);  
                
                if (Request.Path.Equals("/notifications/negotiate", StringComparison.OrdinalIgnoreCase))
                {
                    // The registry flags shape the cookie. For example, with only SecondLvlCookies
                    // set, the cookie gets path "/notifications", HttpOnly, SameSite Lax and
                    // Secure. ThirdLvlCookies wins over SecondLvlCookies and gives SameSite None.
                    var flags = (ReporterWebApiCookieFlags)RegistrySettings.WebServerCookieFlags;
                    // StoreIdentity also gives the ticket an expiry from the token's exp claim
                    // when it has none.
                    var id = _signalRTicketStore.StoreIdentity(authenticationTicket);
                    // The "N" format writes 32 hex digits without hyphens, which Guid.TryParse
                    // accepts when the cookie comes back.
                    Response.Cookies.Append("reporter_notify_id", id.ToString("N"), new CookieOptions
                    {
                        Path = flags.HasFlag(ReporterWebApiCookieFlags.NotificationsCookieRoot) 
                            ? "/" 
                            : "/notifications",
                        HttpOnly = !flags.HasFlag(ReporterWebApiCookieFlags.Script),
                        SameSite = flags.HasFlag(ReporterWebApiCookieFlags.ThirdLvlCookies) 
                            ? Microsoft.AspNetCore.Http.SameSiteMode.None 
                            : flags.HasFlag(ReporterWebApiCookieFlags.SecondLvlCookies) 
                                ? Microsoft.AspNetCore.Http.SameSiteMode.Lax 
                                : Microsoft.AspNetCore.Http.SameSiteMode.Strict,
                        Secure = !flags.HasFlag(ReporterWebApiCookieFlags.Http),
                    });
                }

                logOp.FinishOperationText = $"Authentication was successful. User: '{principal.Identity?.Name}'";
                return AuthenticateResult.Success(authenticationTicket);
            }
            catch (Exception e)
            {
                // The failure keeps the exception so that later handlers can see why
                // authentication failed.
                logOp.FinishOperationText = $"Authentication failed: {e.GetFullMessage(true)}";
                return AuthenticateResult.Fail(e);
            }
        }

        protected override async Task HandleChallengeAsync(AuthenticationProperties properties)
        {
            // Every challenge becomes a plain 401; the passed properties are not consulted.
            Response.StatusCode = 401;
            Response.Headers.Append(HeaderNames.WWWAuthenticate, Options.Challenge);
        }

        private string ReadTokenFromHeader()
        {
            var authorizationHeader = Context.Request.Headers[HeaderNames.Authorization].ToString();
            // The prefix match ignores case, so "bearer abc " yields "abc" after trimming.
            if (authorizationHeader.NotEmpty() && authorizationHeader.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                var accessToken = authorizationHeader.Substring("Bearer ".Length).Trim(); 
                if(_tokenProvider.CanReadToken(accessToken))
                    return accessToken;
            }
            return null;
        }

        public class JwtWithCookieOptions : AuthenticationSchemeOptions
        {
            /// <summary>
            /// Sent as the WWW-Authenticate header value on each challenge unless configured
            /// otherwise.
            /// </summary>
            public string Challenge { get; set; } = "Bearer";
        }
    }
}
