/*
 * Wraps every server call kind (unary, client streaming, server streaming and duplex) in a logging
 * operation on the "gRPC-Server" logger, named after the call kind and method, with the peer as
 * detail. Each handler awaits the real service method. It then sets the operation's finish text to
 * the caller's auth info plus either the call status or the exception message, and the using scope
 * closes the operation afterwards. Failures are rethrown unchanged, so the interceptor does not
 * swallow errors. GetAuthInfo reads values that must already be in the call's UserState by the
 * time the handler finishes.
 */
using System;
using System.Security.Claims;
using System.Threading.Tasks;
using Grpc.Core;
using Grpc.Core.Interceptors;
using Serilog;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging.Context;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Enrichers;

namespace Cyleno.Reporter.GrpcService;

public class GrpcLoggingInterceptor : Interceptor
{
    // ============================ Properties ============================ //
    #region Class properties

    private readonly ILogger _log = LogProvider.GetLogger("gRPC-Server");

    #endregion // Class properties


    // ============================= Methods ============================== //
    #region Class methods

    private string GetAuthInfo(ServerCallContext context)
    {
        // Missing keys leave cert and user null, and both interpolate as empty text, so an
        // unauthenticated call yields just "Client: " with nothing after it; a user value that is
        // not a ClaimsPrincipal is treated the same way.
        context.UserState.TryGetValue("GrpcClientCertificateType", out var cert);
        context.UserState.TryGetValue("user", out var user);
        return $"Client:{cert} {(user as ClaimsPrincipal)?.GetInfo()}";
    }

    public override async Task<TResponse> UnaryServerHandler<TRequest, TResponse>(
        TRequest request,
        ServerCallContext context,
        UnaryServerMethod<TRequest, TResponse> continuation)
    {
        using var logOperation = _log.Operation($"UnaryRequest \"{context.Method}\"", $"Peer:\"{context.Peer}\"");
        try
        {
            var response = await continuation(request, context);
            // Status is read only after the handler returns, so it reflects whatever the service
            // method set on the context.
            logOperation.FinishOperationText = $"{GetAuthInfo(context)} Result: {context.Status}";
            return response;
        }
        catch (Exception e)
        {
            // Records only the exception message, not its type or stack; the bare throw keeps the
            // original stack trace for the caller.
            logOperation.FinishOperationText = GetAuthInfo(context) + " Error: " + e.Message;
            throw;
        }
    }

    public override async Task<TResponse> ClientStreamingServerHandler<TRequest, TResponse>(
        IAsyncStreamReader<TRequest> requestStream, 
        ServerCallContext context, 
        ClientStreamingServerMethod<TRequest, TResponse> continuation)
    {
        using var logOperation = _log.Operation($"ClientStreamingRequest \"{context.Method}\"", $"Peer:\"{context.Peer}\"");
        try
        {
            var response = await continuation(requestStream, context);
            logOperation.FinishOperationText = GetAuthInfo(context) + " Result: " + context.Status;
            return response;
        }
        catch (Exception e)
        {
            logOperation.FinishOperationText = GetAuthInfo(context) + " Error: " + e.Message;
            throw;
        }
    }

    public override async Task DuplexStreamingServerHandler<TRequest, TResponse>(
        IAsyncStreamReader<TRequest> requestStream, 
        IServerStreamWriter<TResponse> responseStream,
        ServerCallContext context, 
        DuplexStreamingServerMethod<TRequest, TResponse> continuation)
    {
        // Only duplex calls get a fresh ContextInfo, assigned before the operation is opened so
        // the operation and the streaming handler run under that new context id value.
        AsyncContextIdEnricher.CurAsyncContextId.Value = new AsyncContextIdEnricher.ContextInfo();
        using var logOperation = _log.Operation($"DuplexStreamingRequest \"{context.Method}\"", $"Peer:\"{context.Peer}\"");
        try
        {
            await continuation(requestStream, responseStream, context);
            logOperation.FinishOperationText = $"{GetAuthInfo(context)} Result: {context.Status}";
        }
        catch (Exception e)
        {
            logOperation.FinishOperationText = GetAuthInfo(context) + " Error: " + e.Message;
            throw;
        }
    }

    public override async Task ServerStreamingServerHandler<TRequest, TResponse>(
        TRequest request,
        IServerStreamWriter<TResponse> responseStream, 
        ServerCallContext context,
        ServerStreamingServerMethod<TRequest, TResponse> continuation)
    {
        using var logOperation = _log.Operation($"ServeStreamingRequest \"{context.Method}\"", $"Peer:\"{context.Peer}\"");
        try
        {
            await continuation(request, responseStream, context);
            logOperation.FinishOperationText = $"{GetAuthInfo(context)} Result: {context.Status}";
        }
        catch (Exception e)
        {
            logOperation.FinishOperationText = GetAuthInfo(context) + " Error: " + e.Message;
            throw;
        }
    }
    #endregion // Class methods

}
