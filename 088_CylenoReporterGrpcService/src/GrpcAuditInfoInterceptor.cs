/*
 * Reads a JSON audit header from each incoming gRPC call and stores the parsed result on the
 * shared request context before the service method runs. All four server call kinds (unary,
 * client-streaming, duplex and server-streaming) go through the same helper, then hand off to the
 * base Interceptor, which invokes the continuation. The assignment happens on every call, so a
 * call without a usable header leaves the context holding null rather than a value left over from
 * an earlier call.
 */
using Grpc.Core;
using Grpc.Core.Interceptors;
using System;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.GrpcService
{
    public class GrpcAuditInfoInterceptor : Interceptor
    {
        /// <summary>
        /// Receives the parsed audit info, which is set before the continuation is invoked, so code
        /// running inside the handler can read it.
        /// </summary>
        private readonly ICurrentRequestContext _currentRequestContext;

        public GrpcAuditInfoInterceptor(ICurrentRequestContext currentRequestContext)
        {
            _currentRequestContext = currentRequestContext;
        }

        // --- Unary ---
        public override Task<TResponse> UnaryServerHandler<TRequest, TResponse>(
            TRequest request,
            ServerCallContext context,
            UnaryServerMethod<TRequest, TResponse> continuation)
        {
            _currentRequestContext.GrpcAuditInfo = TryReadGrpcAuditInfo(context);
            return base.UnaryServerHandler(request, context, continuation);
        }

        // --- Client→Server стрім ---
        public override Task<TResponse> ClientStreamingServerHandler<TRequest, TResponse>(
            IAsyncStreamReader<TRequest> requestStream,
            ServerCallContext context,
            ClientStreamingServerMethod<TRequest, TResponse> continuation)
        {
            _currentRequestContext.GrpcAuditInfo = TryReadGrpcAuditInfo(context);
            return base.ClientStreamingServerHandler(requestStream, context, continuation);
        }

        // --- Двобічний стрім ---
        public override Task DuplexStreamingServerHandler<TRequest, TResponse>(
            IAsyncStreamReader<TRequest> requestStream,
            IServerStreamWriter<TResponse> responseStream,
            ServerCallContext context,
            DuplexStreamingServerMethod<TRequest, TResponse> continuation)
        {
            _currentRequestContext.GrpcAuditInfo = TryReadGrpcAuditInfo(context);
            return base.DuplexStreamingServerHandler(requestStream, responseStream, context, continuation);
        }

        // --- Server→Client стрім ---
        public override Task ServerStreamingServerHandler<TRequest, TResponse>(
            TRequest request,
            IServerStreamWriter<TResponse> responseStream,
            ServerCallContext context,
            ServerStreamingServerMethod<TRequest, TResponse> continuation)
        {
            _currentRequestContext.GrpcAuditInfo = TryReadGrpcAuditInfo(context);
            return base.ServerStreamingServerHandler(request, responseStream, context, continuation);
        }

        // Helper щоб не дублювати
        private static GrpcAuditInfo TryReadGrpcAuditInfo(ServerCallContext context)
        {
            // Any failure while reading or parsing, such as malformed JSON, is swallowed and
            // becomes null, so a bad header never fails the call itself.
            try
            {
                // Header keys are matched against "custom-audit-data" through EqualsInv, and the
                // first matching entry wins. A missing header gives a null json string.
                var json = context.RequestHeaders
                    .FirstOrDefault(h => h.Key.EqualsInv("custom-audit-data"))?.Value;
                // Null or empty json yields null without calling FromJson.
                return json.NotEmpty() ? GrpcAuditInfo.FromJson(json) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
