/*
 * Runs the agent's self-removal once in the background. The steps are to stop the main agent
 * service, run the platform uninstaller, then ask the host to shut down. StartAgentRemoval guards
 * the single background task with a lock, so repeated calls only log. Dispose blocks until that
 * task ends and logs any failure instead of rethrowing it. Both removal steps log through an
 * operation scope and rethrow, so a failed stop skips the uninstall and the host shutdown.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using System.Threading;
using System;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface;

namespace MelneRio.Agent.Service.Removal;

internal class AgentRemovalManager : IAgentRemovalManager, IDisposable
{
   private readonly ILogger         _logger;
   private readonly IAgentMainService   _agentService;
   private readonly IAgentUninstaller   _agentUninstaller;
   private readonly IHostApplicationLifetime _applicationLifetime;

   private readonly object   _lock = new();
   /// <summary>
   /// Null until the first StartAgentRemoval call sets it under _lock; only Dispose clears it
   /// again.
   /// </summary>
   private Task? _removalTask;
   private bool _disposed;

    public AgentRemovalManager(IAgentMainService agentService, IAgentUninstaller agentUninstaller, IHostApplicationLifetime applicationLifetime, ILogger<AgentRemovalManager> logger)
    {
      _logger          = logger;
      _agentService    = agentService;
      _agentUninstaller = agentUninstaller;
      _applicationLifetime = applicationLifetime;
    }

   public void StartAgentRemoval()
   {
      // Calls after Dispose throw, because Dispose has already run and would not wait for a task
      // started now.
      if (_disposed)
      {
         throw new ObjectDisposedException(GetType().FullName);
      }

      // prevent to run removal task multiple times
      if (_removalTask == null)
      {
         // The outer check skips the lock once the task exists. The inner check under the lock
         // makes two racing callers start only one task.
         lock (_lock)
         {
            if (_removalTask == null)
            {
               _logger.LogInformation("Starting Cyleno Analytics service removal");

               // Task.Run keeps the caller from blocking, and the task is stored so Dispose can
               // wait on it. CancellationToken.None means nothing here ever cancels the steps.
               _removalTask = Task.Run(async () => await RemoveAgentAsync(CancellationToken.None));
               return;
            }
         }
      }

      // Reached only when a removal task already exists.
      _logger.LogInformation("Cyleno Analytics service removal has been already started");
   }

   /// <summary>
   /// Uninstalling happens only after the stop succeeds. StopApplication is reached only when both
   /// steps complete without throwing.
   /// </summary>
   private async Task RemoveAgentAsync(CancellationToken cancellationToken)
   {
      _logger.LogInformation("Cyleno Analytics service removal has been started");

      await StopAgentServiceAsync(cancellationToken);
      await UninstallAgentAsync(cancellationToken);
      _applicationLifetime.StopApplication();
   }

   private async Task StopAgentServiceAsync(CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation("Stopping Cyleno Analytics service");
      try
      {
         await _agentService.StopAsync(cancellationToken);
         logOp.SetSuccessResult("Cyleno Analytics service has been stopped");
      }
      catch (Exception ex)
      {
         logOp.SetErrorResult(ex, "Failed to stop the Cyleno Analytics service " + ex.Message);
         throw;
      }
   }

   private async Task UninstallAgentAsync(CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation("Uninstalling Cyleno Analytics service");
      try
      {
         await _agentUninstaller.UninstallAgentAsync(cancellationToken);
         logOp.SetSuccessResult("Cyleno Analytics service has been uninstalled");
      }
      catch (Exception ex)
      {
         logOp.SetErrorResult(ex, "Failed to uninstall Cyleno Analytics service " + ex.Message);
         throw;
      }
   }

   public void Dispose()
   {
      if (_disposed)
      {
         return;
      }

      // Set before waiting, so a second Dispose returns at once.
      _disposed = true;

      try
      {
         // Wait blocks the disposing thread until removal finishes. A faulted task surfaces as an
         // AggregateException and is logged below.
         _removalTask?.Wait();
         _removalTask = null;
      }
      catch (Exception ex)
      {
         _logger.LogError(ex, "Cyleno Analytics service removal task failed with an error " + ex.Message);
      }
   }
}
