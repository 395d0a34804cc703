/*
 * Rejects any gRPC call whose client certificate GrpcClientCertificateParser does not recognise,
 * before the wrapped handler runs. Each of the four handler overrides awaits
 * CheckClientCertOrThrow first, so an UnauthorizedException aborts the call before the
 * continuation is invoked. Unlike GrpcAuthInterceptor, it takes no account of any token.
 */
using Grpc.Core;
using Grpc.Core.Interceptors;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.StructuredLogging;
using Serilog;

namespace Cyleno.Reporter.GrpcService
{
    class GrpcCertInterceptor : Interceptor
    {
        private readonly GrpcClientCertificateParser _clientCertParser;
        /// <summary>
        /// The logger is static, so every instance of this interceptor shares it.
        /// </summary>
        private static readonly ILogger Log = LogProvider.GetLogger();

        public GrpcCertInterceptor(GrpcClientCertificateParser clientCertParser)
        {
            _clientCertParser = clientCertParser;
        }

        /// <summary>
        /// The client's request stream is passed to the handler untouched; only the call context is
        /// inspected.
        /// </summary>
        public override async Task<TResponse> ClientStreamingServerHandler<TRequest, TResponse>(IAsyncStreamReader<TRequest> requestStream,
            ServerCallContext context, ClientStreamingServerMethod<TRequest, TResponse> continuation)
        {
            await CheckClientCertOrThrow(context);
            return await continuation(requestStream, context);
        }
        public override async Task ServerStreamingServerHandler<TRequest, TResponse>(TRequest request, IServerStreamWriter<TResponse> responseStream,
            ServerCallContext context, ServerStreamingServerMethod<TRequest, TResponse> continuation)
        {
            await CheckClientCertOrThrow(context);
            await continuation(request, responseStream, context);
        }
        public override async Task<TResponse> UnaryServerHandler<TRequest, TResponse>(TRequest request, ServerCallContext context,
            UnaryServerMethod<TRequest, TResponse> continuation)
        {
            await CheckClientCertOrThrow(context);
            return await continuation(request, context);
        }
        public override async Task DuplexStreamingServerHandler<TRequest, TResponse>(IAsyncStreamReader<TRequest> requestStream,
            IServerStreamWriter<TResponse> responseStream, ServerCallContext context,
            DuplexStreamingServerMethod<TRequest, TResponse> continuation)
        {
            await CheckClientCertOrThrow(context);
            await continuation(requestStream, responseStream, context);
        }

        /// <summary>
        /// On success, the operation's finish text names the recognised certificate type. On
        /// failure, it records the rejection just before the throw.
        /// </summary>
        private async Task CheckClientCertOrThrow(ServerCallContext context)
        {
            using var logOp = Log.Operation("gRPC method: [" + context.Method + "]", Serilog.Events.LogEventLevel.Verbose);

            // The server requests client certificates without verifying them during TLS, so this
            // parser result is where an unrecognised certificate gets refused.
            var result = await _clientCertParser.TryGetClientCertType(context);
            // Unknown covers both a missing certificate and an unrecognised one. Either way the call
            // fails with an unauthorized error.
            if (result == GrpcClientCertificateType.Unknown)
            {
                logOp.FinishOperationText = "Authentication failed - gRPC client certificate is not valid";
                throw new UnauthorizedException("Failed to connect to the Cyleno ONE server. The security certificate is not valid.", null);
            }
            logOp.FinishOperationText = $"Found {result}";
        }
    }
}
