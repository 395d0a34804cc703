using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using Microsoft.EntityFrameworkCore;
using Microsoft.Win32.SafeHandles;
using Serilog;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Web API tickets: a Windows account (checked by a Windows logon, or an identity already known) is given a
    /// token pair of the token provider; refresh and validation go to the token provider. The role comes from
    /// the account's membership of the "Cyleno ONE Administrators" group; other accounts are not authorized.
    /// A Windows logon needs Windows: elsewhere the identity is not authenticated and carries the reason.
    /// Whether a Portal user's restricted permissions are collected is read from the reporter's database.
    /// </summary>
    public class WebApiAccessManager : IWebApiAccessManager
    {
        private const string AdministratorsGroup = "Cyleno ONE Administrators";

        private static readonly ILogger Log = LogProvider.GetLogger();
        private readonly IAccessTokenProvider _tokenProvider;

        public WebApiAccessManager(IAccessTokenProvider tokenProvider)
        {
            _tokenProvider = tokenProvider;
        }

        /// <summary>
        /// A known identity is used as given, and the password is not checked.
        /// </summary>
        public async Task<WebApiTicketInfo> Authorize(string fullUserName, string password, AccessTokenFlags options, string ticketPurpose,
            bool limitedDomainAccess = false, LoginIdentity knownIdentity = null, WebClientFingerprint clientFingerprint = null,
            CancellationToken cancel = default)
        {
            // A failed logon returns an identity that is not authorized and carries the error, so
            // no tokens are issued.
            var identity = knownIdentity ?? LogonWindowsUser(fullUserName, password);
            return await IssueTicket(identity, options, ticketPurpose, clientFingerprint, cancel);
        }

        public async Task<WebApiTicketInfo> Authorize(ClaimsIdentity winIdentity, AccessTokenFlags options, string ticketPurpose,
            bool limitedDomainAccess = false, WebClientFingerprint clientFingerprint = null, CancellationToken cancel = default)
        {
            // The primary SID claim is preferred, with the plain SID claim as the fallback.
            var identity = new LoginIdentity
            {
                Login = new LoginParsed(winIdentity.Name, false),
                Sid = winIdentity.FindFirst(ClaimTypes.PrimarySid)?.Value ?? winIdentity.FindFirst(ClaimTypes.Sid)?.Value,
                IsAuthenticated = winIdentity.IsAuthenticated
            };
            // Group membership is only checked for a WindowsIdentity. Any other claims identity
            // gets role Unknown and is refused.
            identity.Role = identity.IsAuthenticated && winIdentity is WindowsIdentity windows ? RoleOf(windows) : AccessTokenRole.Unknown;
            // Authorization means exactly a known role, which here is only Administrator.
            identity.IsAuthorized = identity.Role != AccessTokenRole.Unknown;
            return await IssueTicket(identity, options, ticketPurpose, clientFingerprint, cancel);
        }

        /// <summary>
        /// A Portal user sees the objects of the virtual infrastructure that the Monitor resolved for the user's SID into
        /// reporter.ResolvedPermissions (the rows that reports of such a user are filtered by); until that table holds the
        /// SID, the user's data is still being collected. Other users have no restricted permissions to wait for.
        /// </summary>
        public async Task<bool> IsUserPermissionsReady(string userSid)
        {
            // Without a SID there is no Portal user to wait for.
            if (string.IsNullOrEmpty(userSid))
                return true;
            await using var context = new ReporterDbContext();
            // The wait only applies to live Portal users. They are ready once any resolved
            // permission row holds their SID.
            return !await context.CommonUsers.AnyAsync(u => u.Sid == userSid && u.Deleted == null && u.RoleType == AccessTokenRole.Portal)
                   || await context.ResolvedPermissions.AnyAsync(p => p.Sid == userSid);
        }

        public async Task<ClaimsPrincipal> ValidateAccessToken(string accessTokenStr, string protectionToken = null,
            WebClientFingerprint clientFingerprint = null, CancellationToken cancel = default)
        {
            var (record, principal) = await _tokenProvider.ReadAndValidateAccessToken(accessTokenStr, cancel);
            // A token issued without a fingerprint passes from any client. For one issued with a
            // fingerprint, the "ip|agent" text must match exactly.
            if (clientFingerprint != null && record.ClaimsIdentity.TryGetValue(ClaimTypesCustom.ClientFingerprint, out var bound)
                && bound != FingerprintOf(clientFingerprint))
            {
                throw new BadAccessTokenException("Access token was issued to another client");
            }

            return principal;
        }

        public async Task<WebApiTicketInfo> RefreshToken(string refreshToken, bool isSharedToken, string protectionToken = null,
            WebClientFingerprint clientFingerprint = null, CancellationToken cancel = default)
        {
            var pair = await _tokenProvider.TryRefreshToken(refreshToken, isSharedToken, cancel);
            var record = pair.TokenInfo;
            // The identity is rebuilt from the stored token record. Windows group membership is
            // not checked again on refresh.
            var identity = new LoginIdentity
            {
                Login = new LoginParsed(record?.Login, false),
                Sid = record?.Sid,
                Role = record?.Role ?? AccessTokenRole.Unknown,
                ReporterUserId = record?.ReporterUserId,
                IsAuthenticated = true,
                IsAuthorized = true
            };
            // The record's flags are reused, so the refreshed pair keeps the options it was first
            // issued with.
            return MakeTicket(identity, record?.Flags ?? AccessTokenFlags.None, pair);
        }

        private async Task<WebApiTicketInfo> IssueTicket(LoginIdentity identity, AccessTokenFlags options, string ticketPurpose,
            WebClientFingerprint clientFingerprint, CancellationToken cancel)
        {
            // The refused ticket has no tokens. The identity's AuthenticationError says why the
            // logon failed.
            if (!identity.IsAuthorized)
            {
                Log.Warning("Login refused: {Identity}", identity);
                return new WebApiTicketInfo { Identity = identity, Options = options };
            }

            var claims = new Dictionary<string, string>();
            // The client is bound into the token here, and ValidateAccessToken checks it.
            if (clientFingerprint != null)
                claims[ClaimTypesCustom.ClientFingerprint] = FingerprintOf(clientFingerprint);

            var pair = await _tokenProvider.CreateTokenPair(new TokenRequestData
            {
                Login = identity.Login?.SanLogin != null ? $@"{identity.Login.SanDomain}\{identity.Login.SanLogin}" : identity.Login?.UpnUsername,
                Role = identity.Role,
                Sid = identity.Sid,
                ReporterUserId = identity.ReporterUserId,
                Flags = options,
                TokenPurpose = ticketPurpose,
                AdditionalClaims = claims
            }, cancel);
            return MakeTicket(identity, options, pair);
        }

        private static WebApiTicketInfo MakeTicket(LoginIdentity identity, AccessTokenFlags options, JwtTokenPair pair) => new()
        {
            Identity = identity,
            Options = options,
            JwtAccessToken = pair.JwtAccessToken,
            JwtRefreshToken = pair.JwtRefreshToken,
            AccessTokenExpiresIn = pair.TokenInfo?.AccessTokenExpires is { } expires ? (int)(expires - DateTimeOffset.Now).TotalSeconds : null,
            TokenType = "Bearer"
        };

        private static string FingerprintOf(WebClientFingerprint fingerprint) => $"{fingerprint.ClientIpAddress}|{fingerprint.ClientUserAgent}";

        private static AccessTokenRole RoleOf(WindowsIdentity identity)
        {
            // Off Windows no group can be read, so nobody is authorized.
            if (!OperatingSystem.IsWindows())
                return AccessTokenRole.Unknown;
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(AdministratorsGroup) ? AccessTokenRole.Administrator : AccessTokenRole.Unknown;
        }

        private static LoginIdentity LogonWindowsUser(string fullUserName, string password)
        {
            var login = new LoginParsed(fullUserName, false);
            var identity = new LoginIdentity { Login = login };
            try
            {
                // Thrown inside the try so it lands in AuthenticationError, like a wrong password.
                // This method never throws.
                if (!OperatingSystem.IsWindows())
                    throw new PlatformNotSupportedException("Windows logon is not available on this system");

                // The SAM form passes the user and its domain, with an empty domain meaning "."
                // (the local machine). The UPN form passes the whole UPN with a null domain.
                if (!LogonUser(login.SanLogin ?? login.UpnUsername, login.SanLogin != null ? login.SanDomain.EmptyToNull() ?? "." : null,
                        password, LogonNetworkCleartext, LogonProviderDefault, out var token))
                {
                    throw new UnauthorizedAccessException("The user name or password is incorrect");
                }

                // Both the token and the identity are disposed once the SID and role are read.
                using (token)
                using (var windows = new WindowsIdentity(token.DangerousGetHandle()))
                {
                    identity.Sid = windows.User?.Value;
                    identity.IsAuthenticated = true;
                    identity.Role = RoleOf(windows);
                    identity.IsAuthorized = identity.Role != AccessTokenRole.Unknown;
                }
            }
            catch (Exception e)
            {
                identity.AuthenticationError = e;
            }

            return identity;
        }

        private const int LogonNetworkCleartext = 8;
        private const int LogonProviderDefault = 0;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out SafeAccessTokenHandle token);
    }
}
