using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Satellites.Packages;

/// <summary>
/// The satellites installed in the agent's satellites folder and in the preinstalled folders.
/// </summary>
public interface ISatellitesFileRepository
{
    List<SatelliteFilesInfo> GetAllInstalledSatellitesInfo();

    /// <summary>
    /// The newest applicable satellite of each type; a preinstalled one takes the place of the managed ones.
    /// </summary>
    Dictionary<SatelliteType, SatelliteFilesInfo> GetActualInstalledSatellitesByType();

    /// <summary>
    /// False (never an exception) when the installed satellite may not run; a rejected installation is deleted.
    /// </summary>
    Task<bool> ValidateInstallationSafeAsync(PackageFileInfo packageFile, SatelliteFilesInfo satellite, CancellationToken cancel);

    Task<SatelliteFilesInfo> InstallSatelliteAsync(PackageFileInfo packageFile, CancellationToken cancel);

    bool TryDeleteSatelliteFolder(SatelliteFilesInfo satelliteInfo);
}
