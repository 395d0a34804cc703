/*
 * Sends acknowledgements for processed notification batches of one agent back to the remote
 * contract. The constructor starts the loop at once. The loop waits on a static semaphore keyed by
 * agent id, so one loop runs per agent across instances. It then repeatedly dequeues this agent's
 * batches and skips empty ones. For each batch it holds a worker slot while sending the batch's id
 * intervals, retrying until the remote accepts or cancellation. Only after acceptance is the batch
 * released. Dispose cancels the single token source, which ends the loop.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;
using SelvoVio;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public sealed class RecordNotificationHandlerService : IDisposable
{
    private static readonly KeyedSemaphore<Guid> WorkflowSemaphore = new(initialCount: 1, maxCount: 1);

    private readonly IResultNotificationQueue _resultNotificationQueue;
    private readonly IVcfProxyProvider _proxyProvider;
    private readonly RecordNotificationHandlerConcurrencyLimiter _concurrencyLimiter;
    private readonly Guid _agentId;
    private readonly ILogger<RecordNotificationHandlerService> _logger;

    /// <summary>
    /// Created once per instance and never replaced, so cancellation through Dispose is final for
    /// this instance.
    /// </summary>
    private readonly CancellationTokenSource _cts = new CancellationTokenSource();

    public RecordNotificationHandlerService(
        IResultNotificationQueue resultNotificationQueue,
        IVcfProxyProvider proxyProvider,
        RecordNotificationHandlerConcurrencyLimiter concurrencyLimiter,
        Guid agentId,
        ILogger<RecordNotificationHandlerService> logger)
    {
        _resultNotificationQueue = resultNotificationQueue;
        _proxyProvider = proxyProvider;
        _concurrencyLimiter = concurrencyLimiter;
        _agentId = agentId;
        _logger = logger;

        // Runs synchronously up to its first await. The returned task is not kept.
        Workflow();
    }

    private async Task Workflow()
    {
        await WorkflowSemaphore.Get(_agentId).WaitAsync("Record notification handler workflow", _logger);

        _logger.Information("Started notifications handler workflow");

        var cancellationToken = _cts.Token;

        // One stopwatch shared by all batches. AcceptAsync starts it and resets it on each
        // attempt, so the logged time covers only the successful call.
        var sw = new Stopwatch();

        try
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    
                    var notificationsBatch = await _resultNotificationQueue.DequeueAsync(_agentId, cancellationToken);

                    // Null or empty batches go straight back to dequeue, without taking a worker
                    // slot or delaying.
                    if (notificationsBatch == null || notificationsBatch.MessageIds.Length == 0)
                    {
                        continue;
                    }

                    // The slot is held for the entire retry loop of the batch, so repeated remote
                    // failures keep it occupied.
                    using(await _concurrencyLimiter.GetWorker(_cts.Token))
                        await AcceptAsync(notificationsBatch, sw, cancellationToken);
                    
                }
                catch (Exception e)
                {
                    _logger?.LogError(e, $"Failed to execute workflow iteration" +
                                         $", cancellationToken: {cancellationToken.IsCancellationRequested}");

                    // Cancellation during this delay throws out to the outer catch and finally,
                    // ending the loop.
                    await Task.Delay(MonitorServiceSettings.VcfProxyRecordHandlerWaitInterval, cancellationToken);
                }
            }
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Exception during workflow finalization");
        }
        finally
        {
            _logger.Information("Finished notifications handler workflow");

            WorkflowSemaphore.Get(_agentId).Release();
        }
    }

    private INotificationMessageContract RemoteContract => _proxyProvider.GetRemoteContract<INotificationMessageContract>(_agentId);

    private async Task  AcceptAsync(IResultNotificationBatch notificationsBatch,
        Stopwatch sw,
        CancellationToken cancellationToken)
    {
        // Intervals are computed once and resent unchanged on every retry.
        var identifiersIntervals = notificationsBatch.GetIntervals().ToArray();
        var batchDescription = $"notifications batch for agent {_agentId} with starting message {notificationsBatch.MessageIds.FirstOrDefault()} and total {notificationsBatch.MessageIds.Length} messages ({identifiersIntervals.Length} intervals)";

        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                sw.Start();
                await RemoteContract.AcceptAsync(identifiersIntervals);

                // Release happens only after the remote accepted the batch. If cancellation stops
                // the retries first, the batch is not released.
                notificationsBatch.Release();

                _logger.Information($"Accepted {batchDescription} in {sw.ElapsedMilliseconds}ms");
                break;
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to accept {batchDescription}, going to retry...");

                // Cancellation during this wait throws out of AcceptAsync into the workflow's
                // inner catch.
                await Task.Delay(MonitorServiceSettings.VcfProxyRecordHandlerWaitInterval, cancellationToken);
            }
            finally
            {
                // Resetting in finally makes each attempt's timing start from zero, whether it
                // succeeded or failed.
                sw.Reset();
            }
        }
    }

    public void Dispose()
    {
        _cts.Cancel();
        _cts.Dispose();
    }
}
