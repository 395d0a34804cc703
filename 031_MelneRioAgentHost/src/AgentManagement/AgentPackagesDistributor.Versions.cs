using Microsoft.Extensions.Logging;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Models;
using static MelneRio.Agent.Interface.Models.AgentPackageVersionsResponse;

namespace MelneRio.Agent.Host.AgentManagement;

public partial class AgentPackagesDistributor
{
    /// <summary>
    /// The agent's package of the host package's type, and whether the host package is to be sent: when the agent
    /// has none, or an older one (version, then date), or a newer one while remote downgrades are allowed.
    /// </summary>
    private (PackageVersionInfo? OldPackage, bool ShouldUpgrade) ShouldUpgradePackage(AgentId agentId,
        List<PackageVersionInfo> agentPackages, PackageFileInfo package)
    {
        var oldPackage = agentPackages.FirstOrDefault(p => p.Type == package.Type);
        if (oldPackage is null)
        {
            _logger.LogInformation("Agent {AgentId} has no {Type} package", agentId, package.Type);
            return (null, true);
        }

        var compare = package.Version.CompareTo(oldPackage.Version);
        if (compare == 0)
        {
            compare = package.Date.CompareTo(oldPackage.VersionDate);
        }

        var shouldUpgrade = compare > 0 || (compare < 0 && _config.CurrentValue.PackagesRepository.DowngradeRemotePackages);
        _logger.LogTrace("Agent {AgentId} {OldPackage}, host {Package}: upgrade {ShouldUpgrade}", agentId, oldPackage, package, shouldUpgrade);
        return (oldPackage, shouldUpgrade);
    }
}
