using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Common;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.AgentUpdaterService.SessionLog;

/// <summary>
/// Groups queued session logs into batches: a batch is handed out when it holds batchSize logs, when
/// batchTimeout has passed since its first log arrived, or when the queue is closed.
/// </summary>
internal class DeploymentSessionLogBatchProvider
{
   private readonly int _batchSize;
   private readonly TimeSpan _batchTimeout;
   private readonly ILogger _logger;

   public DeploymentSessionLogBatchProvider(int batchSize, TimeSpan batchTimeout, ILogger logger)
   {
      _batchSize = batchSize;
      _batchTimeout = batchTimeout;
      _logger = logger;
   }

   /// <summary>
   /// Ends when the queue is closed (after its last batch) or when the token is cancelled.
   /// </summary>
   public async IAsyncEnumerable<IReadOnlyCollection<DeploymentSessionLogDto>> ReadBatches(
      IMessageQueue<DeploymentSessionLogDto> queue, [EnumeratorCancellation] CancellationToken cancellation)
   {
      var reader = queue.Read(cancellation).GetAsyncEnumerator(cancellation);
      var batch = new List<DeploymentSessionLogDto>();
      var deadline = DateTime.UtcNow;
      Task<bool> next = null;

      while (true)
      {
         next ??= reader.MoveNextAsync().AsTask();

         if (batch.Count > 0)
         {
            var wait = deadline - DateTime.UtcNow;
            if (wait <= TimeSpan.Zero || await Task.WhenAny(next, Task.Delay(wait, cancellation)) != next)
            {
               _logger.LogTrace($"Batch timeout reached with {batch.Count} logs");
               yield return batch;
               batch = new List<DeploymentSessionLogDto>();
               continue;
            }
         }

         bool hasLog;
         try
         {
            hasLog = await next;
         }
         catch (OperationCanceledException)
         {
            yield break;
         }

         next = null;
         if (!hasLog)
            break;

         if (batch.Count == 0)
            deadline = DateTime.UtcNow + _batchTimeout;

         batch.Add(reader.Current);
         if (batch.Count >= _batchSize)
         {
            yield return batch;
            batch = new List<DeploymentSessionLogDto>();
         }
      }

      if (batch.Count > 0)
         yield return batch;
   }
}
