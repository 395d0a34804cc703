/*
 * Turns any non-gRPC exception escaping a service method into an RpcException whose status code
 * and metadata describe the original error. Each of the four call kinds awaits its continuation
 * inside try/catch, so exceptions thrown after the first await are caught too. An RpcException is
 * rethrown unchanged, and everything else goes to ConvertException.
 */
using Grpc.Core;
using Grpc.Core.Interceptors;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.GrpcService
{
    public class GrpcExceptionsInterceptor : Interceptor
    {
        // Client streaming (чи inc. дуплексний с requestStream + один відповідь)
        public override async Task<TResponse> ClientStreamingServerHandler<TRequest, TResponse>(
            IAsyncStreamReader<TRequest> requestStream,
            ServerCallContext context,
            ClientStreamingServerMethod<TRequest, TResponse> continuation)
        {
            try
            {
                return await continuation(requestStream, context);
            }
            catch (Exception ex)
            {
                // An RpcException already carries a status chosen by the handler, so it is
                // rethrown as is to keep that status.
                if (ex is RpcException)
                    throw;
                throw ConvertException(ex);
            }
        }

        // Duplex streaming
        public override async Task DuplexStreamingServerHandler<TRequest, TResponse>(
            IAsyncStreamReader<TRequest> requestStream,
            IServerStreamWriter<TResponse> responseStream,
            ServerCallContext context,
            DuplexStreamingServerMethod<TRequest, TResponse> continuation)
        {
            try
            {
                await continuation(requestStream, responseStream, context);
            }
            catch (Exception ex)
            {
                if (ex is RpcException)
                    throw;
                throw ConvertException(ex);
            }
        }

        // Server streaming
        public override async Task ServerStreamingServerHandler<TRequest, TResponse>(
            TRequest request,
            IServerStreamWriter<TResponse> responseStream,
            ServerCallContext context,
            ServerStreamingServerMethod<TRequest, TResponse> continuation)
        {
            try
            {
                await continuation(request, responseStream, context);
            }
            catch (Exception ex)
            {
                if (ex is RpcException)
                    throw;
                throw ConvertException(ex);
            }
        }

        // Unary (для повноти)
        public override async Task<TResponse> UnaryServerHandler<TRequest, TResponse>(
            TRequest request,
            ServerCallContext context,
            UnaryServerMethod<TRequest, TResponse> continuation)
        {
            try
            {
                return await continuation(request, context);
            }
            catch (Exception ex)
            {
                if (ex is RpcException)
                    throw;
                throw ConvertException(ex);
            }
        }

        private static RpcException ConvertException(Exception ex)
        {
            // Only one level is unwrapped, and only the first inner exception is reported. Any
            // other inner exceptions of the aggregate do not appear in the result.
            if (ex is AggregateException)
                ex = ex.InnerException ?? ex;

            // httpCode feeds the JSON model. An explicit code from TryGetHttpCode wins; otherwise
            // ArgumentException and its subclasses give 400 and anything else gives 500.
            var httpCode =
                (ex.TryGetHttpCode() ?? (ex is ArgumentException
                    ? 400
                    : 500));

            // The status comes from the explicit HTTP code when it is 400, 401, 403 or 404, and
            // any other code, or none, falls back to the exception type. Example: an
            // ArgumentNullException without a code gives httpCode 400 but status InvalidArgument,
            // while one reporting 400 gives FailedPrecondition.
            var statusCode = ex.TryGetHttpCode() switch
            {
                400 => StatusCode.FailedPrecondition,
                401 => StatusCode.Unauthenticated,
                403 => StatusCode.PermissionDenied,
                404 => StatusCode.NotFound,
                _ => ex switch
                {
                    ArgumentException => StatusCode.InvalidArgument,
                    OperationCanceledException => StatusCode.Cancelled,
                    NotImplementedException => StatusCode.Unimplemented,
                    NotSupportedException => StatusCode.FailedPrecondition,
                    TimeoutException => StatusCode.Cancelled,
                    _ => StatusCode.Unknown
                }
            };

            // StackTrace is always sent as an empty string, so only the type name, HTTP code,
            // message and HResult describe the error.
            var exceptionModel = JsonConvert.SerializeObject(new GrpcCallException.GrpcCallExceptionModel
            {
                TypeName = ex.GetType().Name,
                HttpCode = httpCode,
                Message = ex.Message,
                StackTrace = "",
                HResult = ex.HResult,
            });

            // The metadata travels as response trailers. x-custom-error-code formats HResult as
            // eight uppercase hex digits; for example, -2147024809 becomes 0x80070057.
            return new RpcException(
                new Status(statusCode, ex.Message),
                new Metadata
                {
                    { "exception", exceptionModel },
                    { "x-custom-error-code", $"0x{ex.HResult:X8}" }
                });
        }
    }
}
