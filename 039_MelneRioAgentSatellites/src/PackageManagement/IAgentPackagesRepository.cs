using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Satellites.PackageManagement;

/// <summary>
/// The satellite packages that the agent keeps in its packages folder, the newest one of each type.
/// </summary>
public interface IAgentPackagesRepository
{
    Dictionary<SatelliteType, PackageFileInfo> GetPackageInfos();

    /// <summary>
    /// Stores the package read from the stream in place of the one of its type; a lower version needs
    /// allowDowngrade.
    /// </summary>
    Task<PackageFileInfo> UpgradePackageAsync(Stream dataStream, bool allowDowngrade, CancellationToken cancel);

    Task TryClearTmpFilesAsync();
}
