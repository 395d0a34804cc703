/*
 * Wraps another request executor and, when a call fails with a caching-service error whose status
 * is 401, has the authorizer run once and then sends the same request again through the inner
 * executor.
 */
using Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Executors;

internal class AuthorizationExecutor : IRequestExecutor
{
    private readonly IRequestExecutor _requestExecutor;
    private readonly IRestAuthorizer _restAuthorizer;

    public AuthorizationExecutor(IRequestExecutor requestExecutor, IRestAuthorizer restAuthorizer)
    {
        _requestExecutor = requestExecutor;
        _restAuthorizer = restAuthorizer;
    }

    public async Task<TResponse> RequestAsync<TResponse>(Func<CancellationToken, Task<TResponse>> request, CancellationToken ct)
    {
        try
        {
            return await _requestExecutor.RequestAsync(request, ct);
        }
        catch (CachingServiceException ex) when (ex.StatusCode == 401)
        {
            await _restAuthorizer.AuthorizeAsync(ct);
            // This retry sits outside the try, so a second 401 or any other failure here
            // propagates instead of triggering another authorization.
            return await _requestExecutor.RequestAsync(request, ct);
        }
    }

    public async Task RequestAsync(Func<CancellationToken, Task> request, CancellationToken ct)
    {
        // Adapts a request with no result to the generic path by returning null, so the 401
        // handling covers both overloads.
        await RequestAsync<object?>(
            async cancellation =>
            {
                await request(cancellation);
                return null;
            }, ct);
    }
}
