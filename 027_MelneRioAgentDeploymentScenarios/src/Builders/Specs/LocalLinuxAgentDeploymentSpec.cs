/*
 * Groups agent, local identity service, updater service and updater bundle settings into one
 * positional record with init-only properties.
 */
using MelneRio.Agent.Deployment.Distribution.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs
{
    public record LocalLinuxAgentDeploymentSpec(
        AgentSpec Agent,
        LocalCylenoIdentityServiceSpec IdentityService,
        CylenoUpdaterServiceSpec UpdaterService,
        CylenoUpdaterBundleSpec Bundle);
}
