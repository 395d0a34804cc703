/*
 * Handles gRPC token requests by passing them to an access manager and converting its results into
 * gRPC responses. RefreshToken forwards the refresh token, the shared-token flag and the caller
 * address taken from a request header. GetTokenForSetup checks that the credentials are present
 * and authorizes with the Local flag. It returns a token only when the identity is authorized with
 * the Administrator role, and logs any failure as a warning before rethrowing it.
 */
using GrpcProto;
using Grpc.Core;
using Serilog;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using static GrpcProto.GrpcTokenProviderProto;

namespace Cyleno.Reporter.GrpcService.GrpcServices
{
    class GrpcTokenService : GrpcTokenProviderProtoBase
    {
        private readonly IWebApiAccessManager _accessManager;

        /// <summary>
        /// Static, so every instance of the service shares this one logger, created under the
        /// "WebClient" name.
        /// </summary>
        private static readonly ILogger Log = LogProvider.GetLogger(null, "WebClient");

        public GrpcTokenService(IWebApiAccessManager accessManager)
        {
            _accessManager = accessManager;
        }

        public override async Task<GrpcRefreshedTokenResponse> RefreshToken(GrpcRefreshTokenRequest request, ServerCallContext context)
        {
            // The header key is matched case-insensitively; if the header is absent, incomingIp is
            // null and is passed on as null.
            var incomingIp = context.RequestHeaders.FirstOrDefault(h => string.Equals(h.Key, "RemoteAddress", StringComparison.OrdinalIgnoreCase))?.Value;

            var loginResult = await _accessManager.RefreshToken(request.RefreshToken, request.IsSharedToken, incomingIp);

            return GrpcConverters.ToGrpcRefreshedTokenResponse(loginResult);
        }

        public override async Task<GrpcTokenForSetupResponse> GetTokenForSetup(GrpcTokenForSetupRequest request, ServerCallContext context)
        {
            try
            {
                if (string.IsNullOrEmpty(request.Username))
                {
                    throw new BadRequestException("Username is required");
                }

                if (string.IsNullOrEmpty(request.Password))
                {
                    throw new BadRequestException("Password is required");
                }

                // Authorize with Local flag, but without caching (compatibility with Licensing API, eval version and grpc client)
                var authResult = await _accessManager.Authorize(request.Username, request.Password, MelneRio.Enums.AccessTokenFlags.Local, ticketPurpose: "Setup", limitedDomainAccess: false, null, null, context.CancellationToken);
                var identity = authResult.Identity;

                // A failed authorization that carries its own error is rethrown as that error, so
                // the caller sees the specific cause rather than the generic denial below.
                if (identity is { IsAuthorized: false, AuthenticationError: not null })
                {
                    throw authResult.Identity.AuthenticationError;
                }

                // Only ONE Admins group can log in
                if (!identity.IsAuthorized || identity.Role is not MelneRio.Enums.AccessTokenRole.Administrator)
                {
                    // Reached when authorization failed without an error object, or when the user
                    // is authorized but has a non-Administrator role.
                    throw new AccessDeniedException("Access denied. Specified user must be a member of the \"Cyleno ONE Administrators\" group.");
                }

                return GrpcConverters.ToGrpcTokenForSetupResponse(authResult);
            }
            catch (Exception ex)
            {
                // Only the message is logged; the bare throw keeps the original exception type and
                // stack trace for the gRPC layer.
                Log.Warning(ex.Message);
                throw;
            }
        }

    }
}
