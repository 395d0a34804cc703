/*
 * Reads the agent instance id from the shared store, turns it into an AgentInstanceId and asks the
 * guest agents manager transport to start reconnecting that agent. The task finishes as soon as
 * that call returns. If the agent is already disconnected, the task still counts as successful.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

class ReconnectAgentTask : DeploymentTaskBase
{
    private readonly string _agentInstanceIdKey;

    public ReconnectAgentTask(
        Guid guid,
        TaskExecutionContext.IContextAccessor ctxAccessor,
        string agentInstanceIdKey)
        : base(guid, ctxAccessor)
    {
        _agentInstanceIdKey = agentInstanceIdKey;
    }

    protected override Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var agentInstanceId = store.GetAs<string>(_agentInstanceIdKey);
        AgentInstanceId agentInstanceIdStruct = new(Guid.Parse(agentInstanceId));
        var guestAgentsManagerTransport = ctx.GetDeploymentTransport<IGuestAgentsManagerTransport>();
        // AgentDisconnectedException is swallowed, so that case still ends in a completed task.
        try
        {
            guestAgentsManagerTransport.StartAgentReconnect(agentInstanceIdStruct);
        }
        catch (AgentDisconnectedException)
        {
        }
        // The method is not async, so any other exception from the lines above is thrown straight
        // out of DoStartAsync rather than returned as a faulted task.
        return Task.CompletedTask;
    }
}
