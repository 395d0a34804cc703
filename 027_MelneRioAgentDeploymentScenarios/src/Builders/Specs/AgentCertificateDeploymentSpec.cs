/*
 * Immutable record grouping the agent identity, host name and connection polling settings for
 * certificate deployment.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

public record class AgentCertificateDeploymentSpec(
    AgentId AgentId,
    AgentInstanceId InstanceId,
    string AgentHostName,
    AgentConnectionPollingSpec AgentConnectionPolling);
