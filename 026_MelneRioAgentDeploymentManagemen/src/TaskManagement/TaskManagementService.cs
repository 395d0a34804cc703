/*
 * Runs deployment processing in the background. StartAsync starts the TaskBroker loop, which polls
 * at the configured TaskCheckInterval, and the RequestPoolManager loop; StopAsync shuts both down.
 * A single CancellationTokenSource, created with the service, signals the broker loop to end.
 */
using Cyleno.Deployment.Implementation.Core;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using Cyleno.Deployment.Implementation.Core.ResourcePool;

namespace MelneRio.Agent.Deployment.Management.TaskManagement;

internal class TaskManagementService : ITaskManagementService
{
    private readonly TaskBroker _taskBroker;
    private readonly RequestPoolManager _requestPoolManager;
    private readonly IDeploymentConfigProvider _configProvider;
    private Task? _taskBrokerTask;

    private readonly CancellationTokenSource _cancellationTokenSource = new();

    public TaskManagementService(TaskBroker taskBroker, RequestPoolManager requestPoolManager, IDeploymentConfigProvider configProvider)
    {
        _taskBroker = taskBroker;
        _requestPoolManager = requestPoolManager;
        _configProvider = configProvider;
    }

    public async Task StartAsync()
    {
        var config = _configProvider.GetDeploymentTaskBrokerConfig();
        // The loop task is stored but not awaited, so StartAsync returns while the loop runs;
        // StopAsync awaits it later.
        _taskBrokerTask = _taskBroker.StartProcessingLoopAsync(config.TaskCheckInterval, _cancellationTokenSource.Token);
        _requestPoolManager.StartProcessingLoop();
    }

    public async Task StopAsync()
    {
        // StopAsync does nothing if StartAsync never ran. Otherwise it cancels the broker first,
        // stops the pool, and then awaits the broker task so that any exception from the loop
        // reaches the caller.
        if (_taskBrokerTask != null)
        {
            await _cancellationTokenSource.CancelAsync();
            _requestPoolManager.Stop();
            await _taskBrokerTask;
        }
    }
}
