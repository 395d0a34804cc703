/*
 * Gathers the seven settings for one Linux-target deployment into a single positional record whose
 * equality compares every member by value.
 */
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Deployment.Distribution.Models;
using MelneRio.Agent.Deployment.Scenarios.Primitives;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

/// <summary>
/// Only TargetMachine is a plain string; the other six members are nested spec types.
/// </summary>
public record RemoteLinuxAgentDeploymentSpec(string TargetMachine,
    AgentSpec Agent,
    HandshakeTokenSpec HandshakeToken,
    RemoteCylenoIdentityServiceSpec IdentityService,
    CylenoUpdaterServiceSpec UpdaterService,
    CylenoUpdaterBundleSpec Bundle,
    AgentConnectionPollingSpec AgentConnectionPollingSpec);
