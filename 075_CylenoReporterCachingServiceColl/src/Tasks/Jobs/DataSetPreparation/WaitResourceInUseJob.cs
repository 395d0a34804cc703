/*
 * Holds a shared semaphore while polling the repository once a minute until the cached resource no
 * longer exists, then releases it so the next waiter can proceed. Cancellation during a delay ends
 * the wait quietly, and the finally block still releases the semaphore.
 */
using System.Threading;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.DataSetPreparation;

internal sealed class WaitResourceInUseJob : ITaskJob
{
    private static TimeSpan ResourceCheckInterval = TimeSpan.FromMinutes(1);
    private readonly Guid _resourceId;
    private readonly SemaphoreSlim _waitCollectEvent;
    private readonly IRepositoryFactory _repositoryFactory;
    private readonly TempTableStateLogger _tempTableStateLogger;
    private readonly ILogger _logger;

    public WaitResourceInUseJob(Guid resourceId, SemaphoreSlim waitCollectEvent, IRepositoryFactory repositoryFactory, TempTableStateLogger tempTableStateLogger, ILogger logger)
    {
        _resourceId = resourceId;
        _waitCollectEvent = waitCollectEvent;
        _repositoryFactory = repositoryFactory;
        _tempTableStateLogger = tempTableStateLogger;
        _logger = logger;
    }

    public string JobName => "Cached data management";

    public async Task ExecuteAsync(IJobSessionLog jobSessionLog, CancellationToken cancellationToken)
    {
        _tempTableStateLogger.SetWaitResourcesInUseJobLog(jobSessionLog);
        
        await jobSessionLog.LogInfoAsync("Waiting for cached dataset to become available", cancellationToken);
        // Taken outside the try, so the finally releases only a semaphore this job has actually
        // acquired.
        await _waitCollectEvent.WaitAsync();

        try
        {
            await jobSessionLog.LogInfoAsync("Cached dataset is currently in use. Waiting for release.", cancellationToken);

            while (true)
            {
                // The delay comes before the check, so the resource is first examined one interval
                // after the semaphore is acquired.
                await Task.Delay(ResourceCheckInterval, cancellationToken);

                // A new repository is created and disposed on every poll rather than held across
                // the waits.
                using var repositoryHolder = _repositoryFactory.CreateReporterDynamicRepository(_logger);

                if (repositoryHolder.Value.ResourceExists(_resourceId))
                {
                    continue;
                }

                break;
            }

            await jobSessionLog.LogInfoAsync("Cached dataset has been released", cancellationToken);
        }
        catch (TaskCanceledException)
        {
            // do nothing
        }
        finally
        {
            // Runs on success, on cancellation and on any other exception from the loop.
            _waitCollectEvent.Release();
        }
    }
}
