/*
 * Installs an exportable certificate on an agent instance through the guest agents manager
 * transport, taking the instance id and the certificate from the shared store. The shared
 * disconnect flag is reset before the call and set only when the transport reports the agent as
 * disconnected. Later steps can then tell a dropped agent apart from other install failures.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class UploadAgentCertificateTask : DeploymentTaskBase
{
    private readonly string _agentInstanceIdKey;
    private readonly string _certificateKey;

    public UploadAgentCertificateTask(
        Guid guid,
        IContextAccessor ctxAccessor,
        string agentInstanceIdKey,
        string certificateKey) : base(guid, ctxAccessor)
    {
        _agentInstanceIdKey = agentInstanceIdKey;
        _certificateKey = certificateKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var agentInstanceIdString = store.GetAs<string>(_agentInstanceIdKey);
        var agentInstanceId = new AgentInstanceId(Guid.Parse(agentInstanceIdString));

        var certificate = store.GetAs<ExportableCertificate>(_certificateKey);

        // Reset first so that a true value left by an earlier run does not survive a successful
        // install.
        store.Set(CommonKeys.IsAgentDisconnected, false);

        var agentManager = ctx.GetDeploymentTransport<IGuestAgentsManagerTransport>();
        try
        {
            await agentManager.InstallCertificate(agentInstanceId, certificate, cancellationToken);
        }
        catch (AgentDisconnectedException)
        {
            store.Set(CommonKeys.IsAgentDisconnected, true);
            // Rethrown so the task still fails; the flag only records the reason.
            throw;
        }
    }
}
