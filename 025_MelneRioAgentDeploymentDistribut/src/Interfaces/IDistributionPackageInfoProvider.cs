/*
 * Contract for listing the distribution packages available under a given agent deployment
 * configuration.
 */
using MelneRio.Agent.Deployment.Distribution.Models;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Distribution.Interfaces;

interface IDistributionPackageInfoProvider
{
    Task<IReadOnlyCollection<DistributionPackageInfo>> GetAvailablePackagesAsync(
        AgentDeploymentConfig config,
        CancellationToken cancellationToken);
}
