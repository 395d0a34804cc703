/*
 * Uploads deployment session logs to the deployment server in batches from a background task that
 * runs while the host is running. Enqueue records each log's id in a queue repository and then
 * puts the log on an in-memory channel queue. On start, the sender first reloads the recorded ids,
 * fetches their logs and queues them, then reads batches and uploads them. An id is removed from
 * the queue repository only after its batch has uploaded, so ids still recorded when the service
 * stops are loaded again by RestoreQueue on the next start.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.AgentUpdaterService.Database.Repositories;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Interface.Network;
using MelneRio.Interface.Common;

namespace MelneRio.Agent.AgentUpdaterService.SessionLog;

internal class DeploymentSessionLogSender : IHostedService, IDisposable
{
   /// <summary>
   /// BatchSize and BatchTimeout are passed to the batch provider as its size and timeout.
   /// </summary>
   private const int BatchSize = 10;
   private static readonly TimeSpan BatchTimeout = TimeSpan.FromSeconds(10);

   private readonly ILogger<DeploymentSessionLogSender> _logger;
   private readonly IRemoteContractProvider _remoteContractProvider;
   private readonly IDeploymentSessionLogQueueRepository _queueRepository;
   private readonly ChannelMessageQueue<DeploymentSessionLogDto> _logsQueue = new();
   private readonly IDeploymentSessionLogRepository _logsRepository;

   private readonly CancellationTokenSource _stopCts = new();

   private Task _senderTask;
   private bool _isDisposed;

   public DeploymentSessionLogSender(
      IRemoteContractProvider remoteContractProvider, 
      IDeploymentSessionLogQueueRepository queueRepository,
      IDeploymentSessionLogRepository logsRepository,
      ILogger<DeploymentSessionLogSender> logger)
   {
      _logger = logger;
      _remoteContractProvider = remoteContractProvider;
      _queueRepository = queueRepository;
      _logsRepository = logsRepository;
   }
      
   public Task StartAsync(CancellationToken cancellationToken)
   {
      using var op = _logger.Operation();

      // The sender task is started without awaiting it, so host startup is not held up by the
      // restore step or by sending.
      _senderTask = SendLogs(_stopCts.Token);
      return Task.CompletedTask;
   }

   public async Task StopAsync(CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation();

      // The in-memory queue is closed before the null check, so it is closed even when StartAsync
      // never ran.
      _logsQueue.Close();

      if (_senderTask == null)
         return;

      await _stopCts.CancelAsync();

      try
      {
         // The wait is bounded by the host's stop token, and a timeout or a fault in the sender is
         // only logged.
         await _senderTask.WaitAsync(cancellationToken);
      }
      catch (Exception fatal)
      {
         _logger.LogError(fatal);
      }
   }

   public void Enqueue(DeploymentSessionLogDto log)
   {
      // The id is recorded before the log is queued in memory, so a log that is still unsent when
      // the service stops is picked up by RestoreQueue on the next start.
      _queueRepository.Add(log.Id);
      _logsQueue.Enqueue(log);
   }

   public void Dispose()
   {
      if (_isDisposed)
         return;

      _isDisposed = true;

      _stopCts.Cancel();

      try
      {
         // Waits at most one second; a faulted or cancelled task throws here, and that exception
         // is logged rather than rethrown.
         _senderTask?.Wait(TimeSpan.FromSeconds(1));
      }
      catch (Exception fatal)
      {
         _logger.LogError(fatal);
      }
      
      _senderTask?.Dispose();
      _stopCts.Dispose();
   }
   
   private async Task SendLogs(CancellationToken cancellation)
   {
      // Earlier unsent logs are queued before any batches are read.
      RestoreQueue(cancellation);

      var batchProvider = new DeploymentSessionLogBatchProvider(BatchSize, BatchTimeout, _logger);

      await foreach (var batch in batchProvider.ReadBatches(_logsQueue, cancellation))
      {
         using var op = _logger.Operation($"Batch size: {batch.Count}");
         try
         {
            SendLogsBatch(batch.ToArray());
         }
         catch (TaskCanceledException)
         {
            op.SetSuccessResult("Cancelled");
            break;
         }
         catch (Exception fatal)
         {
            op.SetErrorResult(fatal);
         }
      }
   }

   private void RestoreQueue(CancellationToken cancel)
   {
      using var op = _logger.Operation();
      // Oldest records come first, so restored logs are queued in the order they were recorded.
      var queueRecords = _queueRepository
         .List()
         .OrderBy(i => i.TimeStamp)
         .ToArray();

      _logger.LogInformation($"Restoring session log queue. Found {queueRecords.Length} item.");
      foreach (var queueRecord in queueRecords)
      {
         var log = _logsRepository.Get(queueRecord.Id);
         _logsQueue.Enqueue(log);
         cancel.ThrowIfCancellationRequested();
      }
   }

   private void SendLogsBatch(DeploymentSessionLogDto[] logs)
   {
      using var _ = _logger.Operation(logLevel: LogLevel.Trace);
      var logsProxy = _remoteContractProvider.GetRemoteContract<MelneRio.Agent.Interface.Contracts.IDeploymentServerContract>();
      logsProxy.UploadDeploymentSessionLogs(logs.ToList());
      // Ids are removed only after the upload call returns; if it throws, they stay in the queue
      // repository.
      _queueRepository.Remove(logs.Select(l => l.Id).ToArray());
   }
}
