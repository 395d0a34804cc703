/*
 * Declares two immutable positional records: a ten-member input for a remote Windows deployment,
 * and the share location that one of its members holds.
 */
using MelneRio.Agent.Deployment.Scenarios.Primitives;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

/// <summary>
/// DeploymentAccount and AgentServiceAccount have the same type, so positional construction must
/// keep them in this order or the two accounts are silently swapped.
/// </summary>
public record RemoteWindowsAgentDeploymentSpec(string TargetMachine,
    AgentSpec Agent,
    UserPasswordCredentialsSpec DeploymentAccount,
    UserPasswordCredentialsSpec AgentServiceAccount,
    DotNetInstallationSpec DotNetSpec,
    AgentMsiSpec Msi,
    HandshakeTokenSpec HandshakeToken,
    SharedFolderSpec SharedFolder,
    DeploymentServiceSpec DeploymentService,
    AgentConnectionPollingSpec AgentConnectionPollingSpec);

/// <summary>Used to install agent over the network</summary>
public record SharedFolderSpec(string ShareName, string Subdirectory, Credential Credentials);
