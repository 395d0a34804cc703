/*
 * Builds an agent identity from three strings in the shared task store, asks the certificate
 * transport to create a certificate for that agent, and writes the certificate back to the store.
 * The four store keys come from the constructor. Earlier tasks must already have stored the agent
 * id, instance id and host name under those keys. Later tasks read the result under the
 * certificate key.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Models;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

class PrepareAgentCertificateTask : DeploymentTaskBase
{
    private readonly string _agentIdKey;
    private readonly string _agentInstanceIdKey;
    private readonly string _agentHostNameKey;
    private readonly string _certificateKey;

    public PrepareAgentCertificateTask(Guid guid, TaskExecutionContext.IContextAccessor ctxAccessor, string agentIdKey, string agentInstanceIdKey, string agentHostNameKey, string certificateKey)
        : base(guid, ctxAccessor)
    {
        _agentIdKey = agentIdKey;
        _agentInstanceIdKey = agentInstanceIdKey;
        _agentHostNameKey = agentHostNameKey;
        _certificateKey = certificateKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var agentId = store.GetAs<string>(_agentIdKey);
        // Guid.Parse throws if the stored value is null or not a GUID string, so the task fails
        // before any transport call is made.
        var agentIdStruct = new Interface.Models.AgentId(Guid.Parse(agentId));
        var agentInstanceId = store.GetAs<string>(_agentInstanceIdKey);
        var agentInstanceIdStruct = new AgentInstanceId(Guid.Parse(agentInstanceId));
        var agentHostName = store.GetAs<string>(_agentHostNameKey);
        var agentInfo = new AgentInfo(agentIdStruct, agentInstanceIdStruct, agentHostName, null);

        var certificateTransport = ctx.GetDeploymentTransport<IAgentCertificateFactoryTransport>();

        var certificate =
            await certificateTransport.CreateAgentCertificateAsync(agentInfo, cancellationToken);

        // This runs only after the await completes. If creation fails or is cancelled, nothing is
        // written under the certificate key.
        store.Set(_certificateKey, certificate);
    }
}
