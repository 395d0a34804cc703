/*
 * Runs a request delegate and turns what it throws into caching-service exceptions. HTTP transport
 * failures become CachingServiceUnavailableException. API errors with an Error body become
 * CachingServiceException, carrying the body's message plus the status, response and headers.
 * Anything unexpected becomes InternalCachingServiceException. The overloads differ only in that
 * the generic one also lets 417 ApiExceptions through unchanged.
 */
using System.Collections.ObjectModel;
using Cyleno.Reporter.CachingService.Client.RestClient.Gen;
using Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Executors;

internal class RequestExecutor : IRequestExecutor
{
    public async Task<TResponse> RequestAsync<TResponse>(Func<CancellationToken, Task<TResponse>> request, CancellationToken ct)
    {
        try
        {
            return await request(ct);
        }
        catch (HttpRequestException e)
        {
            throw new CachingServiceUnavailableException(inner: e);
        }
        catch (CachingServiceException)
        {
            // Rethrown as is; without this clause the final catch would wrap it a second time as
            // an internal exception.
            throw;
        }
        catch (ApiException<Error> ex)
        {
            // A null AdditionalProperties is replaced with an empty read-only dictionary, so the
            // new exception's collection is never null.
            var error = ex.Result;
            throw new CachingServiceException(
                error.Message,
                ex.StatusCode,
                ex.Response,
                ex.Headers,
                error.AdditionalProperties?.AsReadOnly() ?? ReadOnlyDictionary<string, string>.Empty,
                ex
            );
        }
        catch (ApiException ex) when (ex.StatusCode == 417)
        {
            // ApiExceptions with status 417 that no earlier clause caught leave this executor
            // unwrapped; other ApiExceptions fall to the final clause.
            throw;
        }
        catch (Exception ex)
        {
            throw new InternalCachingServiceException(inner: ex);
        }
    }

    public async Task RequestAsync(Func<CancellationToken, Task> request, CancellationToken ct)
    {
        try
        {
            await request(ct);
        }
        catch (HttpRequestException e)
        {
            throw new CachingServiceUnavailableException(inner: e);
        }
        catch (CachingServiceException)
        {
            throw;
        }
        catch (ApiException<Error> ex)
        {
            var error = ex.Result;
            throw new CachingServiceException(
                error.Message,
                ex.StatusCode,
                ex.Response,
                ex.Headers,
                error.AdditionalProperties?.AsReadOnly() ?? ReadOnlyDictionary<string, string>.Empty,
                ex
            );
        }
        catch (Exception ex)
        {
            throw new InternalCachingServiceException(inner: ex);
        }
    }
}
