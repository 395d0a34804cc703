/*
 * Forwards REST requests through a worker data collection contract that the collection service
 * hands out, and keeps that contract in a field for later calls. HttpSendAsync takes the cached
 * contract or asks for a new one, then sends once. If that send failed with a connection error on
 * a cached contract, it forces a fresh contract and sends one more time. Both helpers turn
 * exceptions into responses instead of throwing: cancellation or timeout becomes 408, and any
 * other failure becomes 503 with the exception's message.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Collector.ExtPlatform.Agent;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.VbrInfo;
using Newtonsoft.Json.Linq;
using Serilog;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.DataCollectionService.Interface.RestProxy;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Rest;



public class RemoteRestProxy : IRestProxy
{
    private readonly CollectorConfig _config;
    private readonly PlatformServiceInfo _serviceInfo;
    private readonly ILogger _log;
    private readonly IDataCollectionService _collectionService;
    /// <summary>
    /// Cached contract shared by every call. Only GetOrMakeContractSafeAsync replaces it, and a
    /// failed send never clears it; it changes only when a new contract arrives.
    /// </summary>
    private IWorkerDataCollectionContract _dataCollectionContract;

    public RemoteRestProxy(CollectorConfig config, PlatformServiceInfo serviceInfo, IDataCollectionService collectionService, ILogger log)
    {
        _config = config;
        _serviceInfo = serviceInfo;
        _collectionService = collectionService;
        _log = log;
    }

    public async Task<RestProxyResponse> HttpSendAsync(RestProxyRequest request, CancellationToken cancel = default)
    {
        using var logOp = _log.Operation($"{request.Method} '{request.Url}'");
        var (contract, usedOldConnection, lastResponse) = await GetOrMakeContractSafeAsync(false, cancel);

        if (contract != null)
        {
            (lastResponse, var connectionError) = await TrySendSafeAsync(contract, request, cancel);
            
            // Only a cached contract is retried. A contract made just now that still fails is not
            // remade, and a cancellation never sets connectionError, so timeouts are not resent
            // here.
            if (connectionError && usedOldConnection)
            {
                // Retry again with new connection
                (contract, _, lastResponse) = await GetOrMakeContractSafeAsync(true, cancel);
                
                if (contract != null)
                {
                    (lastResponse, _) = await TrySendSafeAsync(contract, request, cancel);
                }
            }
        }

        logOp.FinishOperationText = $"{lastResponse?.StatusCode} {lastResponse?.ReasonPhrase}";
        // lastResponse is null only when the contract call itself returned no response object, and
        // that case is reported as 500. When getting a contract failed, its 408 or 503 response is
        // returned instead.
        return lastResponse ?? new RestProxyResponse { StatusCode = 500 };
    }

    private async Task<(RestProxyResponse response, bool connectionError)> TrySendSafeAsync(
        IWorkerDataCollectionContract contract, RestProxyRequest request, CancellationToken cancel)
    {
        using var logOp = _log.Operation($"{request.Method} '{request.Url}'");
        try
        {
            var response = await contract.MakeRestRequestAsync(request, cancel);
            return (response, false);
        }
        catch (Exception e)
        {
            _log.Warning($"Failed to make rest request via agent on \"{_serviceInfo.VbrHostname}\" to \"{request.Url}\". {e.GetNormalMessage()}");
            // Cancellation is reported as a timeout with connectionError false, so HttpSendAsync
            // does not reconnect and resend a request the caller gave up on.
            if (e is TaskCanceledException or OperationCanceledException)
            {
                return (new RestProxyResponse
                {
                    ReasonPhrase = "Connection error. HTTP Request timeout.",
                    StatusCode = 408
                }, false);
            }
            
            // Any other exception is treated as a broken link to the agent. The true flag lets
            // HttpSendAsync retry once on a new contract.
            return (new RestProxyResponse
            {
                ReasonPhrase = e.GetNormalMessage(),
                StatusCode = 503
            }, true);
        }
    }

    private async Task<(IWorkerDataCollectionContract contract, bool usedOldConnection, RestProxyResponse errorResponse)> GetOrMakeContractSafeAsync(bool forceReconnect, CancellationToken cancel)
    {
        try
        {
            var dcContract = _dataCollectionContract;
            // Without forceReconnect the cached contract is reused as is. Returning
            // usedOldConnection true tells the caller that one retry on a fresh contract is worth
            // trying.
            if (dcContract != null && !forceReconnect)
            {
                // Trying old connection
                return (dcContract, true, null);
            }

            _log.Info("Make new DataCollectionContract to \"" + _serviceInfo.VbrHostname + "\"");
            var newContract = await _collectionService.GetWorkerDataCollectionContractAsync(cancel);
                
            // Use new connection
            dcContract =  _dataCollectionContract = newContract;
            return (dcContract, false, null);
        }
        catch (Exception e)
        {
            _log.Warning("Failed to make new DataCollectionContract to \"" + _serviceInfo.VbrHostname + "\". " + e.GetNormalMessage());
            if (e is TaskCanceledException or OperationCanceledException)
            {
                return (null, false, new RestProxyResponse
                {
                    ReasonPhrase = "Connection error. HTTP Request timeout.",
                    StatusCode = 408
                });  
            }

            return (null, false, new RestProxyResponse
            {
                ReasonPhrase = e.GetNormalMessage(),
                StatusCode = 503
            });
        }
    }
    
    public void Dispose() { }
}
