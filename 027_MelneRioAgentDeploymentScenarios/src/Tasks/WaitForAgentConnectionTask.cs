/*
 * Holds a deployment until an agent instance reports as connected. It polls the remote agent
 * manager transport at a configured interval, up to a configured timeout. The instance id, the
 * interval in seconds and the timeout in minutes come from the store. A linked cancellation source
 * combines the caller's token with the timeout so that either one ends the wait, but only the
 * timeout is turned into a descriptive exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class WaitForAgentConnectionTask : DeploymentTaskBase
{
    private readonly string _agentInstanceIdKey;
    private readonly string _pollingIntervalSecondsKey;
    private readonly string _timeoutMinutesKey;

    public WaitForAgentConnectionTask(
        Guid guid,
        IContextAccessor ctxAccessor,
        string agentInstanceIdKey,
        string pollingIntervalSecondsKey,
        string timeoutMinutesKey) : base(guid, ctxAccessor)
    {
        _agentInstanceIdKey = agentInstanceIdKey;
        _pollingIntervalSecondsKey = pollingIntervalSecondsKey;
        _timeoutMinutesKey = timeoutMinutesKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var agentInstanceId = new AgentInstanceId(new Guid((string)store.Get(_agentInstanceIdKey)));
        // Both stored values must be boxed ints, because the unboxing cast throws for other
        // numeric types such as long.
        var pollingInterval = TimeSpan.FromSeconds((int)store.Get(_pollingIntervalSecondsKey));
        var timeout = TimeSpan.FromMinutes((int)store.Get(_timeoutMinutesKey));

        var agentManager = ctx.GetDeploymentTransport<IRemoteAgentManagerTransport>();
        
        await WaitForAgentsConnection(agentInstanceId, agentManager, pollingInterval, timeout, cancellationToken);
    }

    private async Task WaitForAgentsConnection(
        AgentInstanceId agentInstanceId,
        IRemoteAgentManagerTransport agentManager,
        TimeSpan pollingInterval,
        TimeSpan timeout,
        CancellationToken cancellationToken)
    {
        // The timeout clock starts here. The connection check itself receives no token, so only
        // the delay between checks observes cancellation.
        using var timeoutCts = new CancellationTokenSource(timeout);
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, timeoutCts.Token);

        try
        {
            // The check runs before any delay, so an agent that is already connected returns at
            // once. Example: a 5 second interval with a 10 minute timeout allows roughly 120
            // checks.
            while (!await agentManager.IsAgentConnected(agentInstanceId))
            {
                await Task.Delay(pollingInterval, cts.Token);
            }
        }
        catch (TaskCanceledException) when (timeoutCts.Token.IsCancellationRequested)
        {
            // Reached only when the timeout has fired; a cancellation from the caller passes
            // through as TaskCanceledException. The message reports the timeout in minutes.
            throw new Exception($"Failed to establish connection between the Cyleno ONE server and Cyleno Analytics service: {agentInstanceId.Value}. Operation timed out: {timeout.TotalMinutes}.");
        }
    }
}
