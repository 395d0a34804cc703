/*
 * Builds the task list that deploys an agent to a remote Windows machine from a
 * RemoteWindowsAgentDeploymentSpec. GetTaskStore fills a shared key/value store with the spec's
 * values, using key names from WindowsAgentRemoteInstallationKeys and DeploymentServiceKeys, and
 * wraps it so that reads are logged. AddDeploymentTasks chains scopes of tasks that read those
 * keys and write new ones. Later scopes depend on keys written by earlier ones, such as the
 * handshake token, the injected MSI path and the signature check results, so the order of the
 * scopes matters. GetTransportParameters supplies the local transport and the remote transport
 * that several tasks name by type.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskBuilders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders;

public class RemoteWindowsAgentDeploymentTaskBuilder : AgentDeploymentTaskBuilderBase
{
    private readonly ILogger _logger;
    private readonly RemoteWindowsAgentDeploymentSpec _spec;
    private readonly WindowsAgentRemoteInstallationKeys _keys;

    /// <summary>
    /// Passes the scenario UpdateWindowsAgentV12, the spec's agent id and medium priority to the
    /// base. spec.Agent is dereferenced in the base call, so a null Agent throws before the body
    /// runs.
    /// </summary>
    public RemoteWindowsAgentDeploymentTaskBuilder(
        Guid activityId,
        Guid agentTaskId,
        RemoteWindowsAgentDeploymentSpec spec,
        ILogger logger)
        : base(DeploymentScenarios.UpdateWindowsAgentV12, spec.Agent.Id, activityId, agentTaskId,
            PriorityDescriptor.Medium)
    {
        _logger = logger;
        _spec = spec;

        // The key names come from the shared Instance, so the names the store is seeded with are
        // the same ones that AddDeploymentTasks reads.
        _keys = WindowsAgentRemoteInstallationKeys.Instance;
    }

    protected override ITaskSharedStore GetTaskStore()
    {
        var store = base.GetTaskStore();
        // Each Add… extension writes one group of spec values under its key set and returns the
        // store, which lets the calls chain. Deployment-account and service-account values go
        // under AgentAttributeKeys. InstallAgentFromMsi later reads the service account user name
        // and password from that same key set, and WaitForAgentToConnect reads the polling
        // interval and timeout written here.
        store.Add("CommonKeys.MachineNameKey", _spec.TargetMachine)
            .AddSharedFolderKeys(_keys.SharedFolder, _spec.SharedFolder)
            .AddDeploymentServiceRemoteInstallKeys(_spec.DeploymentService)
            .AddDotNetCoreExitCodeKeys()
            .AddDotNetCoreRemoteInstallationKeys(DotNetKeys.DotNetCoreRuntimeKeys, _spec.DotNetSpec.DotNetCore)
            .AddAspNetCoreRemoteInstallationKeys(DotNetKeys.AspNetCoreRuntimeKeys, _spec.DotNetSpec.AspNetCore)
            .AddHandshakeTokenKeys(_spec.HandshakeToken)
            .AddRemoteAgentMsiKeys(_keys.AgentMsiKeys, _spec.Msi)
            .AddAgentAttributeKeys(_keys.AgentAttributeKeys, _spec.Agent)
            .AddDeploymentAccountKeys(_keys.AgentAttributeKeys, _spec.DeploymentAccount)
            .AddAgentServiceAccountKeys(_keys.AgentAttributeKeys, _spec.AgentServiceAccount)
            .AddAgentConnectionPollingKeys(_keys.AgentConnectionPollingKeys, _spec.AgentConnectionPollingSpec);

        // The wrapper logs the runtime type of each value that tasks read. Writes and other calls
        // pass straight through to the base store.
        return new TaskStoreWithLogging(store, _logger);
    }

    /// <summary>
    /// Each Scope…BuildScope block holds its tasks and an ErrorList. Every block registers
    /// HandleGenericError.
    /// </summary>
    protected override ScopeListBuilder<TaskListBuilder> AddDeploymentTasks(ScopeListBuilder<TaskListBuilder> builder)
    {
        var agentKeys = _keys.AgentAttributeKeys;
        // The upload step reads its files, target directory and executable paths from this
        // separate key set, not from _keys.
        var deploymentServiceKeys = DeploymentServiceKeys.Instance;

        // The handshake token is written under the literal key "HandshakeTokenKey", and the MSI
        // injection step reads it back under that key. The injected MSI is checked locally before
        // upload and checked again remotely after upload. If either check result is false, the
        // step logs and throws SignatureCheckFailedError. That scope's error list deletes the
        // injected local file again, because a throw after upload would skip the earlier
        // DeleteFileSafe. Installation uses the uploaded path, not the local one.
        return builder
            .Scope()
                .DeleteDeploymentServiceIfExists(RemoteDeploymentTransportForServer.Type, null)
                .UploadDeploymentServiceFiles(deploymentServiceKeys.FilesKey, deploymentServiceKeys.TargetDirectoryKey,
                    deploymentServiceKeys.ExecutableKey, deploymentServiceKeys.ExecutableLocalPathKey)
                .ErrorList()
                .HandleGenericError()
            .BuildScope()
            .Scope()
                .InstallDotNetRemotelyIfNeeded()
                .ErrorList()
                .HandleGenericError()
            .BuildScope()
            .Scope()
                .GenerateHandshakeToken(agentKeys.AgentHostKeys.NameKey, agentKeys.AgentHostKeys.PortKey,
                    agentKeys.AgentHostKeys.CertificateThumbprintKey, "HandshakeTokenLifetimeHoursKey",
                    "HandshakeTokenKey")
                .ErrorList()
                .HandleGenericError()
            .BuildScope()
            .Scope()
                .InjectHandshakeTokenInMsiPackage(_keys.AgentMsiKeys.PathToOriginalAgentMsiPackageKey!,
                    "HandshakeTokenKey",
                    _keys.AgentMsiKeys.PathToInjectedAgentMsiPackageKey!,
                    agentKeys.AgentIdKey)
                .ErrorList()
                .HandleGenericError()
            .BuildScope()
            .Scope()
                .Log("Checking signature for {0}", _keys.AgentMsiKeys.PathToInjectedAgentMsiPackageKey!)
                .VerifyCylenoSentrySignatureLocally(_keys.AgentMsiKeys.PathToInjectedAgentMsiPackageKey!,
                    _keys.AgentMsiKeys.PathToAgentMsiManifestFileKey!, _keys.AgentMsiKeys.LocalSignatureCheckResult,
                    _keys.AgentMsiKeys.SignatureCheckFailedError)
                .IfFalse(_keys.AgentMsiKeys.LocalSignatureCheckResult!)
                    .Log("Signature check failed for {0}", _keys.AgentMsiKeys.PathToInjectedAgentMsiPackageKey!)
                    .Throw(_keys.AgentMsiKeys.SignatureCheckFailedError!)
                .BuildIf()
                .Log("The signature of {0} is valid", _keys.AgentMsiKeys.PathToInjectedAgentMsiPackageKey!)
                .UploadFileToAdminShare(_keys.AgentMsiKeys.PathToInjectedAgentMsiPackageKey!,
                    _keys.SharedFolder.SubDirectoryKey!, _keys.AgentMsiKeys.UploadedMsiLocalPathKey, null)
                .DeleteFileSafe(_keys.AgentMsiKeys.PathToInjectedAgentMsiPackageKey!,
                    _keys.AgentMsiKeys.FailedToRemoveInjectedMsiFileError)
                .UploadFileToAdminShare(_keys.AgentMsiKeys.PathToAgentMsiManifestFileKey!,
                    _keys.SharedFolder.SubDirectoryKey!, _keys.AgentMsiKeys.UploadedMsiManifestLocalPathKey, null)
                .Log("Checking signature for uploaded file {0}", _keys.AgentMsiKeys.UploadedMsiLocalPathKey!)
                .VerifyCylenoSentrySignatureRemotely(RemoteDeploymentTransportForServer.Type,
                    _keys.AgentMsiKeys.UploadedMsiLocalPathKey!, _keys.AgentMsiKeys.UploadedMsiManifestLocalPathKey!,
                    _keys.AgentMsiKeys.RemoteSignatureCheckResult, _keys.AgentMsiKeys.SignatureCheckFailedError)
                .IfFalse(_keys.AgentMsiKeys.RemoteSignatureCheckResult!)
                    .Log("Signature check failed for {0}, manifest {1}", _keys.AgentMsiKeys.UploadedMsiLocalPathKey!,
                        _keys.AgentMsiKeys.UploadedMsiManifestLocalPathKey!)
                    .Throw(_keys.AgentMsiKeys.SignatureCheckFailedError!)
                .BuildIf()
                .Log("The signature of {0} is valid. Manifest {1}", _keys.AgentMsiKeys.UploadedMsiLocalPathKey!,
                    _keys.AgentMsiKeys.UploadedMsiManifestLocalPathKey!)
                .ErrorList()
                .DeleteFileSafe(_keys.AgentMsiKeys.PathToInjectedAgentMsiPackageKey!,
                    _keys.AgentMsiKeys.FailedToRemoveInjectedMsiFileError)
                .HandleGenericError()
            .BuildScope()
            .Scope()
                .InstallAgentFromMsi(RemoteDeploymentTransportForServer.Type,
                    _keys.AgentMsiKeys.UploadedMsiLocalPathKey!,
                    agentKeys.AgentIdKey, agentKeys.InstanceIdKey,
                    agentKeys.AgentServiceAccountUserNameKey, agentKeys.AgentServiceAccountPasswordKey,
                    agentKeys.AgentHostKeys.NameKey, agentKeys.AgentHostKeys.PortKey)
                .ErrorList()
                .HandleGenericError()
            .BuildScope()
            .Scope()
                .WaitForAgentToConnect(agentKeys.InstanceIdKey, _keys.AgentConnectionPollingKeys.IntervalSecondsKey,
                    _keys.AgentConnectionPollingKeys.TimeoutMinutesKey)
                .ErrorList()
                .HandleGenericError()
            .BuildScope();
    }

    /// <summary>
    /// The remote transport type registered here is the one passed to
    /// DeleteDeploymentServiceIfExists, VerifyCylenoSentrySignatureRemotely and
    /// InstallAgentFromMsi.
    /// </summary>
    protected override IList<ExecutionTransportParameterDto> GetTransportParameters()
    {
        return new ExecutionTransportsBuilder()
            .AddLocalTransport()
            .AddTransport(RemoteDeploymentTransportForServer.Type)
            .Build();
    }
}
