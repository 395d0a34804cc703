/*
 * Declares a store of agent host packages: upgrades from a stream, sync with the master agent,
 * nullable lookups by satellite type, and cleanup of temporary files.
 */
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.AgentManagement;

public interface IAgentHostPackagesRepository
{
    Task<PackageFileInfo> UpgradePackageAsync(Stream dataStream, bool allowDowngrade, CancellationToken cancel);

    Task TrySyncPackagesWithMasterAgentAsync(CancellationToken cancel);

    PackageFileInfo? TryGetPackageInfo(SatelliteType satelliteType);

    Dictionary<SatelliteType, PackageFileInfo> GetPackagesInfo();

    Task TryClearTmpFilesAsync();
}
