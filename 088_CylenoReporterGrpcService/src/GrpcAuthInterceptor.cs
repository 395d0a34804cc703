/*
 * Authenticates each incoming gRPC call before the wrapped handler runs. A call passes with a
 * bearer access token, or with a recognised client certificate when no token is sent. Each of the
 * four handler overrides awaits AuthenticateOrThrow before calling the continuation, so an
 * UnauthorizedException stops the call before the service method starts. A validated token's JWT
 * and principal are stored in the call's UserState.
 */
using System.Security.Claims;
using Grpc.Core;
using Grpc.Core.Interceptors;
using GrpcShared;
using Serilog;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.GrpcService
{
    class GrpcAuthInterceptor : Interceptor
    {
        private readonly IAccessTokenProvider _tokenProvider;
        private readonly GrpcClientCertificateParser _clientCertParser;
        private readonly ILogger _log = LogProvider.GetLogger();

        public GrpcAuthInterceptor(IAccessTokenProvider tokenProvider, GrpcClientCertificateParser clientCertParser)
        {
            _tokenProvider = tokenProvider;
            _clientCertParser = clientCertParser;
        }

        public override async Task<TResponse> ClientStreamingServerHandler<TRequest, TResponse>(IAsyncStreamReader<TRequest> requestStream, ServerCallContext context, ClientStreamingServerMethod<TRequest, TResponse> continuation)
        {
            await AuthenticateOrThrow(context);
            return await continuation(requestStream, context);
        }
        public override async Task ServerStreamingServerHandler<TRequest, TResponse>(TRequest request, IServerStreamWriter<TResponse> responseStream, ServerCallContext context, ServerStreamingServerMethod<TRequest, TResponse> continuation)
        {
            await AuthenticateOrThrow(context);
            await continuation(request, responseStream, context);
        }
        public override async Task<TResponse> UnaryServerHandler<TRequest, TResponse>(TRequest request, ServerCallContext context, UnaryServerMethod<TRequest, TResponse> continuation)
        {
            await AuthenticateOrThrow(context);
            return await continuation(request, context);
        }
        public override async Task DuplexStreamingServerHandler<TRequest, TResponse>(IAsyncStreamReader<TRequest> requestStream, IServerStreamWriter<TResponse> responseStream, ServerCallContext context, DuplexStreamingServerMethod<TRequest, TResponse> continuation)
        {
            await AuthenticateOrThrow(context);
            await continuation(requestStream, responseStream, context);
        }

        // ── Core authentication logic ─────────────────────────────────────

        private async Task AuthenticateOrThrow(ServerCallContext context)
        {
            // The operation logs at Verbose level. Each exit path sets FinishOperationText before
            // it returns or throws, so the finishing entry records which branch decided the call.
            using var logOp = _log.Operation($"Method: [{context.Method}]", Serilog.Events.LogEventLevel.Verbose);

            // ValidateTokenSafe does not throw. It returns (principal, null) on success, (null,
            // null) when no token was sent, and (null, exception) when validation failed.
            var (claimsPrincipal, tokenException) = await ValidateTokenSafe(context);
            if (claimsPrincipal?.Identity?.IsAuthenticated == true)
            {
                logOp.FinishOperationText = $"Authentication was successful. User:'{claimsPrincipal.GetName()}'";
                return;
            }

            // A token that was sent but failed does not fall back to the certificate check. The
            // call is rejected, with the validation error kept as the inner exception.
            if (tokenException != null)
            {
                logOp.FinishOperationText = $"Token authentication failed: {tokenException.Message}";
                throw new UnauthorizedException($"Token authentication failed: {tokenException.Message}", tokenException);
            }

            // This line is reached only when the token came out empty, so clients that rely on a
            // certificate alone are accepted or refused here.
            var clientCertType = await _clientCertParser.TryGetClientCertType(context);
            if (clientCertType == GrpcClientCertificateType.Unknown)
            {
                logOp.FinishOperationText = "Authentication failed - gRPC client certificate is not valid";
                throw new UnauthorizedException("Failed to connect to the Cyleno ONE server. The security certificate is not valid.", null);
            }

            logOp.FinishOperationText = $"Authentication was successful. ClientCert: {clientCertType}";
        }

        // ── Token extraction + validation ─────────────────────────────────

        private async Task<(ClaimsPrincipal Principal, Exception Exception)> ValidateTokenSafe(ServerCallContext context)
        {
            try
            {
                // The header name is matched case-insensitively. A missing header yields an empty
                // token through the null-conditional chain and the ?? string.Empty.
                var token = context.RequestHeaders
                    .FirstOrDefault(h => h.Key.Equals("Authorization", StringComparison.OrdinalIgnoreCase))
                    ?.Value.RemoveFromLeft("Bearer ", true).Trim() ?? string.Empty;

                if (token.IsEmpty())
                    return (null, null);

                var jwtToken = await _tokenProvider.ValidateAccessToken(token);
                _log.Verbose(() => $"AccessToken: {_tokenProvider.GetTokenInfo(token, CommonSettings.DetailedLogging)}");

                // These two UserState entries make the JWT and its principal available to later
                // interceptors and the handler of this same call.
                context.UserState["access_jwt"] = jwtToken;

                // The identity is created with the authentication type "JWT". A ClaimsIdentity
                // with a non-empty authentication type reports IsAuthenticated as true, which is
                // what AuthenticateOrThrow tests.
                var user = new ClaimsPrincipal(new ClaimsIdentity(new List<Claim>(jwtToken!.Claims), "JWT"));
                context.UserState["user"] = user;
                return (user, null);
            }
            catch (Exception ex)
            {
                // Any failure, whether from the token provider or from building the principal, is
                // returned instead of thrown. AuthenticateOrThrow then rejects the call with that
                // failure's message.
                return (null, ex);
            }
        }
    }
}
