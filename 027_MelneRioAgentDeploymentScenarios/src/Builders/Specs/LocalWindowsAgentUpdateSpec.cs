/*
 * Bundles four settings objects into one immutable positional record that is compared by value.
 */
using MelneRio.Agent.Deployment.Scenarios.Primitives;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

public record LocalWindowsAgentUpdateSpec(AgentSpec Agent,
    DeploymentServiceSpec DeploymentService,
    DotNetInstallationSpec DotNetSpec,
    AgentMsiSpec AgentMsi);
