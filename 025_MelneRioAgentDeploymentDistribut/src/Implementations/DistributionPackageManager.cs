/*
 * Answers a package request for one OS family. It reads the current deployment config, asks the
 * info provider for every available package, and keeps those whose OsFamily matches.
 */
using MelneRio.Agent.Deployment.Distribution.Interfaces;
using MelneRio.Agent.Deployment.Distribution.Models;
using MelneRio.Agent.Interface.Deployment;

namespace MelneRio.Agent.Deployment.Distribution.Implementations;

internal class DistributionPackageManager : IDistributionPackageManager
{
	private readonly IDistributionPackageInfoProvider _packageInfoProvider;
	private readonly IDeploymentConfigProvider _configProvider;

	public DistributionPackageManager(
		IDeploymentConfigProvider configProvider,
		IDistributionPackageInfoProvider packageInfoProvider)
	{
		_configProvider = configProvider;
		_packageInfoProvider = packageInfoProvider;
	}

	public async Task<IReadOnlyCollection<DistributionPackageInfo>> GetAgentDistributionPackagesAsync(AgentDistributionPackageRequest request,
		CancellationToken cancellationToken)
	{
		return await GetPackagesByOsFamilyAsync(request.OsFamily, cancellationToken);
	}

	private async Task<IReadOnlyCollection<DistributionPackageInfo>> GetPackagesByOsFamilyAsync(
		OsFamily osFamily,
		CancellationToken cancellationToken)
	{
		// Both are fetched fresh on every call, so each request rescans the directory and
		// re-checks descriptor signatures.
		var config = _configProvider.GetAgentDeploymentConfig();
		var availablePackages = await _packageInfoProvider.GetAvailablePackagesAsync(config, cancellationToken);
		// Materialized as a list so the filter is not re-run. A family with no packages yields an
		// empty list.
		return availablePackages.Where(p => p.OsFamily == osFamily).ToList();
	}
}
