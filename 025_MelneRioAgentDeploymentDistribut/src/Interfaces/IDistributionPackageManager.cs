/*
 * Public contract that returns, asynchronously, the agent distribution packages matching a
 * request.
 */
using MelneRio.Agent.Deployment.Distribution.Models;

namespace MelneRio.Agent.Deployment.Distribution.Interfaces;

public interface IDistributionPackageManager
{
    Task<IReadOnlyCollection<DistributionPackageInfo>> GetAgentDistributionPackagesAsync(
        AgentDistributionPackageRequest request,
        CancellationToken cancellationToken);
}
