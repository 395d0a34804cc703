/*
 * Combines agent, deployment service, .NET installation and AgentMsp settings into one positional
 * record.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

public record LocalWindowsAgentPatchSpec(
    AgentSpec Agent,
    DeploymentServiceSpec DeploymentService,
    DotNetInstallationSpec DotNetSpec,
    AgentMspSpec AgentMsp);
