/*
 * Builds the agent setup configuration from values in the shared store and stores it as a JSON
 * string under the result key. The agent id, instance id and role are read as required values, and
 * the handshake token is read as optional. The work is synchronous, so a completed task is
 * returned.
 */
using System.Text.Json;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class GenerateAgentSetupConfigTask : DeploymentTaskBase
{
    private readonly string _agentIdKey;
    private readonly string _instanceIdKey;
    private readonly string _agentRoleKey;
    private readonly string _handshakeTokenKey;
    private readonly string _agentSetupConfigKey;

    public GenerateAgentSetupConfigTask(Guid guid,
        IContextAccessor ctxAccessor,
        string agentIdKey,
        string instanceIdKey,
        string agentRoleKey,
        string handshakeTokenKey,
        string agentSetupConfigKey) : base(guid, ctxAccessor)
    {
        _agentIdKey = agentIdKey;
        _instanceIdKey = instanceIdKey;
        _agentRoleKey = agentRoleKey;
        _handshakeTokenKey = handshakeTokenKey;
        _agentSetupConfigKey = agentSetupConfigKey;
    }

    protected override Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var agentId = store.GetAs<string>(_agentIdKey);
        var instanceId = store.GetAs<string>(_instanceIdKey);
        // The role is read as an int and goes into the AgentType field.
        var agentRole = store.GetAs<int>(_agentRoleKey);
        var handshakeToken = store.GetAsOrDefault<byte[]>(_handshakeTokenKey);

        var agentSetupConfig = new AgentSetupConfig
        {
            AgentId = agentId,
            InstanceId = instanceId,
            AgentType = agentRole,
            HandshakeTokenString = handshakeToken == null 
                ? null 
                : Convert.ToBase64String(handshakeToken)
        };

        // The serialized string, not the object, is what goes into the store.
        var agentSetupConfigJson = JsonSerializer.Serialize(agentSetupConfig);
        store.Set(_agentSetupConfigKey, agentSetupConfigJson);

        return Task.CompletedTask;
    }
}
